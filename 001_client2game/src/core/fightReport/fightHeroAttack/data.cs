/*
 * Fight report entry for one hero attack: a skillID, an inSilence flag and a list of
 * fightHeroAttackSoldierInfo entries. Scalars are optional with default 0, so zeros are omitted on
 * the wire and restored as 0 on read.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.fightReport
{
    [Serializable, ProtoContract(Name = @"fightHeroAttack")]
    public class fightHeroAttack : IExtensible
    {
        private int _skillID;
        [ProtoMember(1, IsRequired = false, Name = @"skillID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int skillID
        {
            get { return _skillID; }
            set { _skillID = value; }
        }
        /// <summary>
        /// Kept as an int, not a bool; any nonzero value is transmitted as given.
        /// </summary>
        private int _inSilence;
        [ProtoMember(2, IsRequired = false, Name = @"inSilence", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int inSilence
        {
            get { return _inSilence; }
            set { _inSilence = value; }
        }
        /// <summary>
        /// One sub-message per soldier under field 3, in list order; the list is created here so it
        /// is empty, not null, when the field is absent.
        /// </summary>
        private readonly List<fightHeroAttackSoldierInfo> _atkSoldierInfos = new List<fightHeroAttackSoldierInfo>();
        [ProtoMember(3, Name = @"atkSoldierInfos", DataFormat = DataFormat.Default)]
        public List<fightHeroAttackSoldierInfo> atkSoldierInfos
        {
            get { return _atkSoldierInfos; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
