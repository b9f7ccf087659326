/*
 * Protobuf-net body of p030A_soldierUpdate with three required ints: sid on field 1, nextID on
 * field 2 and leftSec on field 3, each written even when 0 and in field-number order.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p030A_soldierUpdate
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
        private int _nextID;
        [ProtoMember(2, IsRequired = true, Name = @"nextID", DataFormat = DataFormat.TwosComplement)]
        public int nextID
          {
            get { return _nextID; }
            set { _nextID = value; }
        }
        /// <summary>
        /// leftSec is tag 3 (0x18); for example leftSec = 200 encodes as 0x18 0xC8 0x01, since
        /// values of 128 or more need a second varint byte.
        /// </summary>
        private int _leftSec;
        [ProtoMember(3, IsRequired = true, Name = @"leftSec", DataFormat = DataFormat.TwosComplement)]
        public int leftSec
          {
            get { return _leftSec; }
            set { _leftSec = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
