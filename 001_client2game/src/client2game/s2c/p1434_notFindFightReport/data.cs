/*
 * Wire message carrying one required rptID int in field 1; it is written even at zero, for example
 * rptID 42 as 08 2A.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p1434_notFindFightReport
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _rptID;
        [ProtoMember(1, IsRequired = true, Name = @"rptID", DataFormat = DataFormat.TwosComplement)]
        public int rptID
        {
            get { return _rptID; }
            set { _rptID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
