/*
 * Protobuf-net message wrapping one optional nested questInfo message, info, at field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.s2c.p0705_questAdd
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private core.questInfo.data _info;
        /// <summary>
        /// Null default: a null info is left out and an absent field reads back null, so an empty
        /// message is possible.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public core.questInfo.data info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
