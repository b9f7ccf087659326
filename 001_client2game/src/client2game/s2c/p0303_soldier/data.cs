/*
 * Protobuf-net body of p0303_soldier wrapping a single core.soldierInfo.data as field 1, encoded
 * as a length-delimited embedded message.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0303_soldier
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Starts out null until assigned or decoded; unlike the list-based messages, no default
        /// instance is created here.
        /// </summary>
        private core.soldierInfo.data _soldier;
        [ProtoMember(1, IsRequired = true, Name = @"soldier", DataFormat = DataFormat.Default)]
        public core.soldierInfo.data soldier
          {
            get { return _soldier; }
            set { _soldier = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
