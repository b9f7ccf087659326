/*
 * A server message with a required guildID integer at tag 1 and a repeated list of
 * core.guildMember.data at tag 2. The list is created in the constructor so that decoding has a
 * target to fill.
 */
namespace client2game.s2c.p1732_guildMemberInfo
{
    using System;
    using System.Collections.Generic;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data()
        {
            // members has no setter, so this is the only list instance. protobuf-net appends
            // decoded members into it.
            this._members = new global::System.Collections.Generic.List<core.guildMember.data>();
        }

        private int _guildID;
        /// <summary>
        /// guildID shares its name and tag with the field in the p1731_askGuildMember request, and
        /// it is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }

        private readonly global::System.Collections.Generic.List<core.guildMember.data> _members;
        /// <summary>
        /// The member is repeated and has no IsRequired. An empty list writes nothing and reads
        /// back empty; each entry is its own tag 2 sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<core.guildMember.data> members
        {
            get { return this._members; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
