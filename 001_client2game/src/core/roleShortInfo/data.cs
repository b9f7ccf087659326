/*
 * Carries an int cid, a string cName, four more ints and a long characterCreateTime as optional
 * protobuf-net fields 1 to 7. Any undeclared fields are kept in an extension object for round
 * trips. The strings start as "", so an instance whose cName was never set returns "" rather than
 * null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.roleShortInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _cid;
        [ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        /// <summary>
        /// Field 2 uses wire type 2, which is a length prefix followed by UTF-8 bytes. For example,
        /// "ab" encodes as 12 02 61 62.
        /// </summary>
        private string _cName = "";
        [ProtoMember(2, IsRequired = false, Name = @"cName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string cName
        {
            get { return _cName; }
            set { _cName = value; }
        }
        private int _raceID;
        [ProtoMember(3, IsRequired = false, Name = @"raceID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int raceID
        {
            get { return _raceID; }
            set { _raceID = value; }
        }
        private int _classID;
        [ProtoMember(4, IsRequired = false, Name = @"classID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int classID
        {
            get { return _classID; }
            set { _classID = value; }
        }
        private int _lv;
        [ProtoMember(5, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private int _levelID;
        [ProtoMember(6, IsRequired = false, Name = @"levelID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int levelID
        {
            get { return _levelID; }
            set { _levelID = value; }
        }
        /// <summary>
        /// A long with TwosComplement is encoded as an int64 varint. The 0L in DefaultValue makes
        /// the default a long, the same type as the property, rather than a boxed int.
        /// </summary>
        private long _characterCreateTime;
        [ProtoMember(7, IsRequired = false, Name = @"characterCreateTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long characterCreateTime
        {
            get { return _characterCreateTime; }
            set { _characterCreateTime = value; }
        }
        /// <summary>
        /// Holds fields numbered outside 1 to 7 once protobuf-net has stored them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
