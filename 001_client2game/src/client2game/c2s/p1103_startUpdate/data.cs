/*
 * Protobuf-net message carrying one required int, typeID, as field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p1103_startUpdate
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _typeID;
        /// <summary>
        /// IsRequired keeps typeID in the output even when it is 0; endUpdate uses the same name
        /// and tag for its first field.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"typeID", DataFormat = DataFormat.TwosComplement)]
        public int typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
