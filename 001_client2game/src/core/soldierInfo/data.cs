/*
 * Stores nine int values, from sid to pos, as optional protobuf-net varint fields 1 to 9. Fields
 * with other numbers are kept in an extension object so they are written back out. Values are
 * copied in and out as given. isActive is an int rather than a bool, so any int value can be
 * stored and nothing here restricts it to 0 or 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.soldierInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sid;
        [ProtoMember(1, IsRequired = false, Name = @"sid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private int _initID;
        [ProtoMember(2, IsRequired = false, Name = @"initID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int initID
        {
            get { return _initID; }
            set { _initID = value; }
        }
        /// <summary>
        /// initID, curID and nextID are separate fields, and this class enforces no link between
        /// them.
        /// </summary>
        private int _curID;
        [ProtoMember(3, IsRequired = false, Name = @"curID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int curID
        {
            get { return _curID; }
            set { _curID = value; }
        }
        private int _exp;
        [ProtoMember(4, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _lv;
        [ProtoMember(5, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _nextID;
        [ProtoMember(6, IsRequired = false, Name = @"nextID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int nextID
        {
            get { return _nextID; }
            set { _nextID = value; }
        }
        /// <summary>
        /// Encoded as a plain int varint. For example, 3600 encodes as 38 90 1C, where 0x38 is the
        /// header for field 7.
        /// </summary>
        private int _leftSec;
        [ProtoMember(7, IsRequired = false, Name = @"leftSec", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int leftSec
        {
            get { return _leftSec; }
            set { _leftSec = value; }
        }
        private int _isActive;
        [ProtoMember(8, IsRequired = false, Name = @"isActive", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int isActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        /// <summary>
        /// pos is field 9 with header 0x48. A negative pos takes 10 bytes on the wire.
        /// </summary>
        private int _pos;
        [ProtoMember(9, IsRequired = false, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net needs to store a field numbered outside 1 to 9.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
