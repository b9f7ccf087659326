/*
 * Drives one backpack storage cell. Creation binds the count label and the icon, quality, effect
 * and fragment sprites by fixed child names under parent, then marks the icon's DragControl as an
 * Item. Refresh fills the cell from an InventoryInfo. Reset blanks the cell and zeroes the drag
 * IDs. Both refresh and reset assume creation has already bound every widget.
 */
using UnityEngine;
/// <summary>
/// UI控制 背包储物
/// </summary>  
public class Backpack_Storage_UIControl  : UIControl {
    public int          tableID;             //表格ID
    public UILabel      num;                 //数量
    public UISprite     icon;                //图标
    public UISprite     effect;              //特效
    public UISprite     quality;             //品质
    public UISprite     fragment;            //碎片
    /// <summary>
    /// 创建背包储物UI控制 
    /// </summary>
    public void CreateBackpack_Storage_UIControl () {
        num                 = CommonUtility.FindInChild<UILabel>(parent, "Num");
        icon                = CommonUtility.FindInChild<UISprite>(parent, "Icon");
        quality             = CommonUtility.FindInChild<UISprite>(parent, "Quality");
        effect              = CommonUtility.FindInChild<UISprite>(parent, "Effects");
        fragment            = CommonUtility.FindInChild<UISprite>(parent , "Fragment");
        // The drag component is taken from the icon object. Its type is set before the reset,
        // which leaves the type untouched.
        drag                = icon.GetComponent<DragControl>();
        drag.type           = DragItemType.Item;
        ResetUIControl();
    }

    /// <summary>
    /// 刷新背包储物UI控制
    /// </summary>
    public void RefreshBackpack_Storage_UIControl(InventoryInfo info) { 
        // Resetting first zeroes drag.id, userId and posId, so no IDs from a previous item survive
        // into this one.
        ResetUIControl();   
        num.gameObject.SetActive(true);
        icon.gameObject.SetActive(true);
        quality.gameObject.SetActive(true);
        // The fragment badge appears only for items whose qualityType is Fragment.
        fragment.gameObject.SetActive( info.qualityType == ItemQuality.Fragment );

        tableID = info.tableID;
        num.text = UIUtil.CountToString(info.num);
        // This overrides the SetActive(true) above: a stack of 1 or less shows no count, e.g. num
        // 1 hides the label and num 5 shows it.
        num.gameObject.SetActive( info.num > 1 );
        icon.spriteName = info.iconNmae;
        // Fragment icons are drawn at 60x60 and every other quality at 80x80, so the size is reset
        // on each refresh.
        if(info.qualityType == ItemQuality.Fragment){
            icon.width = 60;
            icon.height = 60;
        }
        else{
            icon.width = 80;
            icon.height = 80;
        }
        effect.spriteName = info.effectIconName;
        quality.spriteName = info.qualityIconName;
        drag.id = info.sid;
        // userId carries the table ID and id carries the inventory sid, so a drag handler can read
        // both.
        drag.userId = info.tableID;
        drag.allow_drag = true;
        drag.allow_discard = true;
    }
    /// <summary>
    /// 重置UIControl(预设重置，并不是对属性重置)
    /// 不与其他接口通用
    /// </summary>
    public override void ResetUIControl() {
        base.ResetUIControl();
        drag.id             = 0;
        drag.userId         = 0;
        drag.posId          = 0;
        num.text            = string.Empty;
        icon.spriteName     = "NONE";
        effect.spriteName   = "NONE";
        quality.spriteName  = "NONE";
        fragment.gameObject.SetActive( false );
        drag.allow_drag     = false;
        UIEventListener.Get( icon.gameObject ).onClick = null;
    }
}
