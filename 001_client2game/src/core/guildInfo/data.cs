/*
 * Guild summary record of IDs, names, join settings, level, donation and member count, all
 * optional protobuf fields numbered 1 to 11. Each int defaults to 0 and each string to empty, and
 * a field at its default is omitted when written, so a record with only guildID 9 set encodes as
 * 08 09.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.guildInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Field numbers, not property names, identify values on the wire, so renumbering breaks
        /// older peers while renaming does not.
        /// </summary>
        private int _guildID;
        [ProtoMember(1, IsRequired = false, Name = @"guildID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }
        /// <summary>
        /// Starts as empty so readers never see null after decoding a record without a guildName.
        /// </summary>
        private string _guildName = "";
        [ProtoMember(2, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private string _description = "";
        [ProtoMember(3, IsRequired = false, Name = @"description", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// joinType and joinLv are raw ints; no validation or enumeration is applied here.
        /// </summary>
        private int _joinType;
        [ProtoMember(4, IsRequired = false, Name = @"joinType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int joinType
        {
            get { return _joinType; }
            set { _joinType = value; }
        }
        private int _joinLv;
        [ProtoMember(5, IsRequired = false, Name = @"joinLv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int joinLv
        {
            get { return _joinLv; }
            set { _joinLv = value; }
        }
        /// <summary>
        /// masterID and masterName are stored independently and this class does not keep them
        /// consistent.
        /// </summary>
        private int _masterID;
        [ProtoMember(6, IsRequired = false, Name = @"masterID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int masterID
        {
            get { return _masterID; }
            set { _masterID = value; }
        }
        private string _masterName = "";
        [ProtoMember(7, IsRequired = false, Name = @"masterName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string masterName
        {
            get { return _masterName; }
            set { _masterName = value; }
        }
        private int _donate;
        [ProtoMember(8, IsRequired = false, Name = @"donate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int donate
        {
            get { return _donate; }
            set { _donate = value; }
        }
        private int _lv;
        [ProtoMember(9, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        /// <summary>
        /// memberCount is sent as given and is not derived from any member list.
        /// </summary>
        private int _memberCount;
        [ProtoMember(10, IsRequired = false, Name = @"memberCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int memberCount
        {
            get { return _memberCount; }
            set { _memberCount = value; }
        }
        /// <summary>
        /// joinState 0 is omitted like every default, so a peer sees the same 0 whether it was set
        /// or never assigned.
        /// </summary>
        private int _joinState;
        [ProtoMember(11, IsRequired = false, Name = @"joinState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int joinState
        {
            get { return _joinState; }
            set { _joinState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
