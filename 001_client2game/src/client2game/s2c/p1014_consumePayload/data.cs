/*
 * Protobuf-net message with an optional string, payload, at field 1 and two required ints,
 * appConsume and aibConsume, at fields 2 and 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.s2c.p1014_consumePayload
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _payload;
        /// <summary>
        /// Same name and tag as field 1 of the c2s consumePayload message; tags 2 and 3 differ in
        /// name and wire type there.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"payload", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string payload
        {
            get { return _payload; }
            set { _payload = value; }
        }
        private int _appConsume;
        /// <summary>
        /// Required, so 0 is written explicitly rather than omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"appConsume", DataFormat = DataFormat.TwosComplement)]
        public int appConsume
        {
            get { return _appConsume; }
            set { _appConsume = value; }
        }
        private int _aibConsume;
        /// <summary>
        /// Written even at 0 as a plain varint; negative values take ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"aibConsume", DataFormat = DataFormat.TwosComplement)]
        public int aibConsume
        {
            get { return _aibConsume; }
            set { _aibConsume = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
