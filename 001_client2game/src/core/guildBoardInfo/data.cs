/*
 * One guild board entry: msgID, time, type, name, sysValue and content, each an optional field.
 * Ints default to 0 and strings to empty; a field equal to its default is left off the wire and
 * comes back as that default. Strings are written as length-prefixed UTF-8.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.guildBoardInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _msgID;
        [ProtoMember(1, IsRequired = false, Name = @"msgID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int msgID
        {
            get { return _msgID; }
            set { _msgID = value; }
        }
        private int _time;
        [ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private int _type;
        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Initialised to empty so a decoded entry without a name reads as an empty string, not
        /// null.
        /// </summary>
        private string _name = "";
        [ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// sysValue and type are independent ints; nothing in this class ties one to the other.
        /// </summary>
        private int _sysValue;
        [ProtoMember(5, IsRequired = false, Name = @"sysValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sysValue
        {
            get { return _sysValue; }
            set { _sysValue = value; }
        }
        /// <summary>
        /// content is encoded like name, so "hi" becomes 32 02 68 69 under field 6.
        /// </summary>
        private string _content = "";
        [ProtoMember(6, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
