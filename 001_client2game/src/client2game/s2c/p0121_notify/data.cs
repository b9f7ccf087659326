/*
 * Defines a protobuf-net message with a required integer notifyID at field 1 and a repeated list
 * of integers, params, at field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace client2game.s2c.p0121_notify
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
        /// Not packed, so each integer is its own varint under key 0x10: params 3 and 4 give 10 03
        /// 10 04, and an empty list writes nothing.
        /// </summary>
        private readonly List<int> _params = new List<int>();
        [ProtoMember(2, Name = @"params", DataFormat = DataFormat.TwosComplement)]
        public List<int> @params
        {
            get { return _params; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
