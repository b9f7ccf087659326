/*
 * Protobuf-net message with a single optional string, info, at field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.c2s.p0602_worldTalk
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private string _info;
        /// <summary>
        /// With a null default, a null info is omitted from the output and stays null after
        /// reading; an empty string is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
