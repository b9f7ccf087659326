/*
 * Names the child nodes of each model kind, nested as Hero, Solider, Pet and Monster, so one
 * member name such as BODY or HEAD can resolve to a different node for each kind.
 */
using UnityEngine;

public class BodyPartDefines {

    /// <summary>
    /// Hero part names carry a Paladin_ prefix and use legs and a hat instead of feet. Its weapon
    /// names match those in Solider and Monster.
    /// </summary>
    public class Hero
    {
        public const string BODY = "Paladin_Body";
        public const string L_HAND = "Paladin_Hand_L";
        public const string R_HAND = "Paladin_Hand_R";
        public const string L_WEAPON = "Weapon_L";
        public const string R_WEAPON = "Weapon_R";
        public const string HEAD = "Paladin_Head_01";
        public const string L_LEG = "Paladin_Leg_L";
        public const string R_LEG = "Paladin_Leg_R";
        public const string HAT = "Hat";
    }

    public class Solider
    {
        public const string BODY = "Spine";
        public const string L_FOOT = "Foot_L";
        public const string R_FOOT = "Foot_R";
        public const string L_HAND = "Hand_L";
        public const string R_HAND = "Hand_R";
        public const string L_WEAPON = "Weapon_L";
        public const string R_WEAPON = "Weapon_R";
        public const string HEAD = "Head";
    }

    public class Pet
    {
        public const string BODY = "Mount_01_Body_01";
        public const string HEAD = "Mount_01_Head";
        public const string TAIL = "Mount_01_Tail";
        public const string TAIL_TIP = "Mount_01_Tailtip";
        public const string LEG_01 = "Mount_01_Leg_01";
        public const string LEG_02 = "Mount_01_Leg_02";
        public const string LEG_03 = "Mount_01_Leg_03";
        public const string LEG_04 = "Mount_01_Leg_04";
    }
	
	/// <summary>
	/// Holds the same eight names and values as Solider, so both share one node layout until a
	/// value here is changed.
	/// </summary>
	public class Monster
    {
		public const string BODY = "Spine";
		public const string L_FOOT = "Foot_L";
		public const string R_FOOT = "Foot_R";
		public const string L_HAND = "Hand_L";
		public const string R_HAND = "Hand_R";
		public const string L_WEAPON = "Weapon_L";
		public const string R_WEAPON = "Weapon_R";
		public const string HEAD = "Head";
	}
}
