/*
 * Pairs an int typeID (field 1) with an int lv (field 2) as a two-field protobuf-net message.
 * Unknown fields go to a lazily created extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.skillInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _typeID;
        [ProtoMember(1, IsRequired = false, Name = @"typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }
        /// <summary>
        /// With lv = 3 the field encodes as 10 03. If the field is absent, lv stays at 0.
        /// </summary>
        private int _lv;
        [ProtoMember(2, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
