/*
 * A server broadcast with a required guildID integer as tag 1 and a required description string as
 * tag 2.
 */
namespace client2game.s2c.p1704_guildInfoBroadcastChgDes
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _guildID;
        /// <summary>
        /// guildID is a signed varint. Tag 1 here holds the guild ID, whereas in
        /// p1710_guildEditDescription tag 1 holds the description string.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }

        private string _description;
        /// <summary>
        /// The description is sent as a length-prefixed UTF-8 string, and an empty one is still
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
