/*
 * Guild member row: cid, name, lv and donate as optional fields 1 to 4, with ints defaulting to 0
 * and name to empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.guildMember
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Zero values are not sent, so a row with only name set encodes just the field-2 string.
        /// </summary>
        private int _cid;
        [ProtoMember(1, IsRequired = false, Name = @"cid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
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
        /// donate is a signed int sent as a plain varint; a negative value takes ten bytes.
        /// </summary>
        private int _donate;
        [ProtoMember(4, IsRequired = false, Name = @"donate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int donate
        {
            get { return _donate; }
            set { _donate = value; }
        }
        /// <summary>
        /// Holds unknown fields from a newer schema so they survive a decode and re-encode.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
