/*
 * A server message that reports login reward state as three required integers: level, leftSec and
 * achieved, tagged 1 to 3.
 */
namespace client2game.s2c.p1602_loginRewardInfo
{
    using System;
    using global::ProtoBuf;

    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() {}

        private int _level;
        /// <summary>
        /// level is a signed varint and is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _leftSec;
        /// <summary>
        /// leftSec is a plain int. A value of 0 is still sent, because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"leftSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftSec
        {
            get { return _leftSec; }
            set { _leftSec = value; }
        }

        private int _achieved;
        /// <summary>
        /// achieved is declared as an int, not a bool, so any integer round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"achieved", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int achieved
        {
            get { return _achieved; }
            set { _achieved = value; }
        }

        /// <summary>
        /// Fields that carry tags other than 1 to 3 are kept here between a read and a later write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
