/*
 * A server notification with two required members: the integer assistType as tag 1 and the string
 * assistData as tag 2. The class only carries the string and does not parse it.
 */
namespace client2game.s2c.p1503_notifyAssistClientData
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _assistType;
        /// <summary>
        /// ProtoMember and ProtoMemberAttribute name the same attribute, so this tag is declared
        /// the same way as in the other messages. assistType is a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"assistType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int assistType
        {
            get { return _assistType; }
            set { _assistType = value; }
        }

        private string _assistData;
        /// <summary>
        /// assistData is a length-prefixed UTF-8 string. Any structure inside it is opaque to
        /// protobuf-net.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"assistData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string assistData
        {
            get { return _assistData; }
            set { _assistData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
