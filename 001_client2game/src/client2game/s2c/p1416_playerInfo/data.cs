/*
 * Wire message wrapping one playerFightInfo record as an optional sub-message in field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace client2game.s2c.p1416_playerInfo
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        /// <summary>
        /// Null by default; a null value is left out on write and an absent field decodes to null,
        /// so readers check before use.
        /// </summary>
        private core.playerFightInfo.data _playerInfo;
        [ProtoMember(1, IsRequired = false, Name = @"playerInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public core.playerFightInfo.data playerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
