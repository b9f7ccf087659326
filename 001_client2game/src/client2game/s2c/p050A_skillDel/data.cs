/*
 * Protobuf-net message carrying a repeated int field, typeID, at field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p050A_skillDel
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Never null; protobuf-net adds decoded items to this same list, so no setter is needed.
        /// Items go out unpacked, one varint each, and an empty list writes nothing.
        /// </summary>
        private readonly List<int> _typeID = new List<int>();
        [ProtoMember(1, Name = @"typeID", DataFormat = DataFormat.TwosComplement)]
        public List<int> typeID
        {
            get { return _typeID; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
