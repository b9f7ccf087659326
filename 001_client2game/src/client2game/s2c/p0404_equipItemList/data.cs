/*
 * Protobuf-net body of p0404_equipItemList carrying a repeated int field, equipItemIDList, on
 * field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0404_equipItemList
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Not packed, so three IDs cost three tag bytes plus their varints; an empty list sends
        /// nothing and reads back as an empty list.
        /// </summary>
        private readonly List<int> _equipItemIDList = new List<int>();
        [ProtoMember(1, Name = @"equipItemIDList", DataFormat = DataFormat.TwosComplement)]
        public List<int> equipItemIDList
          {
            get { return _equipItemIDList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
