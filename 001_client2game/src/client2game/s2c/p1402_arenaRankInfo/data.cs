/*
 * Wire message of three required ints, integral, selectedRefreshLeftTime and freeRefreshTimes, in
 * fields 1 to 3; because each is required, a zero count or time is still sent rather than omitted.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p1402_arenaRankInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _integral;
        [ProtoMember(1, IsRequired = true, Name = @"integral", DataFormat = DataFormat.TwosComplement)]
        public int integral
        {
            get { return _integral; }
            set { _integral = value; }
        }
        private int _selectedRefreshLeftTime;
        /// <summary>
        /// Varint size grows with magnitude: 100 takes one byte after the tag 0x10, while 300 takes
        /// two, AC 02.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"selectedRefreshLeftTime", DataFormat = DataFormat.TwosComplement)]
        public int selectedRefreshLeftTime
        {
            get { return _selectedRefreshLeftTime; }
            set { _selectedRefreshLeftTime = value; }
        }
        private int _freeRefreshTimes;
        /// <summary>
        /// The stored number is sent unchanged; no range check is made here.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"freeRefreshTimes", DataFormat = DataFormat.TwosComplement)]
        public int freeRefreshTimes
        {
            get { return _freeRefreshTimes; }
            set { _freeRefreshTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
