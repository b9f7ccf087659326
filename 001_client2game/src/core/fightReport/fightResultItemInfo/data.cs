/*
 * Item entry in a fight reward: itemID and cnt, optional ints in fields 1 and 2 that are dropped
 * from the wire when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.fightReport
{
    [Serializable, ProtoContract(Name = @"fightResultItemInfo")]
    public class fightResultItemInfo : IExtensible
    {
        private int _itemID;
        [ProtoMember(1, IsRequired = false, Name = @"itemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        /// <summary>
        /// cnt 5 with itemID 301 encodes as 08 AD 02 10 05, the ID needing two varint bytes.
        /// </summary>
        private int _cnt;
        [ProtoMember(2, IsRequired = false, Name = @"cnt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cnt
        {
            get { return _cnt; }
            set { _cnt = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
