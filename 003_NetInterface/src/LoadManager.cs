/*
 * Runs game start-up in two phases. LoadInitData initialises the task scheduler, UI templates and
 * first config tables, then creates the login scene and the login, system-tip and Load windows.
 * LoadAll then loads the remaining tables, sets the resolution and registers every in-game window
 * and scene. LoadAll is an iterator, so none of its body runs until a MonoBehaviour starts it as a
 * coroutine. Progress goes into the LoadData object shared through GameData.globalData: 40 after
 * the tables, plus one per step in LoadUIs and LoadScenes, then a fixed 100 at the end.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 游戏加载管理器
/// </summary>
public class LoadManager : Singleton<LoadManager>
{
    /// <summary>
    /// Set once, when Singleton&lt;LoadManager&gt;.Instance first constructs this object, so
    /// globalData.windowData must already exist then. It keeps a reference to that one LoadData
    /// object, so LoadAll writes its progress into it.
    /// </summary>
    private LoadData _data = GameData.globalData.windowData.loadUIData;
 
    /// <summary>
    /// 加载初始化数据
    /// </summary>
    public void LoadInitData()
    {
        //初始化任务调度管理器
        Singleton<TaskManager>.Instance.Initialise();

        //加载创建UI的管理模板
        CreateUIManager.LoadTemplate();
        //加载游戏静态数据表
        TableManager.LoadBeginConfig();
        //创建场景
        
        SceneManager.Instance.CreateScene<LoginScene>(SceneType.LoginScene); //登陆场景                    
        //创建窗口
        //登陆注册相关UI
        Singleton<WindowManager>.Instance.CreateWindow<PlatformLoginUILogic>("Data/GUI/Prefab/Window/Login/Login_Platform", "Login_Platform");
        // Each CreateWindow call gets the window logic type, a prefab path under Data/GUI/Prefab
        // and a window name string.
        Singleton<WindowManager>.Instance.CreateWindow<StartUILogic>("Data/GUI/Prefab/Window/Login/Login_Start", "Login_Start"); //开始界面      
        Singleton<WindowManager>.Instance.CreateWindow<SelectServerUILogic>("Data/GUI/Prefab/Window/Login/Login_SelectServer", "Login_SelectServer");//选择服务器界面        
        Singleton<WindowManager>.Instance.CreateWindow<SelectPlayerUILgic>("Data/GUI/Prefab/Window/Login/Login_SelectPlayer", "Login_SelectPlayer");//选择角色界面

        Singleton<WindowManager>.Instance.CreateWindow<GooglePlayTestUILogic>("Data/GUI/Prefab/Window/zTest/GooglePlayTestUI", "GooglePlayTestUI");
        Singleton<WindowManager>.Instance.CreateWindow<LoginAccountUILogic>("Data/GUI/Prefab/Window/Login/Login_Account", "Login_Account");//账户界面
        

        //系统小窗口
        Singleton<WindowManager>.Instance.CreateWindow<SecondaryConfirmationBox>("Data/GUI/Prefab/Window/SystemTip/SecondaryConfirmationBox", "SecondaryConfirmationBox");//二级确认框
        Singleton<WindowManager>.Instance.CreateWindow<SystemConfirmationBoxUILogic>("Data/GUI/Prefab/Window/SystemTip/SystemConfirmationBox", "SystemConfirmationBox");//系统确认框
        Singleton<WindowManager>.Instance.CreateWindow<SystemPromptBoxUILogic>("Data/GUI/Prefab/Window/SystemTip/SystemPromptBox", "SystemPromptBox");//系统提示框
        Singleton<WindowManager>.Instance.CreateWindow<WaitingBoxUILogic>("Data/GUI/Prefab/Window/SystemTip/WaitingBox", "WaitingBox");//等待提示框
        Singleton<WindowManager>.Instance.CreateWindow<SuspendedTipsUILogic>("Data/GUI/Prefab/Window/ToolTip/SpecialTextToolTip", "SpecialTextToolTip");//特殊文本跟随鼠标提示框
        
        
        // LoadInitData must run before LoadAll for this Load window to exist while the progress
        // value is advanced.
        Singleton<WindowManager>.Instance.CreateWindow<LoadUILogic>("Data/GUI/Prefab/Window/Game/Load", "Load");//加载界面

    }

    /// <summary>
    /// 游戏加载
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadAll()
    {
        //加载表格数据
        TableManager.LoadAll();
        // Tables done counts as 40. The remaining steps add 26 in LoadUIs and 4 in LoadScenes,
        // reaching 70 before the final assignment.
        _data.ProgressValue = 40;
        //设置分辨率
        HotScreen.DetectResolution();
        // Suspends until the end of the current frame, after Unity has rendered it. No further
        // yield follows, so all later window and scene creation, every progress step and the final
        // 100 happen when the coroutine resumes, with no yield between them.
        yield return new WaitForEndOfFrame();
        //加载所有游戏界面
        LoadUIs();
        //加载所有场景
        LoadScenes();
        // Overwrites the accumulated 70 (40 + 26 + 4) with 100, so the end value does not depend
        // on how many increments ran.
        _data.ProgressValue = 100;
    }

    /// <summary>
    /// 加载场景
    /// </summary>
    private void LoadScenes()
    {
        // The login scene already exists from LoadInitData; these four scenes each add one step,
        // taking progress from 66 to 70. SceneManager is reached through its own Instance rather
        // than Singleton<T>.
        SceneManager.Instance.CreateScene<BattleScene>(SceneType.BattleScene);//战斗
        _data.ProgressValue++;
        SceneManager.Instance.CreateScene<RagdollShowScene>(SceneType.RagdollShowScene);//布娃娃
        _data.ProgressValue++;
        SceneManager.Instance.CreateScene<MainScene>(SceneType.MainScene);//主场景
        _data.ProgressValue++;
        SceneManager.Instance.CreateScene<BattleTestScene>(SceneType.BattleTestScene);//战斗测试场景
        _data.ProgressValue++;
    }   

    /// <summary>
    /// 加载UI界面
    /// </summary>
    private void LoadUIs()
    {
        // Not every window is followed by an increment. Windows created back to back share the
        // next one: Task through Soldier, for example, count as a single step.
        Singleton<WindowManager>.Instance.CreateWindow<MainGameUILogic_MainFunction>("Data/GUI/Prefab/Window/Game/MainGame_MainFunction", "MainGame_MainFunction");//主菜单
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<MainGameUILogic_SubFunction>("Data/GUI/Prefab/Window/Game/MainGame_SubFunction", "MainGame_SubFunction");//游戏功能UI (左侧UI)
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<PlayerInfoUILogic>("Data/GUI/Prefab/Window/Game/PlayerInfo", "PlayerInfo");//玩家信息
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<ChatWindowUILogic>("Data/GUI/Prefab/Window/Game/ChatWindow", "ChatWindow");//聊天UI        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<RaidDungeonsUILogic>("Data/GUI/Prefab/Window/Game/FBEntrance", "FBEntrance");//副本战斗入口        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<BackpackUILogic>("Data/GUI/Prefab/Window/Game/Backpack", "Backpack");//背包        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<AlchemyUILogic>("Data/GUI/Prefab/Window/Game/Alchemy", "Alchemy");//炼金        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<SkillUILogic>("Data/GUI/Prefab/Window/Game/Skill", "Skill");//技能        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<TreasureUILogic>("Data/GUI/Prefab/Window/Game/Mining", "Mining");//淘金        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<GuildUILogic>("Data/GUI/Prefab/Window/Game/Guild", "Guild");//军团        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<ExchangeUILogic>("Data/GUI/Prefab/Window/Game/Exchange", "Exchange");//兑换        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<PvpUILogic>("Data/GUI/Prefab/Window/Game/Pvp", "Pvp");//竞技场
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<TaskUILogic>("Data/GUI/Prefab/Window/Game/Task", "Task");
        Singleton<WindowManager>.Instance.CreateWindow<TaskNewUILogic>("Data/GUI/Prefab/Window/Game/Task_new", "TaskNew");//主线任务
        Singleton<WindowManager>.Instance.CreateWindow<SystemSettingUILogic>("Data/GUI/Prefab/Window/Game/System", "System");
        Singleton<WindowManager>.Instance.CreateWindow<ShopUILogic>("Data/GUI/Prefab/Window/Game/Shop", "Shop");
        Singleton<WindowManager>.Instance.CreateWindow<RankingUILogic>("Data/GUI/Prefab/Window/Game/Ranking", "Ranking");//排行榜
        Singleton<WindowManager>.Instance.CreateWindow<EventUILogic>("Data/GUI/Prefab/Window/Game/Event", "Event");//活动
        Singleton<WindowManager>.Instance.CreateWindow<GiftUILogic>("Data/GUI/Prefab/Window/Game/Gift", "Gift");//礼包码
        Singleton<WindowManager>.Instance.CreateWindow<TrainingUILogic>("Data/GUI/Prefab/Window/Game/Training", "Training");
        Singleton<WindowManager>.Instance.CreateWindow<SoldierUILogic>("Data/GUI/Prefab/Window/Game/Soldier", "Soldier");
        _data.ProgressValue++;
        //新手引导
        Singleton<WindowManager>.Instance.CreateWindow<GuideTalkUILogic>("Data/GUI/Prefab/Window/NoviceGuide/NoviceGuideTalk", "GuideTalk");        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowUILogic>("Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_Arrow", "Guide_Arrow");        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowDragUILogic>("Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_Drag", "Guide_Arrow_drag");        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowTalkUILogic>("Data/GUI/Prefab/Window/NoviceGuide/NoviceGuide_ArrawTalk", "Guide_Arrow_Talk");        
        // These arrows take their path and name from the WindowPath and WindowDef constants
        // instead of literals. They share one step with the arrow-talk window.
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowUpUILogic>(WindowPath.GUIDE_ARROW_UP, WindowDef.Guide_Arrow_up);
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowDownUILogic>(WindowPath.GUIDE_ARROW_DOWN, WindowDef.Guide_Arrow_down);
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowLeftUILogic>(WindowPath.GUIDE_ARROW_LEFT, WindowDef.Guide_Arrow_left);
        Singleton<WindowManager>.Instance.CreateWindow<GuideArrowRightUILogic>(WindowPath.GUIDE_ARROW_RIGHT, WindowDef.Guide_Arrow_right);
        _data.ProgressValue++;       

       

        //战斗
        Singleton<WindowManager>.Instance.CreateWindow<BattleUILogic>("Data/GUI/Prefab/Window/Game/Battle", "Battle");        
        _data.ProgressValue++;        
        //战斗结算
        Singleton<WindowManager>.Instance.CreateWindow<BattleSettlementUILogic>("Data/GUI/Prefab/Window/Game/BattleSettlement", "BattleSettlement");        
        _data.ProgressValue++;
        //测试场景
        Singleton<WindowManager>.Instance.CreateWindow<BattleTestUILogic>(WindowPath.BATTLETEST, WindowDef.BattleTest);
        Singleton<WindowManager>.Instance.CreateWindow<RagdollShowSceneUILogic>(WindowPath.RAGDOLLSHOWSCENE, WindowDef.RagdollShowScene);

        //任务完成相关
        Singleton<WindowManager>.Instance.CreateWindow<QuestCompletedUILogic>("Data/GUI/Prefab/Window/ToolTip/QuestCompletedToolTipBox", "QuestCompletedToolTipBox");
        Singleton<WindowManager>.Instance.CreateWindow<MenuUnlockUILogic>("Data/GUI/Prefab/Window/Game/MenuUnlock", "MenuUnlockUI");

        // Uses the same prefab path as SoldierToolTipBox at the end of this method, but with a
        // different logic type and window name, so one prefab is registered under two window
        // names.
        Singleton<WindowManager>.Instance.CreateWindow<AddNewSoldierUILogin>("Data/GUI/Prefab/Window/ToolTip/SoldierToolTipBox", "AddNewSoldier");//解锁佣兵
        _data.ProgressValue++;
        //解锁小窗口
        Singleton<WindowManager>.Instance.CreateWindow<HeroLevelUpUILogin>("Data/GUI/Prefab/Window/ToolTip/LevelUpToolTipBox", "LevelUpToolTipBox");//升级界面        
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<ItemToolTipUILogic>("Data/GUI/Prefab/Window/ToolTip/ItemToolTipBox", "ItemToolTipBox");
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<EquipmentToolTipUILogic>("Data/GUI/Prefab/Window/ToolTip/EquipmentToolTipBox", "EquipmentToolTipBox");
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<FragmentToolTipUILogic>("Data/GUI/Prefab/Window/ToolTip/FragmentToolTipBox", "FragmentToolTipBox");
        _data.ProgressValue++;
        Singleton<WindowManager>.Instance.CreateWindow<SkillToolTipUILogic>("Data/GUI/Prefab/Window/ToolTip/SkillToolTipBox", "SkillToolTipBox");
        _data.ProgressValue++;
        // This increment is the 26th in LoadUIs, bringing progress from 40 to 66 before LoadScenes
        // runs.
        Singleton<WindowManager>.Instance.CreateWindow<SoldiersToolUILogic>("Data/GUI/Prefab/Window/ToolTip/SoldierToolTipBox", "SoldierToolTipBox");//佣兵详细界面
        _data.ProgressValue++;
       
    }
}
