/*
 * Protobuf-net message carrying a repeated int field, accQuestIDs, at field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0712_dayAcceptQuest
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Filled in place on read; written unpacked, one varint per ID, so a list of three IDs
        /// produces three field-1 entries.
        /// </summary>
        private readonly List<int> _accQuestIDs = new List<int>();
        [ProtoMember(1, Name = @"accQuestIDs", DataFormat = DataFormat.TwosComplement)]
        public List<int> accQuestIDs
        {
            get { return _accQuestIDs; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
