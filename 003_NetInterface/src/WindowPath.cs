/*
 * Lists resource paths of UI window prefabs, one constant per window, grouped by the Login, Game,
 * NoviceGuide, ToolTip, SystemTip and zTest folders. Each path has no file extension and ends in
 * the prefab name, which for most entries equals the matching WindowDef value. Member names are
 * mostly upper-case forms of the WindowDef names, while GooglePlayTestUI, QuestCompleted and
 * MenuUnlockUI keep mixed case.
 */
using UnityEngine;

public class WindowPath {
    
	/// <summary>
	/// NONE has no folder, unlike every other entry, and equals WindowDef.None.
	/// </summary>
	public const string NONE = "None";
	public const string LOGIN_PLATFORM = "Data/GUI/Prefab/Window/Login/Login_Platform";
	public const string LOGIN_START = "Data/GUI/Prefab/Window/Login/Login_Start";
	public const string LOGIN_SELECTSERVER = "Data/GUI/Prefab/Window/Login/Login_SelectServer";
	public const string LOGIN_SELECTPLAYER = "Data/GUI/Prefab/Window/Login/Login_SelectPlayer";
	public const string LOGIN_ACCOUNT = "Data/GUI/Prefab/Window/Login/Login_Account";
	
	public const string LOAD = "Data/GUI/Prefab/Window/Game/Load";

	/// <summary>
	/// These guide prefabs use NoviceGuide file names, so they differ from the Guide_ values in
	/// WindowDef; for example, NoviceGuide_ArrowUp pairs with Guide_Arrow_up.
	/// </summary>
	public const string GUIDE_TALK = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuideTalk";
	public const string GUIDE_ARROW = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_Arrow";//普通箭头传送
	public const string GUIDE_ARROW_UP = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_ArrowUp";
	public const string GUIDE_ARROW_DOWN = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_ArrowDown";
	public const string GUIDE_ARROW_LEFT = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_ArrowLeft";
	public const string GUIDE_ARROW_RIGHT = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_ArrowRight";
	public const string GUIDE_ARROW_DRAG = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_Drag";
	public const string GUIDE_ARROW_TALK = "Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_ArrawTalk";//头像说话
	
    public const string TASK = "Data/GUI/Prefab/Window/Game/Task";
	/// <summary>
	/// TASKNEW ends in Task_new, while WindowDef.TaskNew has no underscore.
	/// </summary>
	public const string TASKNEW = "Data/GUI/Prefab/Window/Game/Task_new";
	
	public const string PLAYERINFO = "Data/GUI/Prefab/Window/Game/PlayerInfo";
	public const string MAINGAME_MAINFUNCTION = "Data/GUI/Prefab/Window/Game/MainGame_MainFunction";
	public const string MAINGAME_SUBFUNCTION = "Data/GUI/Prefab/Window/Game/MainGame_SubFunction";
	public const string CHATWINDOW = "Data/GUI/Prefab/Window/Game/ChatWindow";
	public const string BACKPACK = "Data/GUI/Prefab/Window/Game/Backpack";
	public const string BATTLE = "Data/GUI/Prefab/Window/Game/Battle";
    public const string BATTLESETTLEMENT = "Data/GUI/Prefab/Window/Game/BattleSettlement";
    public const string FB_ENTRANCE = "Data/GUI/Prefab/Window/Game/FBEntrance";
	
    public const string GUILD = "Data/GUI/Prefab/Window/Game/Guild";
	public const string MINING = "Data/GUI/Prefab/Window/Game/Mining";
	
	public const string SKILL = "Data/GUI/Prefab/Window/Game/Skill";
	public const string ALCHEMY = "Data/GUI/Prefab/Window/Game/Alchemy";
	public const string EXCHANGE = "Data/GUI/Prefab/Window/Game/Exchange";
	public const string PVP = "Data/GUI/Prefab/Window/Game/Pvp";
	public const string SOLDIER = "Data/GUI/Prefab/Window/Game/Soldier";
	
