/*
 * Protobuf-net message of four optional strings, payload, signedData, signature and key, at fields
 * 1 to 4. Each string is written length-prefixed in UTF-8 only when it is not null, so a fresh
 * instance serializes to zero bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.c2s.p1013_consumePayload
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _payload;
        /// <summary>
        /// Null default: a null payload is dropped on write and an absent field reads back as null,
        /// while an empty string is still sent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"payload", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string payload
        {
            get { return _payload; }
            set { _payload = value; }
        }
        private string _signedData;
        /// <summary>
        /// Same null rule as payload; the four fields are independent, so any subset of them may
        /// arrive.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"signedData", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string signedData
        {
            get { return _signedData; }
            set { _signedData = value; }
        }
        private string _signature;
        [ProtoMember(3, IsRequired = false, Name = @"signature", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private string _key;
        /// <summary>
        /// Last mapped tag; fields with other tags from a sender go to extensionObject instead of
        /// being lost.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"key", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
