/*
 * Protobuf-net message carrying one required int, id, as field 1.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p0704_giveupQuest
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _id;
        /// <summary>
        /// Always present in the output, 0 included, because IsRequired is set; negative values
        /// take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
