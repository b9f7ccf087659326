/*
 * Defines string identifiers for UI windows, grouped as login, system dialogs, main screens, guide
 * arrows, feature panels, tooltips and test windows. Most values equal their member name, but
 * several differ, and most match the prefab file name at the end of the corresponding WindowPath
 * constant.
 */
using UnityEngine;

public class WindowDef {

    /// <summary>
    /// Same text as WindowPath.NONE, which holds no path.
    /// </summary>
    public const string None = "None";

	//*****************************Login********************//
	public const string Login_Platform = "Login_Platform";
	public const string Login_Start = "Login_Start";
	public const string Login_SelectServer = "Login_SelectServer";
	public const string Login_SelectPlayer = "Login_SelectPlayer";
	public const string Login_Account = "Login_Account";
	
    //*******************************System*****************//
    public const string SecondaryConfirmationBox = "SecondaryConfirmationBox";
    /// <summary>
    /// The value differs from the member name and matches the WaitingBox prefab file name in
    /// WindowPath.
    /// </summary>
    public const string SystemWaitingBox = "WaitingBox";
    public const string SystemPromptBox = "SystemPromptBox";
    public const string SystemConfirmationBox = "SystemConfirmationBox";
    /// <summary>
    /// The value matches the SpecialTextToolTip prefab name, not the member name.
    /// </summary>
    public const string SuspendedTips = "SpecialTextToolTip";

    //*******************************Main*******************//
    public const string Load = "Load";
    public const string Task = "Task";
	public const string TaskNew = "TaskNew";
    /// <summary>
    /// The value GuideTalk does not match its prefab file name, NoviceGuideTalk.
    /// </summary>
    public const string GuideTalk = "GuideTalk";
	
	/// <summary>
	/// Seven guide arrow identifiers, each with its own WindowPath entry under NoviceGuide.
	/// </summary>
	public const string Guide_Arrow = "Guide_Arrow";
	public const string Guide_Arrow_up = "Guide_Arrow_up";
	public const string Guide_Arrow_down = "Guide_Arrow_down";
	public const string Guide_Arrow_left = "Guide_Arrow_left";
	public const string Guide_Arrow_right = "Guide_Arrow_right";
	public const string Guide_Arrow_drag = "Guide_Arrow_drag";
	public const string Guide_Arrow_Talk = "Guide_Arrow_Talk";


    public const string PlayerInfo = "PlayerInfo";
    public const string MainGame_MainFunction = "MainGame_MainFunction";
    public const string MainGame_SubFunction = "MainGame_SubFunction";
    public const string ChatWindow = "ChatWindow";

    public const string Event = "Event";
    public const string Ranking = "Ranking";
    public const string Exchange = "Exchange";
    /// <summary>
    /// The value uses Pvp casing, which matches the file name in WindowPath.PVP.
    /// </summary>
    public const string PVP = "Pvp";
    public const string Shop = "Shop";
    public const string Gift = "Gift";

    public const string Guild = "Guild";
    public const string Mining = "Mining";
    public const string Skill = "Skill";
    public const string Alchemy = "Alchemy";
    public const string Training = "Training";
    public const string Soldier = "Soldier";
    public const string Backpack = "Backpack";
    public const string System = "System";

    public const string Battle = "Battle";
    public const string BattleSettlement = "BattleSettlement";
    public const string FBEntrance = "FBEntrance";

    public const string AddNewSoldier = "AddNewSoldier";
    /// <summary>
    /// The value is LevelUpToolTipBox, the file named in WindowPath.HEROLEVELUP.
    /// </summary>
    public const string LevelUp = "LevelUpToolTipBox";
    public const string ItemToolTipBox = "ItemToolTipBox";
    public const string EquipmentToolTipBox = "EquipmentToolTipBox";
    public const string FragmentToolTipBox = "FragmentToolTipBox";
    public const string SkillToolTipBox = "SkillToolTipBox";
    public const string SoldierToolTipBox = "SoldierToolTipBox";
	
	public const string Inventory = "Inventory";
	public const string BattleTest = "BattleTest";
	public const string RagdollShowScene = "RagdollShowScene";
	public const string GooglePlayTestUI = "GooglePlayTestUI";
	/// <summary>
	/// The value carries a ToolTipBox suffix, matching WindowPath.QuestCompleted.
	/// </summary>
	public const string QuestCompleted = "QuestCompletedToolTipBox";
	
	/// <summary>
	/// The value MenuUnlockUI differs from its prefab file name, MenuUnlock.
	/// </summary>
	public const string MenuUnlockUI = "MenuUnlockUI";
}
