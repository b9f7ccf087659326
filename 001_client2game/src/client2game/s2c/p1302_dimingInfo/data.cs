/*
 * Wire message carrying a list of dimingInfo records, each serialized as its own field-1
 * sub-message; an empty list writes nothing and decodes back to an empty list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p1302_dimingInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Get-only and readonly: deserialization appends into this instance, so the list is never
        /// null.
        /// </summary>
        private readonly List<core.dimingInfo.data> _dimingInfo = new List<core.dimingInfo.data>();
        [ProtoMember(1, Name = @"dimingInfo", DataFormat = DataFormat.Default)]
        public List<core.dimingInfo.data> dimingInfo
        {
            get { return _dimingInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
