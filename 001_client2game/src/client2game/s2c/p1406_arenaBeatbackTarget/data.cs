/*
 * Wire message listing arenaTarget records for beatbackTarget under repeated field 1, encoded in
 * list order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p1406_arenaBeatbackTarget
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Created empty here and never replaced; an absent field leaves it empty rather than null.
        /// </summary>
        private readonly List<core.arenaTarget.data> _beatbackTarget = new List<core.arenaTarget.data>();
        [ProtoMember(1, Name = @"beatbackTarget", DataFormat = DataFormat.Default)]
        public List<core.arenaTarget.data> beatbackTarget
        {
            get { return _beatbackTarget; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
