/*
 * Protobuf-net body of p0307_soldierEmbattle holding two ints, sid on field 1 and pos on field 2,
 * both written even when 0.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0307_soldierEmbattle
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sid;
        [ProtoMember(1, IsRequired = true, Name = @"sid", DataFormat = DataFormat.TwosComplement)]
        public int sid
          {
            get { return _sid; }
            set { _sid = value; }
        }
        private int _pos;
        /// <summary>
        /// Peers match values by field number, not by declaration order, so renumbering pos breaks
        /// decoding by any peer built on the current numbers.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
          {
            get { return _pos; }
            set { _pos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
