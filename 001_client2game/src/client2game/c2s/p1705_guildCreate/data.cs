/*
 * A guild creation request for protobuf-net with four required members, tagged 1 to 4 in this
 * order: the strings name and description, then the integers joinType and joinLv. The peer matches
 * fields by tag number, not by property order or name.
 */
namespace client2game.c2s.p1705_guildCreate
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private string _name;
        /// <summary>
        /// Strings use DataFormat.Default, which is a length-prefixed UTF-8 value. Renumbering tags
        /// 1 to 4 would break decoding by any peer built against the current numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _description;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        private int _joinType;
        /// <summary>
        /// Because the member is required, a joinType of 0 is still written rather than skipped.
        /// The class stores whatever integer it is given and does not check its range.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"joinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int joinType
        {
            get { return _joinType; }
            set { _joinType = value; }
        }

        private int _joinLv;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"joinLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int joinLv
        {
            get { return _joinLv; }
            set { _joinLv = value; }
        }

        /// <summary>
        /// Unknown fields kept from deserialization live here, created on demand by
        /// GetExtensionObject, so that reserializing preserves them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
