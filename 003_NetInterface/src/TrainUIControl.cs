/*
 * Builds and updates one training item. The constructor instantiates the "Training/Train" prefab
 * into a grid and binds its widgets. RefreshUIControl sets the level, timer, icon, border sprites
 * and grid position from a Train, and shows or hides the countdown and unlock masks.
 * RefreshCountDownMask then updates just the timer text and mask fill while a countdown runs.
 */
using UnityEngine;
/// <summary>
/// UI控制 训练项
/// </summary>
public class TrainUIControl : UIControl {
    public int          tableID;           //表里的ID
    public UILabel      lv;                //等级
    public UILabel      time;              //完成剩余时间
    public UISprite     icon;              //图标
    public UISprite     countdownMask;     //倒计时遮罩
    public UIButton     train;             //训练
    public UISprite     trainBackGroup;    //训练底图
    public UISprite     markArrow;         //标记箭头
    public UISprite     unlockMask;        //解锁遮罩
    public UISprite     countDownEffect;   //倒计时效果
    public UISprite     selectStateIcon;   //选择状态图标
    /// <summary>
    /// Ctor.
    /// </summary>
    public TrainUIControl( Train info , UIGrid uiGrid) {
        // Every instance is built at construction, so refresh calls can rely on the widgets being
        // bound.
        CreateTrain( info , uiGrid );
    }   
    /// <summary>
    /// 创建预设训练
    /// </summary>
    public void CreateTrain(Train info, UIGrid uiGrid) {
        string dirPath      = "Training/Train";
        // The created prefab becomes parent, and all the lookups below are relative to it.
        parent              = ResourcesEx.CreatePrefabToUIGrid( info.tableID ,dirPath , uiGrid);
        train               = CommonUtility.GetComponent<UIButton>(parent);
        trainBackGroup      = CommonUtility.GetComponent<UISprite>(parent);
        lv                  = CommonUtility.FindInChild <UILabel>(parent, "Lv");
        time                = CommonUtility.FindInChild <UILabel>(parent, "Time");
        icon                = CommonUtility.FindInChild <UISprite>(parent, "Icon");
        markArrow           = CommonUtility.FindInChild <UISprite>(parent, "Sprite");
        countdownMask       = CommonUtility.FindInChild <UISprite>(parent, "CountdownMask");
        unlockMask          = CommonUtility.FindInChild <UISprite>(parent, "UnlockMask");
        selectStateIcon     = CommonUtility.FindInChild <UISprite>(parent, "SelectStateIcon");
        countDownEffect     = CommonUtility.FindInChild <UISprite>(parent, "Effects");
        // The effect starts hidden and is only shown by a refresh with time remaining.
        countDownEffect.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// 刷新UI控制
    /// </summary>
    public void RefreshUIControl(Train info) {
        tableID                         = info.tableID;
        // The later SetActive on time overrides this one, so a negative surplusTime ends up
        // hidden.
        time.gameObject.SetActive(info.surplusTime != 0);
        if( info.isFulllevel )
        {
            lv.text = "Max";
        }
        else
        {
            lv.text = "Lv." + info.lv;
        }
        time.text                       = TimeUtil.SecondsToTime_Twe(info.surplusTime);
        icon.spriteName                 = info.iconName;
        trainBackGroup.spriteName       = "TechnologyBorders" + info.pos.x;
        markArrow.spriteName            = "TechnologyBorders" + info.pos.x + "_Arrow";
        // Items are laid out on a (width + 12) by (height + 15) pitch, with y negated so rows go
        // downward. For example, width 100 gives x = 12 for pos.x 1 and x = 124 for pos.x 2.
        float tempX                     = (trainBackGroup.width + 12) * info.pos.x - trainBackGroup.width;
        float tempY                     = (trainBackGroup.height + 15 )* info.pos.y - trainBackGroup.height;
        parent.transform.localPosition  = new Vector3(tempX,-tempY, 0);
        time.gameObject.SetActive(info.surplusTime > 0);
        countdownMask.gameObject.SetActive(info.surplusTime > 0);
        countDownEffect.gameObject.SetActive(info.surplusTime > 0);
        // The level label shows only when no countdown is running and the level is not 0.
        lv.gameObject.SetActive(info.surplusTime <= 0 && info.lv != 0);
        // The unlock mask covers the item when TrainIsEnabled returns false for the current hero
        // level.
        unlockMask.gameObject.SetActive( !TrainingUtility.TrainIsEnabled( GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv  , info ) );
    }
    /// <summary>
    /// 刷新倒计时遮罩
    /// </summary>
    public void RefreshCountDownMask( float time_fillAmount , int surplusTime ) {
        time.text              = TimeUtil.SecondsToTime_Twe( surplusTime );
        // fillAmount is the fraction of the mask drawn, as passed in by the caller.
        countdownMask.fillAmount = time_fillAmount;
    }
}
