/*
 * Defines a protobuf-net message with one required integer, fbID, at field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0201_fightFBNPC
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _fbID;
        /// <summary>
        /// No zigzag encoding is used, so a negative fbID takes ten bytes; 1 encodes as 08 01.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"fbID", DataFormat = DataFormat.TwosComplement)]
        public int fbID
        {
            get { return _fbID; }
            set { _fbID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
