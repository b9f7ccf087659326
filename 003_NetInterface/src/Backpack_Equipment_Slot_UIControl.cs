/*
 * Drives one equipment slot. Creation binds the icon, quality and effect sprites under a numbered
 * child of parent and takes the icon's DragControl. Refresh fills them from an InventoryInfo, and
 * reset blanks them. Refresh and reset both touch every bound sprite and the drag, so creation
 * must run first.
 */
using UnityEngine;
/// <summary>
/// UI控制 背包装备插槽
/// </summary>
public class Backpack_Equipment_Slot_UIControl : UIControl {
    public UISprite icon;                   //图标
    public UISprite effect;                 //特效
    public UISprite quality;                //品质
    /// <summary>
    /// 创建背包储物UI控制 
    /// </summary>
    public void CreateBackpack_Equipment_Slot_UIControl (int id) {
        // The paths are built from the slot number, e.g. id 3 looks for "3/EquipMent_Icon" under
        // parent, so parent must be set before this call.
        icon                = CommonUtility.FindInChild<UISprite>( parent, id + "/EquipMent_Icon" );
        quality             = CommonUtility.FindInChild<UISprite>( parent, id + "/Quality" );
        effect              = CommonUtility.FindInChild<UISprite>( parent, id + "/Effects");
        // drag must be bound before ResetUIControl, because the reset writes drag.allow_drag.
        drag                = icon.GetComponent<DragControl>();
        ResetUIControl();
        drag.type           = DragItemType.Equip;
    }
    /// <summary>
    /// 刷新背包储物UI控制
    /// </summary>
    public void RefreshBackpack_Equipment_Slot_UIControl(InventoryInfo info) { 
        // Reset first hides effect and quality and clears the click handler. The lines below then
        // switch the sprites back on for a filled slot.
        ResetUIControl();
        icon.gameObject.SetActive(true);
        quality.gameObject.SetActive(true);
        effect.gameObject.SetActive(true);
        icon.spriteName = info.iconNmae;
        effect.spriteName = info.effectIconName;
        quality.spriteName = info.qualityIconName;
        drag.id = info.sid;
        drag.allow_drag = true;
        drag.allow_discard = true;
    }
    /// <summary>
    /// 重置UIControl(预设重置，并不是对属性重置)
    /// 不与其他接口通用
    /// </summary>
    public override void ResetUIControl() {
        base.ResetUIControl();
        icon.spriteName     = "NONE";
        effect.spriteName   = "NONE";
        quality.spriteName  = "NONE";
        drag.allow_drag     = false;
        effect.gameObject.SetActive(false);
        quality.gameObject.SetActive(false);
        // Drops any click handler on the icon's UIEventListener, so one set for a previous item
        // does not carry over.
        UIEventListener.Get(this.icon.gameObject).onClick = null;
    }
}
