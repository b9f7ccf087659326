/*
 * Holds the widget references for one standby soldier entry: level, name, experience slider,
 * remaining time, type and career icons, a state button with its background, a to-battle marker
 * and a background sprite. It has no logic of its own, so other code binds and fills these fields.
 */
using UnityEngine;
/// <summary>
/// UI控制 待命士兵
/// </summary>
public class StandbySoldierUIControl : UIControl {
    public UILabel              lv;                                     //等级
    public UILabel              name;                                   //名字
    public UISlider             exp;                                    //经验 
    public UILabel              timeRemaining;                          //剩余时间
    public UISprite             icon;                                   //类型 
    public UISprite             careerIcon;                             //职业图标
    public UIImageButton        stateIcon;                              //状态图标
    public UISprite             stateIconBackGroup;                     //状态图标底图
    public UISprite             toBattleIcon;                           //出战图标
    public UISprite             BackGround;                             //底版
}
