/*
 * Unity entry component that drives the whole game loop. Awake publishes this instance in a static
 * field, starts the schedule timer and looks up the UI root and its camera. Start loads the
 * initial data and switches to the login scene. Update ticks each manager once per frame in a
 * fixed order, and OnApplicationQuit disconnects and tears the managers down.
 */
using UnityEngine;


/// <summary>
/// 时间控制的游戏。
/// 大部分功能涉及时间的逻辑仍然基实际的系统秒进行
/// 由BattleTime类进行的那些是快慢速对战斗有作用的。
/// </summary>
public class StageManager : MonoBehaviour 
{
    public static StageManager myStageManager;

    public GameObject uiRoot;
    public Camera uiCamera;

    //是否机械族
    public bool IsMechanistUser;

    //游客
    public bool ClearGuestAccount = false;

    //跳过按钮
    public bool OpenSkip;

    //是否跳过
    public bool IsSkip;

    //是否打开死亡提示
    public bool IsShowDeathWin = false;

    void Awake()
    {
        StageManager.myStageManager = this;
        //ScheduleTimeManager
        Singleton<ScheduleTimeManager>.Instance.InitScheduleTime();
        uiRoot = GameObject.Find("UIRoot");          //2d uiroot 获取
        // GameObject.Find returns null if UIRoot/Camera is missing, and reading .camera on that
        // null throws.
        uiCamera = GameObject.Find("UIRoot/Camera").camera;
    }

    void Start()
    {
        // Must come before SwitchToScene, because LoginScene is only created inside LoadInitData.
        Singleton<LoadManager>.Instance.LoadInitData();
        Singleton<CommonDataProtocol>.Instance.RegisterHandlerCommonDataProtocol();
        Singleton<SoundManager>.Instance.PlayBgm("Data/Music/Music_Main");
        SceneManager.Instance.SwitchToScene(SceneType.LoginScene);
        Time.timeScale = 1;
 
    }


    /// <summary>
    /// 主更新
    /// </summary>
    void Update()
    {
        //InputManager不太同
        Singleton<InputManager>.Instance.Update();
        
        Singleton<ScheduleTimeManager>.Instance.Update();
        Singleton<WindowManager>.Instance.Update();
        GuideManager.UpdateGuide();
        Singleton<CharacterManager>.Instance.Update();
        Singleton<ModelPreviewManager>.Instance.UpdateModelPreview();
        Singleton<EffectManager>.Instance.Update();
        Singleton<FloatingBloodManager>.Instance.Update();
        BattleScheduleManager.Instance.Update();
        SceneManager.Instance.Update();
        Singleton<SoundManager>.Instance.Update();
        // BattleTime is advanced after every manager has ticked, so managers reading it during
        // this Update see the previous frame's values.
        BattleTime.DeltaTime = Time.deltaTime;
        BattleTime.Time += Time.deltaTime;

    }

    /// <summary>
    /// 程序退出（在之前添加清理工作）
    /// </summary>
    void OnApplicationQuit()
    {
        LoginMgr.getInstance().disConnect();
        Singleton<WindowManager>.Instance.DestroyAllWindows();
        SceneManager.Instance.DestroyAllScenes();
        BattleScheduleManager.Instance.Clear();
        RagdollManager.Instance.DestroyAllRagdolls();
        Singleton<ScheduleTimeManager>.Instance.DestroyAllScheduleTime();
        MessageDispatchManager.Instance.UnregisterAllHandlers();
        Singleton<CommonDataProtocol>.Instance.UnregisterHandlerCommonDataProtocol();
        CreateUIManager.DestroyTemplateObject();
    }
}
