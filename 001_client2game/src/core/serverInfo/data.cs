/*
 * Describes an entry with an int gid, a string gName, an int gState and two more strings, as
 * optional protobuf-net fields 1 to 5. Undeclared fields are kept so they survive a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.serverInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _gid;
        [ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gid
        {
            get { return _gid; }
            set { _gid = value; }
        }
        private string _gName = "";
        [ProtoMember(2, IsRequired = false, Name = @"gName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gName
        {
            get { return _gName; }
            set { _gName = value; }
        }
        /// <summary>
        /// gState is a raw int, and nothing in this type limits its range or maps it to names.
        /// </summary>
        private int _gState;
        [ProtoMember(3, IsRequired = false, Name = @"gState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gState
        {
            get { return _gState; }
            set { _gState = value; }
        }
        /// <summary>
        /// gColor and gStatus are plain strings with no format check here. Both default to "",
        /// which matches their DefaultValue.
        /// </summary>
        private string _gColor = "";
        [ProtoMember(4, IsRequired = false, Name = @"gColor", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gColor
        {
            get { return _gColor; }
            set { _gColor = value; }
        }
        private string _gStatus = "";
        [ProtoMember(5, IsRequired = false, Name = @"gStatus", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gStatus
        {
            get { return _gStatus; }
            set { _gStatus = value; }
        }
        /// <summary>
        /// Created on demand by GetExtensionObject, and left null while no unknown field has been
        /// seen.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
