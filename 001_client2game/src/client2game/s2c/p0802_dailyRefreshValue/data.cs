/*
 * Protobuf-net message carrying a repeated int field, values, at field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0802_dailyRefreshValue
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Element order is kept through serialization, so position in the list survives; an empty
        /// list writes no bytes.
        /// </summary>
        private readonly List<int> _values = new List<int>();
        [ProtoMember(1, Name = @"values", DataFormat = DataFormat.TwosComplement)]
        public List<int> values
        {
            get { return _values; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
