/*
 * Protobuf-net body of p0306_soldierActive with sid on field 1 and isActive on field 2, both
 * required ints.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0306_soldierActive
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
        /// isActive is an int rather than a bool, so any value, not just 0 or 1, passes through; 0
        /// is still written because the field is required.
        /// </summary>
        private int _isActive;
        [ProtoMember(2, IsRequired = true, Name = @"isActive", DataFormat = DataFormat.TwosComplement)]
        public int isActive
          {
            get { return _isActive; }
            set { _isActive = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
