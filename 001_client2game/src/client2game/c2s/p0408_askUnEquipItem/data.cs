/*
 * Protobuf-net body of p0408_askUnEquipItem holding one required int, sid, on field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0408_askUnEquipItem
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
        private IExtension extensionObject;
        /// <summary>
        /// Creates the extension store lazily only when createIfMissing is true; otherwise it can
        /// return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
