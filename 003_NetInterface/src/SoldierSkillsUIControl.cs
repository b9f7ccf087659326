using UnityEngine;
/// <summary>
/// UI控制 士兵技能
/// </summary>
public class SoldierSkillsUIControl : UIControl {
    public UILabel name;
    public UILabel content;
    public UISprite icon;
}
