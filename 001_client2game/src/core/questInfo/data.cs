/*
 * Quest progress record: sid, questID and targetValue as optional ints in fields 1 to 3, each left
 * out when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.questInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sid;
        [ProtoMember(1, IsRequired = false, Name = @"sid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private int _questID;
        [ProtoMember(2, IsRequired = false, Name = @"questID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int questID
        {
            get { return _questID; }
            set { _questID = value; }
        }
        /// <summary>
        /// targetValue 0 is omitted, so no progress and an unset value both decode to 0; 1000
        /// encodes as 18 E8 07.
        /// </summary>
        private int _targetValue;
        [ProtoMember(3, IsRequired = false, Name = @"targetValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int targetValue
        {
            get { return _targetValue; }
            set { _targetValue = value; }
        }
        /// <summary>
        /// protobuf-net creates this lazily, only when unknown fields arrive or createIfMissing is
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
