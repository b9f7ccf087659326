/*
 * Holds the widget references for the backpack window: close and page buttons, a tab label, three
 * item grids plus the grid that holds the bars, a hero info sub-control and a list of equipment
 * slot controls. The refresh entry point takes the player's InventoryData.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// UI控制 背包UI窗口
/// </summary>
public class BackpackUIWindowUIControl : UIControl {
    public UIImageButton                                    close;              //关闭
    public UILabel                                          tabValue;           //tab值
    public UIImageButton                                    left;               //左
    public UIImageButton                                    right;              //右
    public UIGrid                                           backPackBarUIGrid;  //背包条UIGrid2个
    public UIGrid                                           backPackBar0;       //背包UIGird
    public UIGrid                                           backPackBar1;       //背包UIGird
    public UIGrid                                           backPackBar2;       //背包UIGird
    /// <summary>
    /// Created along with this control, so it is never null here, but its widgets stay unbound
    /// until CreateHeroInfoUIControl runs with its parent assigned.
    /// </summary>
    public HeroInfo_UIControl                               heroInfo = new HeroInfo_UIControl();       //英雄信息
    /// <summary>
    /// Starts empty; slot controls have to be added before any code indexes into it.
    /// </summary>
    public List<Backpack_Equipment_Slot_UIControl>          equipment = new List<Backpack_Equipment_Slot_UIControl>();  //装备插槽  
    /// <summary>
    /// 刷新背包UI窗口
    /// </summary>
    public void RefreshBackpackUIWindow( InventoryData inventory ) {
        
    }
}
