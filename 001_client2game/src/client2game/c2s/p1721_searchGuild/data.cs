/*
 * A search request that carries one required string, guildName, at tag 1.
 */
namespace client2game.c2s.p1721_searchGuild
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private string _guildName;
        /// <summary>
        /// The name is sent as a length-prefixed UTF-8 string. It is written even when empty
        /// because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
