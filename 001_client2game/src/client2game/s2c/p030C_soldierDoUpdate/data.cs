/*
 * Protobuf-net body of p030C_soldierDoUpdate pairing sid on field 1 with curSoldierID on field 2,
 * both required varint ints.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p030C_soldierDoUpdate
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
        /// <summary>
        /// curSoldierID is written even when 0, and protobuf-net writes members in field-number
        /// order, so it follows sid in the encoded bytes.
        /// </summary>
        private int _curSoldierID;
        [ProtoMember(2, IsRequired = true, Name = @"curSoldierID", DataFormat = DataFormat.TwosComplement)]
        public int curSoldierID
          {
            get { return _curSoldierID; }
            set { _curSoldierID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
