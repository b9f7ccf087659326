/*
 * Protobuf-net message wrapping one optional nested technologyInfo message, tech, at field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.s2c.p1105_techRefresh
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private core.technologyInfo.data _tech;
        /// <summary>
        /// Left out when null and null after reading when absent; the same nested type as the
        /// techInfo list elements, sent singly here.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"tech", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public core.technologyInfo.data tech
        {
            get { return _tech; }
            set { _tech = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
