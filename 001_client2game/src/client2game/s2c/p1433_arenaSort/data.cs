/*
 * Wire message carrying one required int, sort, in field 1, always written, so sort 12 encodes as
 * 08 0C and sort 0 as 08 00.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p1433_arenaSort
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sort;
        [ProtoMember(1, IsRequired = true, Name = @"sort", DataFormat = DataFormat.TwosComplement)]
        public int sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
