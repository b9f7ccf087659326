/*
 * Wire message pairing a layer with an activePos, both required ints in fields 1 and 2 that are
 * written even when zero.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p1306_layerActivePos
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _layer;
        [ProtoMember(1, IsRequired = true, Name = @"layer", DataFormat = DataFormat.TwosComplement)]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }
        private int _activePos;
        /// <summary>
        /// Field 2 varint: activePos 7 encodes as 10 07 after the field-1 bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"activePos", DataFormat = DataFormat.TwosComplement)]
        public int activePos
        {
            get { return _activePos; }
            set { _activePos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
