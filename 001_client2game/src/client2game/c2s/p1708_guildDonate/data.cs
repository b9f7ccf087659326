/*
 * A request message with a single required integer named value, serialized by protobuf-net as tag
 * 1.
 */
namespace client2game.c2s.p1708_guildDonate
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _value;
        /// <summary>
        /// Inside the setter, value is the implicit setter parameter, not this property, so the
        /// assignment stores the incoming number without recursing. A value of 0 is still written
        /// because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
