/*
 * A paged search request with one required integer, startIndex, at tag 1.
 */
namespace client2game.c2s.p1720_searchGuildBySort
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _startIndex;
        /// <summary>
        /// The p1722_searchGuildResult reply carries a startIndex field of the same name at tag 1,
        /// next to its list of guild entries. The value is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int startIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