	public const string SYSTEM = "Data/GUI/Prefab/Window/Game/System";
	public const string SHOP = "Data/GUI/Prefab/Window/Game/Shop";
	public const string RANKING = "Data/GUI/Prefab/Window/Game/Ranking";
	public const string EVENT = "Data/GUI/Prefab/Window/Game/Event";
	public const string GIFT = "Data/GUI/Prefab/Window/Game/Gift";
	public const string TRAINING = "Data/GUI/Prefab/Window/Game/Training";
	
	/// <summary>
	/// ADDNEWSOLDIER and SOLDIERTOOLTIPBOX hold the same path, so both resolve to the
	/// SoldierToolTipBox prefab.
	/// </summary>
	public const string ADDNEWSOLDIER = "Data/GUI/Prefab/Window/ToolTip/SoldierToolTipBox";
    /// <summary>
    /// HEROLEVELUP pairs by file name with WindowDef.LevelUp, whose value is LevelUpToolTipBox.
    /// </summary>
    public const string HEROLEVELUP = "Data/GUI/Prefab/Window/ToolTip/LevelUpToolTipBox";
	
	
	public const string SECONDARYCONFIRMATIONBOX = "Data/GUI/Prefab/Window/SystemTip/SecondaryConfirmationBox";

	/// <summary>
	/// These three dialogs sit under SystemTip, unlike the ToolTip windows below; SYSTE_MPROMPTBOX
	/// is the member holding the SystemPromptBox path.
	/// </summary>
	public const string SYSTEM_WAITINGBOX = "Data/GUI/Prefab/Window/SystemTip/WaitingBox";
	public const string SYSTE_MPROMPTBOX = "Data/GUI/Prefab/Window/SystemTip/SystemPromptBox";
	public const string SYSTEM_CONFIRMATIONBOX = "Data/GUI/Prefab/Window/SystemTip/SystemConfirmationBox";

    public const string ITEMTOOLTIPBOX = "Data/GUI/Prefab/Window/ToolTip/ItemToolTipBox";
    public const string EQUIPMENTTOOLTIPBOX = "Data/GUI/Prefab/Window/ToolTip/EquipmentToolTipBox";
    public const string FRAGMENTTOOLTIPBOX = "Data/GUI/Prefab/Window/ToolTip/FragmentToolTipBox";
    public const string SKILLTOOLTIPBOX = "Data/GUI/Prefab/Window/ToolTip/SkillToolTipBox";
    public const string SOLDIERTOOLTIPBOX = "Data/GUI/Prefab/Window/ToolTip/SoldierToolTipBox";
    /// <summary>
    /// SUSPENDEDTIPS ends in SpecialTextToolTip, which is also the value of
    /// WindowDef.SuspendedTips.
    /// </summary>
    public const string SUSPENDEDTIPS = "Data/GUI/Prefab/Window/ToolTip/SpecialTextToolTip";

	/// <summary>
	/// The zTest folder holds the test windows named in WindowDef: Inventory, BattleTest,
	/// RagdollShowScene and GooglePlayTestUI.
	/// </summary>
	public const string INVENTORY = "Data/GUI/Prefab/Window/zTest/Inventory";
	public const string BATTLETEST = "Data/GUI/Prefab/Window/zTest/BattleTest";
	public const string RAGDOLLSHOWSCENE = "Data/GUI/Prefab/Window/zTest/RagdollShowScene";
	public const string GooglePlayTestUI = "Data/GUI/Prefab/Window/zTest/GooglePlayTestUI";
	/// <summary>
	/// QuestCompleted sits in ToolTip with the other ToolTipBox prefabs, although it is declared
	/// after the test entries.
	/// </summary>
	public const string QuestCompleted = "Data/GUI/Prefab/Window/ToolTip/QuestCompletedToolTipBox";
	
	/// <summary>
	/// The file is MenuUnlock, which differs from the WindowDef value MenuUnlockUI.
	/// </summary>
	public const string MenuUnlockUI = "Data/GUI/Prefab/Window/Game/MenuUnlock";
	
}
