/*
 * Protobuf-net body of p0506_skillEquip combining a repeated int field, typeID, on field 1 with a
 * required int, fixTypeID, on field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0506_skillEquip
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// typeID is an unpacked list, so an empty one writes nothing, while fixTypeID below is
        /// always written even at 0.
        /// </summary>
        private readonly List<int> _typeID = new List<int>();
        [ProtoMember(1, Name = @"typeID", DataFormat = DataFormat.TwosComplement)]
        public List<int> typeID
          {
            get { return _typeID; }
        }
        private int _fixTypeID;
        [ProtoMember(2, IsRequired = true, Name = @"fixTypeID", DataFormat = DataFormat.TwosComplement)]
        public int fixTypeID
          {
            get { return _fixTypeID; }
            set { _fixTypeID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
