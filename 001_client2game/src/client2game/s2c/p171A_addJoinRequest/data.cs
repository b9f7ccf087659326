/*
 * A server message with one required nested core.guildJoinRequest.data at tag 1. That type is the
 * same element type used by the list in p1719_joinRequest.
 */
namespace client2game.s2c.p171A_addJoinRequest
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private core.guildJoinRequest.data _info;
        /// <summary>
        /// The nested message is written as a length-delimited sub-message. This class does not
        /// copy or validate it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public core.guildJoinRequest.data info
        {
            get { return _info; }
            set { _info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
