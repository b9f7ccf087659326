/*
 * Protobuf-net message pairing a required int, id, at field 1 with an optional string, payload, at
 * field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.s2c.p1012_payload
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _id;
        /// <summary>
        /// Written on every serialization, 0 included.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _payload;
        /// <summary>
        /// Null default: a null payload is omitted and an absent one reads back as null, so a
        /// message may carry only id.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"payload", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string payload
        {
            get { return _payload; }
            set { _payload = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
