/*
 * Defines a protobuf-net message wrapping one required core.fightReport.data sub-message at field
 * 1.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0211_fightReportInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private core.fightReport.data _report;
        /// <summary>
        /// Embedded length-delimited under key 0x0A, with its inner layout set by the contract of
        /// core.fightReport.data.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"report", DataFormat = DataFormat.Default)]
        public core.fightReport.data report
        {
            get { return _report; }
            set { _report = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
