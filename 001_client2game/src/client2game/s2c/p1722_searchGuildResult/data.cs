/*
 * A server search result with a required startIndex integer at tag 1 and a repeated list of
 * core.guildInfo.data at tag 2. The list is created in the constructor so deserialization can fill
 * it.
 */
namespace client2game.s2c.p1722_searchGuildResult
{
    using System;
    using System.Collections.Generic;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data()
        {
            // The list is created here because guildInfo has no setter. protobuf-net appends
            // decoded entries into this instance.
            this._guildInfo = new global::System.Collections.Generic.List<core.guildInfo.data>();
        }

        private int _startIndex;
        /// <summary>
        /// startIndex shares its name and tag with the field in the p1720_searchGuildBySort
        /// request.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }

        private readonly global::System.Collections.Generic.List<core.guildInfo.data> _guildInfo;
        /// <summary>
        /// As a repeated member with no IsRequired, each entry is written as its own tag 2
        /// sub-message. An empty list writes nothing and decodes back as an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<core.guildInfo.data> guildInfo
        {
            get { return this._guildInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
