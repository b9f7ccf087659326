/*
 * Defines a protobuf-net message carrying a single required string, cmd, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0125_cheatCmd
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _cmd;
        /// <summary>
        /// Sent as one length-prefixed UTF-8 string under key byte 0x0A, written even when empty.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"cmd", DataFormat = DataFormat.Default)]
        public string cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
