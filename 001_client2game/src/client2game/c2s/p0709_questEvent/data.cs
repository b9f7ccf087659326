/*
 * Protobuf-net message of three required ints, eventType, id and value, at fields 1 to 3; each is
 * written on every serialization, zeros included.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0709_questEvent
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _eventType;
        /// <summary>
        /// Plain varint encoding, so a negative eventType takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.TwosComplement)]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private int _id;
        [ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _value;
        [ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public int value
        {
            // Here value is the setter's implicit parameter, which hides the property of the same
            // name, so this stores the incoming number in _value.
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
