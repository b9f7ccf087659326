/*
 * Protobuf-net body of p040B_askMergeItem with sid on field 1 and desNum on field 2, each a
 * required varint int.
 */
using System;
using ProtoBuf;

namespace client2game.c2s.p040B_askMergeItem
{
    [Serializable, ProtoContract(Name = @"data")]
    public class data : IExtensible
    {
        private int _sid;
        [ProtoMember(1, IsRequired = true, Name = @"sid", DataFormat = DataFormat.TwosComplement)]
        public int sid
          {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// desNum is sent as set; a value of 0 is still written, and a negative one takes ten
        /// varint bytes.
        /// </summary>
        private int _desNum;
        [ProtoMember(2, IsRequired = true, Name = @"desNum", DataFormat = DataFormat.TwosComplement)]
        public int desNum
          {
            get { return _desNum; }
            set { _desNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
