/*
 * A message-board post request with two required members: the integer curMsgID as tag 1 and the
 * string content as tag 2.
 */
namespace client2game.c2s.p1723_sendGuildBoard
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _curMsgID;
        /// <summary>
        /// curMsgID is a signed varint, so a negative value takes ten bytes. It is written even
        /// when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"curMsgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curMsgID
        {
            get { return _curMsgID; }
            set { _curMsgID = value; }
        }

        private string _content;
        /// <summary>
        /// The content string is sent length-prefixed in UTF-8. Its length is not limited by this
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
