/*
 * Maps a set of ints and strings to protobuf-net fields 1, 2, 3 and 6 to 12, leaving 4 and 5
 * unassigned. Any undeclared field is stored in an extension object so it survives a read followed
 * by a write. The class only stores values: prize, discount and the rest are never combined or
 * checked here.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.shopItemInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _pageType;
        [ProtoMember(2, IsRequired = false, Name = @"pageType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int pageType
        {
            get { return _pageType; }
            set { _pageType = value; }
        }
        private int _rewardID;
        [ProtoMember(3, IsRequired = false, Name = @"rewardID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int rewardID
        {
            get { return _rewardID; }
            set { _rewardID = value; }
        }
        /// <summary>
        /// The numbering jumps from 3 to 6, so a stream that carries field 4 or 5 lands in
        /// extension data rather than in any property. Giving 4 or 5 to a new member would make
        /// such data decode into that member.
        /// </summary>
        private string _shopName = "";
        [ProtoMember(6, IsRequired = false, Name = @"shopName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string shopName
        {
            get { return _shopName; }
            set { _shopName = value; }
        }
        private int _unlockLevel;
        [ProtoMember(7, IsRequired = false, Name = @"unlockLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int unlockLevel
        {
            get { return _unlockLevel; }
            set { _unlockLevel = value; }
        }
        /// <summary>
        /// saleType, moneyType, prize and discount are independent ints, and nothing in this class
        /// relates them to each other.
        /// </summary>
        private int _saleType;
        [ProtoMember(8, IsRequired = false, Name = @"saleType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int saleType
        {
            get { return _saleType; }
            set { _saleType = value; }
        }
        private int _moneyType;
        [ProtoMember(9, IsRequired = false, Name = @"moneyType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int moneyType
        {
            get { return _moneyType; }
            set { _moneyType = value; }
        }
        private int _prize;
        [ProtoMember(10, IsRequired = false, Name = @"prize", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int prize
        {
            get { return _prize; }
            set { _prize = value; }
        }
        /// <summary>
        /// Encoded as a plain varint, so a discount of 150 takes two bytes: 58 96 01, where 0x58 is
        /// the header for field 11.
        /// </summary>
        private int _discount;
        [ProtoMember(11, IsRequired = false, Name = @"discount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int discount
        {
            get { return _discount; }
            set { _discount = value; }
        }
        private string _description = "";
        [ProtoMember(12, IsRequired = false, Name = @"description", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Filled lazily when protobuf-net stores unknown fields, including any field numbered 4 or
        /// 5.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
