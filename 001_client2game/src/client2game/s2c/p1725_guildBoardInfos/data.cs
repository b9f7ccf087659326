/*
 * A server message with a repeated list of core.guildBoardInfo.data at tag 1, created in the
 * constructor.
 */
namespace client2game.s2c.p1725_guildBoardInfos
{
    using System;
    using System.Collections.Generic;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data()
        {
            // The readonly field and the getter-only property mean this list instance is the one
            // that deserialization fills and that callers add to.
            this._infos = new global::System.Collections.Generic.List<core.guildBoardInfo.data>();
        }

        private readonly global::System.Collections.Generic.List<core.guildBoardInfo.data> _infos;
        /// <summary>
        /// Each element is written as its own tag 1 sub-message. With no elements, nothing is
        /// written, and the list reads back empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<core.guildBoardInfo.data> infos
        {
            get { return this._infos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
