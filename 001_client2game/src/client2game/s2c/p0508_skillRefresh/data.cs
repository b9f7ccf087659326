/*
 * Protobuf-net message wrapping one optional nested skillInfo message at field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.s2c.p0508_skillRefresh
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private core.skillInfo.data _skillInfo;
        /// <summary>
        /// Written as a length-delimited embedded message only when not null; if the field is
        /// absent on read, skillInfo stays null, so consumers must check before use.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"skillInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public core.skillInfo.data skillInfo
        {
            get { return _skillInfo; }
            set { _skillInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
