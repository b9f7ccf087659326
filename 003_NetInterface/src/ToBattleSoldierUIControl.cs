/*
 * Holds one to-battle soldier entry's name, icon, level and experience slider. ExpValue wraps the
 * slider so the Foreground child tracks whether the bar is empty. ResetUIControl blanks the entry
 * and hides its level and experience widgets.
 */
using UnityEngine;
/// <summary>
/// UI控制 出战士兵
/// </summary>
public class ToBattleSoldierUIControl : UIControl {
    public UILabel name;
    public UISprite icon;
    public UILabel lv;
    public UISlider exp;

    /// <summary>
    /// 经验进度值
    /// </summary>
    public float ExpValue {
        get { return exp.value; }
        set
        {
            // Only a changed value is written, so assigning the current value does not re-toggle
            // Foreground.
            if (value != exp.value)
            {
                exp.value = value;
                exp.gameObject.transform.FindChild("Foreground").gameObject.SetActive( exp.value != 0 );
            }
        }
    }

    /// <summary>
    /// 重置UIControl(预设重置，并不是对属性重置)
    /// </summary>
    public override void ResetUIControl() {
        base.ResetUIControl();
        name.text               = string.Empty;
        icon.spriteName         = string.Empty;
        // name and icon are always cleared. lv, its parent object and the exp slider are reset and
        // hidden only when lv is bound.
        if(lv != null)
        {
            lv.text = "1";
            ExpValue = 0;
            lv.transform.parent.gameObject.SetActive(false);
            exp.gameObject.SetActive(false);
        }
    }
}
