/*
 * Protobuf-net message pairing a required int, cid, at field 1 with an optional string, info, at
 * field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.c2s.p0603_privateTalk
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _cid;
        /// <summary>
        /// Always written, including 0, because IsRequired is set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private string _info;
        /// <summary>
        /// Skipped on write when null and left null on read when absent, so readers should expect
        /// null rather than an empty string.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
