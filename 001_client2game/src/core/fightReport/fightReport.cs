/*
 * Defines the protobuf-net message tree for one fight record. The root data message holds two
 * fightSiteInfo sides, a list of fightFlipInfo entries, and optional result, reward and dungeon
 * sub-messages. Each flip holds lists of move, buff and attack entries, and each attack entry
 * holds its own fightAttackEffectInfo list. Every scalar except fightSiteInfo.name is an int
 * encoded as a varint without zigzag, and any scalar equal to its default is not written. Nested
 * messages stay null until assigned or read, while lists start empty and are only appended to, and
 * each class keeps unknown wire fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace core.fightReport
{
    /// <summary>
    /// The contract name "data" is the same as the root messages above. protobuf-net uses this name
    /// for schema output, not on the wire, so these classes are told apart only by their
    /// namespaces.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor to create the instance before it fills
        /// members during deserialization.
        /// </summary>
        public data() { }

        /// <summary>
        /// fightType is the root's tag 1 field (tag byte 0x08). A report with fightType = 2 and
        /// nothing else set serializes to exactly 0x08 0x02.
        /// </summary>
        private int _fightType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fightType
        {
            get { return _fightType; }
            set { _fightType = value; }
        }
        /// <summary>
        /// atk and def both use the fightSiteInfo type, at tags 2 and 3. Each is written as a
        /// length-prefixed sub-message (0x12 for atk, 0x1A for def) only when it is non-null.
        /// Reading a report that lacks one leaves that member null, so callers must check before
        /// they dereference it.
        /// </summary>
        private fightSiteInfo _atk = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"atk", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightSiteInfo))]
        public fightSiteInfo atk
        {
            get { return _atk; }
            set { _atk = value; }
        }
        private fightSiteInfo _def = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"def", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightSiteInfo))]
        public fightSiteInfo def
        {
            get { return _def; }
            set { _def = value; }
        }
        /// <summary>
        /// Each fightFlipInfo is written as a separate tag-4 entry (0x22 plus a length) in list
        /// order, and reading appends entries in the same order. Deserializing into an instance
        /// that already holds flips adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightFlipInfo> _flips = new global::System.Collections.Generic.List<fightFlipInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"flips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightFlipInfo> flips
        {
            get { return _flips; }
        }

        /// <summary>
        /// result, reward and dungeonInduge follow the same rule as atk and def.
        /// DefaultValue(default(...)) is null for these members, so a null member is simply not
        /// written and comes back null.
        /// </summary>
        private fightResultInfo _result = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightResultInfo))]
        public fightResultInfo result
        {
            get { return _result; }
            set { _result = value; }
        }
        private fightResultRewardInfo _reward = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightResultRewardInfo))]
        public fightResultRewardInfo reward
        {
            get { return _reward; }
            set { _reward = value; }
        }
        private fightDungeonIndugeInfo _dungeonInduge = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"dungeonInduge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightDungeonIndugeInfo))]
        public fightDungeonIndugeInfo dungeonInduge
        {
            get { return _dungeonInduge; }
            set { _dungeonInduge = value; }
        }
        /// <summary>
        /// flipTime sits at tag 8, after the nested members. A zero value is not written, so after
        /// a round trip a reader cannot tell zero from absent.
        /// </summary>
        private int _flipTime = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"flipTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flipTime
        {
            get { return _flipTime; }
            set { _flipTime = value; }
        }


        /// <summary>
        /// This field holds wire fields that the contract does not declare. GetExtensionObject
        /// allocates it only when createIfMissing is true, so a message with no unknown fields
        /// never creates one.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 战斗角色信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightSiteInfo")]
    public class fightSiteInfo : global::ProtoBuf.IExtensible
    {
        public fightSiteInfo() { }

        /// <summary>
        /// cid and npcid are separate optional ints at tags 1 and 2. Both default to zero, and the
        /// code enforces no relation between them.
        /// </summary>
        private int _cid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private int _npcid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"npcid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcid
        {
            get { return _npcid; }
            set { _npcid = value; }
        }
        /// <summary>
        /// name starts as an empty string that equals its DefaultValue, so an unchanged name is not
        /// written, and a reader that finds no tag 3 keeps it non-null. Any other value is written
        /// as length-prefixed UTF-8.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// This list uses the same fightSoldierInfo type as fightFlipInfo.newSoldier, so both lists
        /// share one field layout. Entries are appended in wire order when read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightSoldierInfo> _soldiers = new global::System.Collections.Generic.List<fightSoldierInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"soldiers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightSoldierInfo> soldiers
        {
            get { return _soldiers; }
        }

        /// <summary>
        /// skillIds and equipItemID (tag 12) are repeated ints without packing. skillIds = [3, 4]
        /// is written as 0x28 0x03 0x28 0x04, and each equipItemID element starts with its own 0x60
        /// tag byte.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _skillIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"skillIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> skillIds
        {
            get { return _skillIds; }
        }

        /// <summary>
        /// lv, str, agi, sta, inte and classID are plain optional ints at tags 6 to 11, and no
        /// range checks apply. Whatever value is set is written unchanged, and a negative one takes
        /// ten varint bytes.
        /// </summary>
        private int _lv = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _str = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"str", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int str
        {
            get { return _str; }
            set { _str = value; }
        }
        private int _agi = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"agi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int agi
        {
            get { return _agi; }
            set { _agi = value; }
        }
        private int _sta = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"sta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sta
        {
            get { return _sta; }
            set { _sta = value; }
        }
        private int _inte = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"inte", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inte
        {
            get { return _inte; }
            set { _inte = value; }
        }
        private int _classID = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"classID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int classID
        {
            get { return _classID; }
            set { _classID = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _equipItemID = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(12, Name = @"equipItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> equipItemID
        {
            get { return _equipItemID; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This type appears both in a side's soldiers list and in a flip's newSoldier list. It carries
    /// eight optional ints and no nested messages, so an instance with every member zero encodes to
    /// zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightSoldierInfo")]
    public class fightSoldierInfo : global::ProtoBuf.IExtensible
    {
        public fightSoldierInfo() { }
        /// <summary>
        /// sid is the first field of each soldier entry. As with every int here, zero is not
        /// written, so a soldier with sid 0 gets no tag-1 bytes.
        /// </summary>
        private int _sid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// pos (tag 2) and gpos (tag 4) are distinct fields that the code never links; setting one
        /// leaves the other unchanged.
        /// </summary>
        private int _pos = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private int _lv = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        /// <summary>
        /// gpos, moveDir and speed have tags 4, 5 and 6 here but tags 1, 2 and 3 in fightMoveInfo.
        /// Bytes therefore cannot be read as the other type even though the member names match.
        /// </summary>
        private int _gpos = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gpos
        {
            get { return _gpos; }
            set { _gpos = value; }
        }
        private int _moveDir = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"moveDir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moveDir
        {
            get { return _moveDir; }
            set { _moveDir = value; }
        }
        private int _speed = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// hp is a signed int with no lower bound enforced. After a round trip, zero cannot be told
        /// apart from absent, because defaults are not written.
        /// </summary>
        private int _hp = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        /// <summary>
        /// 坐标X
        /// </summary>
        private int _posX = default(int);
        /// <summary>
        /// posX is tag 8. Under TwosComplement a value of -5 costs eleven bytes on the wire (one
        /// tag byte plus a ten-byte varint), where zigzag encoding would need two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int posX
        {
            get { return _posX; }
            set { _posX = value; }
        }
        /// <summary>
        /// Each class owns a separate extension object. Unknown fields read inside a nested message
        /// stay with that nested instance, not with the root.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 每刻的战斗数据
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightFlipInfo")]
    public class fightFlipInfo : global::ProtoBuf.IExtensible
    {
        public fightFlipInfo() { }
        /// <summary>
        /// curTime is stored on each flip, but nothing here sorts the flips list by it. Entries
        /// keep the order in which they were added or read.
        /// </summary>
        private int _curTime = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"curTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curTime
        {
            get { return _curTime; }
            set { _curTime = value; }
        }
        /// <summary>
        /// moveInfos, buffInfos and attackInfos are independent lists with no shared indexing. The
        /// code does not pair an entry in one list with the same position in another; each entry
        /// type carries its own gpos member instead.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightMoveInfo> _moveInfos = new global::System.Collections.Generic.List<fightMoveInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"moveInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightMoveInfo> moveInfos
        {
            get { return _moveInfos; }
        }

        /// <summary>
        /// buffInfos is tag 3, so each entry starts with 0x1A. An empty list writes nothing, and a
        /// reader sees an empty list rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightSoldierBuffInfo> _buffInfos = new global::System.Collections.Generic.List<fightSoldierBuffInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"buffInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightSoldierBuffInfo> buffInfos
        {
            get { return _buffInfos; }
        }

        /// <summary>
        /// isReflectHp is stored as an int, not a bool. Any value is accepted and written, and zero
        /// is omitted.
        /// </summary>
        private int _isReflectHp = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isReflectHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isReflectHp
        {
            get { return _isReflectHp; }
            set { _isReflectHp = value; }
        }
        /// <summary>
        /// atkHeroInfo and defHeroInfo are fightHeroAttack sub-messages at tags 5 and 6. A flip
        /// read without them keeps null, so consumers must null-check each one separately.
        /// </summary>
        private fightHeroAttack _atkHeroInfo = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"atkHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightHeroAttack))]
        public fightHeroAttack atkHeroInfo
        {
            get { return _atkHeroInfo; }
            set { _atkHeroInfo = value; }
        }
        private fightHeroAttack _defHeroInfo = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"defHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(fightHeroAttack))]
        public fightHeroAttack defHeroInfo
        {
            get { return _defHeroInfo; }
            set { _defHeroInfo = value; }
        }
        /// <summary>
        /// Each attackInfos entry carries its own effectInfo list, so one flip can hold many effect
        /// records. Serialization writes every attack with its effects inside that attack's own
        /// length prefix.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightSoldierAttackInfo> _attackInfos = new global::System.Collections.Generic.List<fightSoldierAttackInfo>();
        [global::ProtoBuf.ProtoMember(7, Name = @"attackInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightSoldierAttackInfo> attackInfos
        {
            get { return _attackInfos; }
        }

        /// <summary>
        /// atkHPPercent and defHPPercent are ints with no clamping here. A value of 150 or -1 is
        /// stored and written unchanged, and -1 takes an eleven-byte field.
        /// </summary>
        private int _atkHPPercent = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"atkHPPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int atkHPPercent
        {
            get { return _atkHPPercent; }
            set { _atkHPPercent = value; }
        }
        private int _defHPPercent = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"defHPPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int defHPPercent
        {
            get { return _defHPPercent; }
            set { _defHPPercent = value; }
        }
        /// <summary>
        /// newSoldier (tag 10, tag byte 0x52) reuses fightSoldierInfo, so its elements use the same
        /// eight-field layout as fightSiteInfo.soldiers.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightSoldierInfo> _newSoldier = new global::System.Collections.Generic.List<fightSoldierInfo>();
        [global::ProtoBuf.ProtoMember(10, Name = @"newSoldier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightSoldierInfo> newSoldier
        {
            get { return _newSoldier; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 角色移动信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightMoveInfo")]
    public class fightMoveInfo : global::ProtoBuf.IExtensible
    {
        public fightMoveInfo() { }
        /// <summary>
        /// Unlike in fightSoldierInfo, gpos comes first here, at tag 1. A move entry with gpos = 3
        /// and every other member zero encodes to just 0x08 0x03.
        /// </summary>
        private int _gpos = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gpos
        {
            get { return _gpos; }
            set { _gpos = value; }
        }
        private int _moveDir = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"moveDir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moveDir
        {
            get { return _moveDir; }
            set { _moveDir = value; }
        }
        private int _speed = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// curPosX and moveDist are separate fields. Nothing here derives either one from the other
        /// or from speed, so each must be set explicitly.
        /// </summary>
        private int _curPosX = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"curPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curPosX
        {
            get { return _curPosX; }
            set { _curPosX = value; }
        }
        private int _moveDist = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"moveDist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int moveDist
        {
            get { return _moveDist; }
            set { _moveDist = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 士兵BUFF信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightSoldierBuffInfo")]
    public class fightSoldierBuffInfo : global::ProtoBuf.IExtensible
    {
        public fightSoldierBuffInfo() { }
        /// <summary>
        /// This is a two-int entry: gpos = 2 with stun = 1 encodes as 0x08 0x02 0x10 0x01. With
        /// stun = 0, the second pair is dropped entirely.
        /// </summary>
        private int _gpos = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gpos
        {
            get { return _gpos; }
            set { _gpos = value; }
        }
        private int _stun = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stun
        {
            get { return _stun; }
            set { _stun = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 士兵攻击信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightSoldierAttackInfo")]
    public class fightSoldierAttackInfo : global::ProtoBuf.IExtensible
    {
        public fightSoldierAttackInfo() { }
        /// <summary>
        /// gpos (tag 1) and isDie (tag 4) sit at the same tags as in fightAttackEffectInfo, but
        /// tags 2, 3 and 5 mean different things. Tag 5 is also a sub-message here and an int
        /// there, so the two types are not interchangeable.
        /// </summary>
        private int _gpos = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gpos
        {
            get { return _gpos; }
            set { _gpos = value; }
        }
        /// <summary>
        /// absorbHP and reflectHurt are plain ints at tags 2 and 3. They are not checked against hp
        /// or against any hurt value elsewhere in the message.
        /// </summary>
        private int _absorbHP = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"absorbHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int absorbHP
        {
            get { return _absorbHP; }
            set { _absorbHP = value; }
        }
        private int _reflectHurt = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"reflectHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reflectHurt
        {
            get { return _reflectHurt; }
            set { _reflectHurt = value; }
        }
        /// <summary>
        /// This isDie and the isDie in each effectInfo entry are stored separately, and nothing
        /// keeps the two consistent.
        /// </summary>
        private int _isDie = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isDie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isDie
        {
            get { return _isDie; }
            set { _isDie = value; }
        }
        /// <summary>
        /// effectInfo nests one more level. Each fightAttackEffectInfo is written as a tag-5
        /// sub-message (0x2A plus a length) inside this entry, and entries are appended in wire
        /// order when read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<fightAttackEffectInfo> _effectInfo = new global::System.Collections.Generic.List<fightAttackEffectInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"effectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<fightAttackEffectInfo> effectInfo
        {
            get { return _effectInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 攻击效果
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightAttackEffectInfo")]
    public class fightAttackEffectInfo : global::ProtoBuf.IExtensible
    {
        public fightAttackEffectInfo() { }

        private int _gpos = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gpos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gpos
        {
            get { return _gpos; }
            set { _gpos = value; }
        }
        /// <summary>
        /// hurt and heal are separate tags, and this type does not net one against the other. An
        /// entry may carry both, and a zero in either is omitted.
        /// </summary>
        private int _hurt = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        private int _heal = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"heal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int heal
        {
            get { return _heal; }
            set { _heal = value; }
        }
        private int _isDie = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isDie", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isDie
        {
            get { return _isDie; }
            set { _isDie = value; }
        }
        private int _specialEffect = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"specialEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialEffect
        {
            get { return _specialEffect; }
            set { _specialEffect = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
       /// <summary>
    /// 战斗结果EXT
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightResultInfo")]
    public class fightResultInfo : global::ProtoBuf.IExtensible
    {
        public fightResultInfo() { }

        /// <summary>
        /// The whole message holds one int, so with resultType = 0 its body is empty. A non-null
        /// data.result is still written as 0x2A 0x00, which keeps an empty result distinct from a
        /// missing one.
        /// </summary>
        private int _resultType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"resultType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int resultType
        {
            get { return _resultType; }
            set { _resultType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This type holds four independent counters at tags 1 to 4. Nothing here checks that dieCount
    /// stays within soldierCount or any other bound.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"fightDungeonIndugeInfo")]
    public class fightDungeonIndugeInfo : global::ProtoBuf.IExtensible
    {
        public fightDungeonIndugeInfo() { }

        private int _dieCount = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dieCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dieCount
        {
            get { return _dieCount; }
            set { _dieCount = value; }
        }
        private int _soldierCount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soldierCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int soldierCount
        {
            get { return _soldierCount; }
            set { _soldierCount = value; }
        }
        private int _heroCount = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"heroCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int heroCount
        {
            get { return _heroCount; }
            set { _heroCount = value; }
        }
        private int _skillCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"skillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillCount
        {
            get { return _skillCount; }
            set { _skillCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
