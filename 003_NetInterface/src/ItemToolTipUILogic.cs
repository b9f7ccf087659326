/*
 * Runs the tooltip window for consumable items. It binds the tooltip widgets once, refreshes them
 * from the global ToolTipData on open, and turns the two buttons into sell and use actions for the
 * item whose sid that data holds. Selling waits for a confirmation message; using dispatches on
 * the item's configured type to an equip, merge or use request after local checks, then closes the
 * window unless a branch returned early.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemToolTipUILogic : UILogic
{
    private TweenScale tweenScale;
    protected ItemToolTipUIControl itemToolTip = new ItemToolTipUIControl();
    private Dictionary<int, InventoryInfo> inventoryDictionary = GameData.globalData.playerData.inventoryData.inventoryDictionary;

    private ToolTipData toolTipData
    {
        get { return GameData.globalData.windowData.toolTipData; }
    }

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        tweenScale = _win.GetComponent<TweenScale>("Window");

        itemToolTip.name = _win.GetComponent<UILabel>("Window/Name");
        itemToolTip.icon = _win.GetComponent<UISprite>("Window/Item/Icon");
        itemToolTip.quality = _win.GetComponent<UISprite>("Window/Item/Quality");
        itemToolTip.describe = _win.GetComponent<UILabel>("Window/Describe");
        itemToolTip.sell = _win.GetComponent<UIImageButton>("Window/SellButton");
        itemToolTip.sellLabel = _win.GetComponent<UILabel>("Window/SellButton/Label");
        itemToolTip.use = _win.GetComponent<UIImageButton>("Window/UseButton");
        itemToolTip.useLabel = _win.GetComponent<UILabel>("Window/UseButton/Label");

        UIEventListener.Get(itemToolTip.sell.gameObject).onClick = OnSellClick;
        UIEventListener.Get(itemToolTip.use.gameObject).onClick = OnUserClick;

        toolTipData.AddDelegate(ToolTipDataRefresh);

        _win.GroupID = 3;
    }

    public override void OnOpen(Window _win)
    {
        // While a guide whose arrow type is ArrowDrag is running, the method returns before
        // base.OnOpen, so the tween, the data refresh and the base open step are all skipped.
        if (GuideManager.curGuideID != 0)
        {
            Guide mGuide = GuideManager.GetGuide(GuideManager.curGuideID);
            if (mGuide.arrowFormType == ArrowFormType.ArrowDrag)
                return;
        }

        TweenUtil.PlayerTweenScale(tweenScale);
        toolTipData.Refresh();
        base.OnOpen(_win);
    }
    /// <summary>
    /// 刷新
    /// </summary>
    public void ToolTipDataRefresh(GameData _data)
    {
        ToolTipData data = _data as ToolTipData;
        itemToolTip.RefreshItemToolTipUIControl(data);
    }
    /// <summary>
    /// 窗体关闭
    /// </summary>
    /// <param name="_win"></param>
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    /// <summary>
    /// 出售点击
    /// </summary>
    /// <param name="_obj"></param>
    private void OnSellClick(GameObject _obj)
    {        
        // Shows message 407 with SellItem as its callback, so the sale is only requested from
        // inside that callback.
        MessageUtility.ModifyMessage(407, SellItem);
    }

    private void SellItem(bool _isOK)
    {
        Debug.Log("出售物品");
        // Only a confirmed answer sends the request, which sells toolTipData.num items of the
        // stored sid; the log line runs either way.
        if (_isOK)
        {
            NetInterface.client2game.p040C_askSellItem.Request(toolTipData.sid, toolTipData.num);
        }
    }

    /// <summary>
    /// 使用物品
    /// </summary>
    /// <param name="_obj"></param>
    private void OnUserClick(GameObject _obj)
    {
        item_item item = TableManager.GetItemConfig(toolTipData.tableID);
        // Item_type is cast straight to TooltipType, e.g. 0 is Equipment, 1 Fragment and 2
        // Consumables; any other value falls to default and only closes the window.
        TooltipType tooltipType = (TooltipType)item.Item_type;
        switch (tooltipType)
        {
            // Equipping needs the current hero's level to be at least Required_level; e.g. level 9
            // against 10 shows message 400 and returns, leaving the window open.
            case TooltipType.Equipment:
                //使用装备
                if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv >= item.Required_level)
                {
                    NetInterface.client2game.p040A_askEquipItem.Request(toolTipData.sid);
                }
                else
                {
                    MessageUtility.ModifyMessage(400);
                    return;
                }
                break;
            // Checks run in order: feature open, enough fragments, gold, then gems, and the first
            // failure shows its own message, e.g. num 7 with Fragment_number 10 gives 401. These
            // failures do not return, so the window still closes below. When all checks pass, a
            // merge count of 1 is requested.
            case TooltipType.Fragment:
                //合成碎片
                if (!TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Item_Merge))
                {
                    TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Item_Merge);
                }
                else if (toolTipData.num < item.Fragment_number)
                {
                    MessageUtility.ModifyMessage(401);
                }
                else if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.gold < item.Output_gold)
                {
                    DataUtil.IsEnoughGold(item.Output_gold);
                }
                else if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.gem < item.Output_gems)
                {
                    DataUtil.IsEnoughGem(item.Output_gems);
                }
                else
                {
                    NetInterface.client2game.p040B_askMergeItem.Request(toolTipData.sid, 1);
                }
                break;
            // Use is only requested while powerPoint is below 200; otherwise message 402 is shown
            // and the method returns with the window open.
            case TooltipType.Consumables:
                //使用消耗品
                if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.powerPoint < 200)
                {
                    NetInterface.client2game.p0409_askUseItem.Request(toolTipData.sid);
                }
                else
                {
                    MessageUtility.ModifyMessage(402);
                    return;
                }
                break;
            default:
                break;
        }
        // Reached after every branch that did not return; the tooltip is closed only if it is
        // still active.
        if (WindowManager.Instance.IsActiveWindow("ItemToolTipBox"))
        {
            WindowManager.Instance.CloseWindow("ItemToolTipBox");
        }
    }
}
