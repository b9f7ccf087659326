/*
 * A server broadcast with three required integers, tagged 1 to 3: guildID, joinType and joinLv. It
 * carries the same pair as the p1707_guildEdit request, with guildID added first.
 */
namespace client2game.s2c.p1703_guildInfoBroadcastChg
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _guildID;
        /// <summary>
        /// Because guildID takes tag 1, joinType and joinLv sit at tags 2 and 3 here, one higher
        /// than in the edit request.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }

        private int _joinType;
        /// <summary>
        /// joinType is a plain varint. The class does not check its range.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int joinType
        {
            get { return _joinType; }
            set { _joinType = value; }
        }

        private int _joinLv;
        /// <summary>
        /// joinLv is written even when it is 0 because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"joinLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int joinLv
        {
            get { return _joinLv; }
            set { _joinLv = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
