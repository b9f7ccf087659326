/*
 * Player snapshot used for fights: identity and level, name, class, arena standing, two soldier ID
 * lists and four stat ints, all optional fields 1 to 12. Ints default to 0 and name to empty, and
 * such defaults are dropped on write. The two lists are readonly and created here, so decoding
 * appends into them and an absent list reads as empty. Only field numbers reach the wire, so
 * properties may be renamed but not renumbered.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace core.playerFightInfo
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
        private int _lv;
        [ProtoMember(2, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _classID;
        [ProtoMember(4, IsRequired = false, Name = @"classID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int classID
        {
            get { return _classID; }
            set { _classID = value; }
        }
        private int _arenaIntegral;
        [ProtoMember(5, IsRequired = false, Name = @"arenaIntegral", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int arenaIntegral
        {
            get { return _arenaIntegral; }
            set { _arenaIntegral = value; }
        }
        /// <summary>
        /// Repeated and unpacked: soldier IDs 11 and 12 encode as 30 0B 30 0C.
        /// </summary>
        private readonly List<int> _soldierInitID = new List<int>();
        [ProtoMember(6, Name = @"soldierInitID", DataFormat = DataFormat.TwosComplement)]
        public List<int> soldierInitID
        {
            get { return _soldierInitID; }
        }
        /// <summary>
        /// A separate field 7 from soldierInitID; this class does not keep the two lists the same
        /// length or order.
        /// </summary>
        private readonly List<int> _soldierCurID = new List<int>();
        [ProtoMember(7, Name = @"soldierCurID", DataFormat = DataFormat.TwosComplement)]
        public List<int> soldierCurID
        {
            get { return _soldierCurID; }
        }
        /// <summary>
        /// str, agi, sta and inte are each a plain int in fields 8 to 11, sent only when nonzero.
        /// </summary>
        private int _str;
        [ProtoMember(8, IsRequired = false, Name = @"str", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int str
        {
            get { return _str; }
            set { _str = value; }
        }
        private int _agi;
        [ProtoMember(9, IsRequired = false, Name = @"agi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int agi
        {
            get { return _agi; }
            set { _agi = value; }
        }
        private int _sta;
        [ProtoMember(10, IsRequired = false, Name = @"sta", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sta
        {
            get { return _sta; }
            set { _sta = value; }
        }
        private int _inte;
        [ProtoMember(11, IsRequired = false, Name = @"inte", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int inte
        {
            get { return _inte; }
            set { _inte = value; }
        }
        /// <summary>
        /// arenaSort is a field apart from arenaIntegral at 5; both are omitted when 0.
        /// </summary>
        private int _arenaSort;
        [ProtoMember(12, IsRequired = false, Name = @"arenaSort", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int arenaSort
        {
            get { return _arenaSort; }
            set { _arenaSort = value; }
        }
        /// <summary>
        /// Unknown fields read from the stream land here, so a newer sender's extra fields are kept
        /// when this object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
