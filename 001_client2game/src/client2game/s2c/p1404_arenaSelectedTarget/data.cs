/*
 * Wire message listing arenaTarget records under repeated field 1, one sub-message per element in
 * list order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p1404_arenaSelectedTarget
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Readonly and get-only, so callers add or clear entries rather than replace the list;
        /// decoding appends to it.
        /// </summary>
        private readonly List<core.arenaTarget.data> _selectedTargets = new List<core.arenaTarget.data>();
        [ProtoMember(1, Name = @"selectedTargets", DataFormat = DataFormat.Default)]
        public List<core.arenaTarget.data> selectedTargets
        {
            get { return _selectedTargets; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
