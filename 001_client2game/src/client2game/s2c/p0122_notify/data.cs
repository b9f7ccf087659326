/*
 * Defines a protobuf-net message with a required integer notifyID at field 1 and a repeated list
 * of strings, params, at field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0122_notify
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _notifyID;
        [ProtoMember(1, IsRequired = true, Name = @"notifyID", DataFormat = DataFormat.TwosComplement)]
        public int notifyID
        {
            get { return _notifyID; }
            set { _notifyID = value; }
        }
        /// <summary>
        /// Each string is a separate length-delimited record under key 0x12 in list order;
        /// deserialization appends to this never-null list.
        /// </summary>
        private readonly List<string> _params = new List<string>();
        [ProtoMember(2, Name = @"params", DataFormat = DataFormat.Default)]
        public List<string> @params
        {
            get { return _params; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
