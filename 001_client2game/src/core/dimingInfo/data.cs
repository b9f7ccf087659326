/*
 * Describes a protobuf-net message that mixes three optional ints with two repeated int lists.
 * Ints equal to zero are omitted from the output, and each list element is written as its own
 * tagged entry. On reading, list entries are appended to whatever the lists already hold.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace core.dimingInfo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"data")]
    public class data : global::ProtoBuf.IExtensible
    {
        public data() { }

        private int _layer = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }
        private int _activePos = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"activePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activePos
        {
            get { return _activePos; }
            set { _activePos = value; }
        }
        /// <summary>
        /// The list is readonly with only a getter, so callers change it with Add or Clear and
        /// never by assignment. It is never null, and if the field is absent on the wire it simply
        /// stays empty. It is not marked packed, so pos = [5, 7] is written as 0x18 0x05 0x18 0x07,
        /// with one tag byte per element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _pos = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> pos
        {
            get { return _pos; }
        }

        private readonly global::System.Collections.Generic.List<int> _randPos = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"randPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> randPos
        {
            get { return _randPos; }
        }

        /// <summary>
        /// This field takes tag 5 even though it is declared last. The wire format follows tag
        /// numbers, not position in the class, so a new member must take a tag not already used
        /// here.
        /// </summary>
        private int _layerID = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"layerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int layerID
        {
            get { return _layerID; }
            set { _layerID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
