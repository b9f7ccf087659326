/*
 * Protobuf-net body of p0234_buyRewardTimes carrying one required int, times, on field 1.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p0234_buyRewardTimes
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// times is written even when 0, so a zero count still shows up on the wire as 0x08 0x00.
        /// </summary>
        private int _times;
        [ProtoMember(1, IsRequired = true, Name = @"times", DataFormat = DataFormat.TwosComplement)]
        public int times
          {
            get { return _times; }
            set { _times = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
