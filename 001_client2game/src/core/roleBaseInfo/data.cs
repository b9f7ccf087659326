/*
 * Holds twelve int values as a protobuf-net message, each an optional field numbered 1 to 12 in
 * declaration order and encoded as a plain varint. Unknown fields met while reading are kept in a
 * lazily created extension object, so they can be written back out. The type does no validation or
 * computation, and every property reads or writes its backing field directly.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.roleBaseInfo
{
    /// <summary>
    /// The contract name "data" matches the class name, so only the CLR namespace tells this type
    /// apart from the other data classes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _lv;
        /// <summary>
        /// TwosComplement writes the int as a standard varint without ZigZag, so small positive
        /// values are short but a negative value takes 10 bytes. For example, lv = 300 in field 1
        /// encodes as 08 AC 02.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _exp;
        [ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gem;
        [ProtoMember(3, IsRequired = false, Name = @"gem", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private int _gold;
        [ProtoMember(4, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _powerPoint;
        [ProtoMember(5, IsRequired = false, Name = @"powerPoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int powerPoint
        {
            get { return _powerPoint; }
            set { _powerPoint = value; }
        }
        private int _powerPointLeftRefreshTime;
        /// <summary>
        /// The header for field 6 is 0x30 (6 shifted left 3, wire type 0), so a value of 5 encodes
        /// as 30 05.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"powerPointLeftRefreshTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int powerPointLeftRefreshTime
        {
            get { return _powerPointLeftRefreshTime; }
            set { _powerPointLeftRefreshTime = value; }
        }
        private int _skillPoint;
        [ProtoMember(7, IsRequired = false, Name = @"skillPoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int skillPoint
        {
            get { return _skillPoint; }
            set { _skillPoint = value; }
        }
        private int _material_1;
        [ProtoMember(8, IsRequired = false, Name = @"material_1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int material_1
        {
            get { return _material_1; }
            set { _material_1 = value; }
        }
        private int _material_2;
        [ProtoMember(9, IsRequired = false, Name = @"material_2", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int material_2
        {
            get { return _material_2; }
            set { _material_2 = value; }
        }
        private int _material_3;
        [ProtoMember(10, IsRequired = false, Name = @"material_3", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int material_3
        {
            get { return _material_3; }
            set { _material_3 = value; }
        }
        private int _material_4;
        [ProtoMember(11, IsRequired = false, Name = @"material_4", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int material_4
        {
            get { return _material_4; }
            set { _material_4 = value; }
        }
        private int _material_5;
        [ProtoMember(12, IsRequired = false, Name = @"material_5", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int material_5
        {
            get { return _material_5; }
            set { _material_5 = value; }
        }
        /// <summary>
        /// Starts as null. protobuf-net fills it through GetExtensionObject when it reads field
        /// numbers that this type doesn't declare.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface member, so it can only be reached through IExtensible.
        /// With createIfMissing set to false it returns null when nothing has been stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
