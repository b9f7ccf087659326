/*
 * A server reply with four required integers: lv, guildDonate, cid and personDonate, tagged 1 to
 * 4. The class has guild-wide and per-member donation totals side by side as separate fields.
 */
namespace client2game.s2c.p1709_guildDonateResult
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _lv;
        /// <summary>
        /// lv is a signed varint at tag 1 and is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }

        private int _guildDonate;
        /// <summary>
        /// guildDonate at tag 2 is separate from personDonate at tag 4. Swapping the tags would
        /// silently exchange the two values at the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"guildDonate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guildDonate
        {
            get { return _guildDonate; }
            set { _guildDonate = value; }
        }

        private int _cid;
        /// <summary>
        /// cid at tag 3 is a plain varint, and a negative cid takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }

        private int _personDonate;
        /// <summary>
        /// personDonate is a plain int. This class does not bound it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"personDonate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int personDonate
        {
            get { return _personDonate; }
            set { _personDonate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
