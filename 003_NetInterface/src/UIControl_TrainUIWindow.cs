/*
 * Holds two training window controls. TrainingInfoUIControl holds the selected training's icon,
 * level, name, comment, cost time and upgrade and speed-up buttons, and can redraw the cost time.
 * TrainUIWindowControl holds the close button, the info panel, the training grid and four resource
 * labels, and refreshes those labels from the current hero.
 */
using UnityEngine;
/// <summary>
/// UI控制 训练资源
/// </summary>
public class TrainingInfoUIControl : UIControl{
    public UISprite icon;
    public UILabel lv;
    public UILabel name;
    public UILabel comment;
    public UILabel costTime;
    public UIImageButton upgrade;
    public UIImageButton speedUp;
    public UIGrid currencyUIGrid;
    /// <summary>
    /// 刷新倒计时遮罩
    /// </summary>
    public void RefreshCountDownMask(int  time ){
        // Only the cost time text changes here, written from a seconds value.
        costTime.text              = TimeUtil.SecondsToTime_Twe( time );
    }
}
/// <summary>
/// UI窗口控制 训练
/// </summary>
public class TrainUIWindowControl : UIControl {
    public UIImageButton    close;              //关闭
    public TrainingInfoUIControl info;          //资源探矿
    public UIGrid trainUIGrid;                  //训练UIGrid
    public UILabel ore;                         //资源奥金
    public UILabel crystal;                     //宝晶
    public UILabel mithril;                     //秘银
    public UILabel thorium;                     //合金

    /// <summary>
    /// 刷新UI控制
    /// </summary>
    public void RefreshUIControl() {
        // Each label formats the current hero's matching resource through UIUtil.CountToString.
        ore.text                = UIUtil.CountToString(GameData.globalData.playerData.heroInfoData.CurHeroInfo.ore);
        crystal.text            = UIUtil.CountToString(GameData.globalData.playerData.heroInfoData.CurHeroInfo.crystal);
        mithril.text            = UIUtil.CountToString(GameData.globalData.playerData.heroInfoData.CurHeroInfo.mithril);
        thorium.text            = UIUtil.CountToString(GameData.globalData.playerData.heroInfoData.CurHeroInfo.thorium);
    }
}
