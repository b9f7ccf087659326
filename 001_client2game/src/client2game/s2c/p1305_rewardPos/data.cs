/*
 * Wire message of three required ints, layer, pos and rewardID, under fields 1 to 3; each is
 * written even at zero, so all three always reach the peer.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p1305_rewardPos
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _layer;
        /// <summary>
        /// Field 1 varint: layer 3 encodes as 08 03, while a negative value takes ten bytes because
        /// TwosComplement writes it as a 64-bit varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"layer", DataFormat = DataFormat.TwosComplement)]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }
        private int _pos;
        [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private int _rewardID;
        /// <summary>
        /// The tag byte for field 3 is 0x18, so rewardID 5 encodes as 18 05.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"rewardID", DataFormat = DataFormat.TwosComplement)]
        public int rewardID
        {
            get { return _rewardID; }
            set { _rewardID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
