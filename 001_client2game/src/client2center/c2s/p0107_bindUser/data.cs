/*
 * Defines a protobuf-net message of two required strings, userType at field 1 and userName at
 * field 2, each written length-prefixed as UTF-8.
 */
using System;
using ProtoBuf;

namespace client2center.c2s.p0107_bindUser
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _userType;
        /// <summary>
        /// IsRequired makes the field always emitted, so an empty string still writes key byte 0x0A
        /// followed by a zero length byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"userType", DataFormat = DataFormat.Default)]
        public string userType
        {
            get { return _userType; }
            set { _userType = value; }
        }
        private string _userName;
        /// <summary>
        /// As field 2 with the length-delimited wire type, its key byte is 0x12.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"userName", DataFormat = DataFormat.Default)]
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
