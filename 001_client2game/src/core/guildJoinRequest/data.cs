/*
 * Pending guild join request: requester cid, request time, level and name, each optional with int
 * default 0 and string default empty. Default-valued fields are skipped on write and restored on
 * read.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.guildJoinRequest
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// cid 0 is not transmitted, so it decodes identically to a request with no cid.
        /// </summary>
        private int _cid;
        [ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private int _time;
        [ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private int _lv;
        [ProtoMember(3, IsRequired = false, Name = @"lv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int lv
        {
            get { return _lv; }
            set { _lv = value; }
        }
        /// <summary>
        /// Empty by default; a name of "ab" encodes as 22 02 61 62 under field 4.
        /// </summary>
        private string _name = "";
        [ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
