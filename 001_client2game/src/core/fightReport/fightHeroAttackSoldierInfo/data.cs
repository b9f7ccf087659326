/*
 * Per-soldier result within a hero attack: gpos, isDie, hurt, heal and buffTime, all optional ints
 * defaulting to 0. A message whose fields are all zero encodes to zero bytes, and decoding it
 * yields 0 for each field.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace core.fightReport
{
    [Serializable, ProtoContract(Name = @"fightHeroAttackSoldierInfo")]
    public class fightHeroAttackSoldierInfo : IExtensible
    {
        /// <summary>
        /// A gpos of 0 is not sent, so the receiver cannot tell it from an absent value.
        /// </summary>
        private int _gpos;
        [ProtoMember(1, IsRequired = false, Name = @"gpos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gpos
        {
            get { return _gpos; }
            set { _gpos = value; }
        }
        private int _isDie;
        [ProtoMember(2, IsRequired = false, Name = @"isDie", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int isDie
        {
            get { return _isDie; }
            set { _isDie = value; }
        }
        /// <summary>
        /// hurt and heal are separate fields, so an entry can carry both; hurt 120 encodes as 18
        /// 78.
        /// </summary>
        private int _hurt;
        [ProtoMember(3, IsRequired = false, Name = @"hurt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        private int _heal;
        [ProtoMember(4, IsRequired = false, Name = @"heal", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int heal
        {
            get { return _heal; }
            set { _heal = value; }
        }
        /// <summary>
        /// buffTime 0 is omitted like the other fields and decodes back as 0.
        /// </summary>
        private int _buffTime;
        [ProtoMember(5, IsRequired = false, Name = @"buffTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int buffTime
        {
            get { return _buffTime; }
            set { _buffTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
