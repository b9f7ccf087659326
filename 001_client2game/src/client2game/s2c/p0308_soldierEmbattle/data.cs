/*
 * Protobuf-net body of p0308_soldierEmbattle carrying a repeated int field, sids, on field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0308_soldierEmbattle
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// IsPacked is not set, so each sid is written as its own tag-and-varint pair; duplicates
        /// and order are kept as in the list.
        /// </summary>
        private readonly List<int> _sids = new List<int>();
        [ProtoMember(1, Name = @"sids", DataFormat = DataFormat.TwosComplement)]
        public List<int> sids
          {
            get { return _sids; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
