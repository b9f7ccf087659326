/*
 * Protobuf-net message pairing two required ints, index at field 1 and value at field 2; both are
 * written even when 0.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0804_dailyValue
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _index;
        [ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _value;
        [ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            // Inside this setter value names the implicit parameter, not the property, so the
            // incoming number is stored in _value.
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
