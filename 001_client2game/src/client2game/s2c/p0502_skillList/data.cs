/*
 * Protobuf-net body of p0502_skillList carrying a repeated field 1 of core.skillInfo.data entries,
 * each length-delimited.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0502_skillList
{

    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Readonly and getter-only: decoding appends to this instance, and an empty skill list
        /// writes nothing and reads back empty rather than null.
        /// </summary>
        private readonly List<core.skillInfo.data> _skillList = new List<core.skillInfo.data>();
        [ProtoMember(1, Name = @"skillList", DataFormat = DataFormat.Default)]
        public List<core.skillInfo.data> skillList
          {
            get { return _skillList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
