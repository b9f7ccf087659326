/*
 * Reward block of a fight result: reward IDs, gold, gem, a list of fightResultItemInfo entries,
 * arenaInteral and soldier IDs. Scalars default to 0 and are skipped when 0; lists start empty and
 * are appended to on read, so a reward with no items decodes with an empty itemInfo, never null.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.fightReport
{
    [Serializable, ProtoContract(Name = @"fightResultRewardInfo")]
    public class fightResultRewardInfo : IExtensible
    {
        /// <summary>
        /// Not packed: each ID is written under its own field-1 tag, so IDs 3 and 4 encode as 08 03
        /// 08 04.
        /// </summary>
        private readonly List<int> _rewardID = new List<int>();
        [ProtoMember(1, Name = @"rewardID", DataFormat = DataFormat.TwosComplement)]
        public List<int> rewardID
        {
            get { return _rewardID; }
        }
        private int _gold;
        [ProtoMember(2, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _gem;
        [ProtoMember(3, IsRequired = false, Name = @"gem", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        /// <summary>
        /// Each fightResultItemInfo goes out as a separate field-4 sub-message in list order.
        /// </summary>
        private readonly List<fightResultItemInfo> _itemInfo = new List<fightResultItemInfo>();
        [ProtoMember(4, Name = @"itemInfo", DataFormat = DataFormat.Default)]
        public List<fightResultItemInfo> itemInfo
        {
            get { return _itemInfo; }
        }
        /// <summary>
        /// Only field number 5 is used in the binary encoding, so the property can be renamed
        /// without changing the bytes; renumbering would change them.
        /// </summary>
        private int _arenaInteral;
        [ProtoMember(5, IsRequired = false, Name = @"arenaInteral", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int arenaInteral
        {
            get { return _arenaInteral; }
            set { _arenaInteral = value; }
        }
        /// <summary>
        /// Field 6 repeats the same way as rewardID, and duplicate IDs are kept.
        /// </summary>
        private readonly List<int> _soldierID = new List<int>();
        [ProtoMember(6, Name = @"soldierID", DataFormat = DataFormat.TwosComplement)]
        public List<int> soldierID
        {
            get { return _soldierID; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
