/*
 * Defines a protobuf-net message carrying one required string, cmdRet, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0126_cheatCmdRet
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _cmdRet;
        /// <summary>
        /// Length-prefixed UTF-8 under key byte 0x0A, written even when empty; long text grows the
        /// varint length prefix past one byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"cmdRet", DataFormat = DataFormat.Default)]
        public string cmdRet
        {
            get { return _cmdRet; }
            set { _cmdRet = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
