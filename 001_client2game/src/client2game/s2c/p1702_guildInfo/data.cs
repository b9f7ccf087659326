/*
 * A server reply with two required integers, guildID and donate, plus one required nested
 * core.guildInfo.data message, tagged 1 to 3.
 */
namespace client2game.s2c.p1702_guildInfo
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _guildID;
        /// <summary>
        /// guildID is a signed varint and is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }

        private int _donate;
        /// <summary>
        /// donate is a plain int. This class does not bound it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int donate
        {
            get { return _donate; }
            set { _donate = value; }
        }

        private core.guildInfo.data _guildInfo;
        /// <summary>
        /// The nested message is written as a length-delimited sub-message at tag 3. The same
        /// core.guildInfo.data type is the element type of the guildInfo list in
        /// p1722_searchGuildResult.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"guildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public core.guildInfo.data guildInfo
        {
            get { return _guildInfo; }
            set { _guildInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
