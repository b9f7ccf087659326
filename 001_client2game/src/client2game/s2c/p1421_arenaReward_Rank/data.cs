/*
 * Wire message of three required ints, integral, achiveTimes and leftTime, in fields 1 to 3,
 * shaped like the integral-reward message but with integral where that one has sort.
 */
using System;
using ProtoBuf;

namespace client2game.s2c.p1421_arenaReward_Rank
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
        private int _achiveTimes;
        /// <summary>
        /// Required, so a zero here is transmitted as 10 00 and the peer sees it by value, never by
        /// absence.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"achiveTimes", DataFormat = DataFormat.TwosComplement)]
        public int achiveTimes
        {
            get { return _achiveTimes; }
            set { _achiveTimes = value; }
        }
        private int _leftTime;
        /// <summary>
        /// leftTime 60 encodes as 18 3C; values of 128 or more need a second varint byte.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"leftTime", DataFormat = DataFormat.TwosComplement)]
        public int leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
