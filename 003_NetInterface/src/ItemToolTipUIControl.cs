/*
 * Fills an item tooltip's name, icon, quality frame, description and action label from the item
 * table. The tooltip data carries an inventory sid. Both refresh methods first look the sid up in
 * the player's inventory, copy num and tableID onto the tooltip data, then read the item config.
 * The general method picks the action label text by item type, and the equipment method always
 * uses the removal label. The sell widgets are not written here.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// UI控制器 物品提示
/// </summary>
public class ItemToolTipUIControl : UIControl {
    public UILabel name;                //名字
    public UISprite icon;               //图标 
    public UISprite quality;            //品质 
    public UILabel describe;            //描述
    /// <summary>
    /// 出售标签 与UIImageButton的子物体
    /// </summary>
    public UILabel sellLabel;           //出售标签
    /// <summary>
    ///  出售按钮
    /// </summary>
    public UIImageButton sell;          //处理上面UILabel
    /// <summary>
    /// 使用标签 与UIImageButton的子物体
    /// </summary>
    public UILabel useLabel;            //使用标签
    /// <summary>
    ///  使用按钮
    /// </summary>
    public UIImageButton use;           //处理上面的UILabel，使用按钮，
    /// <summary>
    /// 刷新物品TOOL UI控制
    /// </summary>
    public void RefreshItemToolTipUIControl(ToolTipData toolTipData) {
        Dictionary<int, InventoryInfo> temp = GameData.globalData.playerData.inventoryData.inventoryDictionary;
        // If the sid is not in the inventory, nothing is written and the tooltip keeps whatever it
        // showed before.
        if( temp.ContainsKey( toolTipData.sid ) ) {
            toolTipData.num             = temp[toolTipData.sid].num;
            toolTipData.tableID         = temp[toolTipData.sid].tableID;
            item_item item              = TableManager.GetItemConfig(toolTipData.tableID);
            if (item != null ) {
                // Item_type is cast to TooltipType, and that cast drives the action label below.
                TooltipType type        = (TooltipType)item.Item_type;
                name.text               = item.Name;
                icon.spriteName         = item.Icon;
                quality.spriteName      = UIUtil.GetQualityIconName( (ItemQuality)item.Quality );
                // The message is passed to KeyWordsToReplace with "|" and "\n" before being shown.
                describe.text           = MessageUtility.KeyWordsToReplace( item.Message, "|", "\n" );
                // Types other than Equipment, Fragment and Consumables leave useLabel with its
                // previous text.
                switch( type ) {
                    case TooltipType.Equipment:
                        useLabel.text   = "装备";
                        break;
                    case TooltipType.Fragment:
                        useLabel.text   = "合并";
                        break;
                    case TooltipType.Consumables:
                        useLabel.text   = "使用";
                        break;
                }
            }else {
                Debug.Log("ItemInfo is  null ");
            }
        }
    }
    /// <summary>
    /// 刷新装备物品TOOL UI控制
    /// </summary>
    public void RefreshEquipMentToolTipUIControl( ToolTipData toolTipData ) {
        Dictionary<int, InventoryInfo> temp = GameData.globalData.playerData.inventoryData.inventoryDictionary;
        if( temp.ContainsKey( toolTipData.sid ) ) {
            toolTipData.num = temp[toolTipData.sid].num;
            toolTipData.tableID = temp[toolTipData.sid].tableID;
            item_item item      = TableManager.GetItemConfig(toolTipData.tableID);
            if (item != null ) {
                TooltipType type = (TooltipType)item.Item_type;
                name.text       = item.Name;
                icon.spriteName = item.Icon;
                quality.spriteName = UIUtil.GetQualityIconName( (ItemQuality)item.Quality );
                describe.text   = MessageUtility.KeyWordsToReplace(item.Message, "|", "\n");
                // The equipment variant ignores the item type and always sets "卸下".
                useLabel.text     = "卸下";
            } else {
                Debug.Log("ItemInfo is  null ");
            }
        }
    }
}
