/*
 * Drives the equipment tooltip window. It binds the tooltip's labels, sprites and buttons once,
 * refreshes them from the global ToolTipData each time the window opens, and sends an unequip
 * request for the item whose sid that data holds. The sell button is relabelled and only closes
 * the window, while the use button is fixed to unequip.
 */
using UnityEngine;

public class EquipmentToolTipUILogic : UILogic
{
    private TweenScale tweenScale;
    protected ItemToolTipUIControl itemToolTip = new ItemToolTipUIControl();

    private ToolTipData toolTipData
    {
        get { return GameData.globalData.windowData.toolTipData; }
    }

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        tweenScale = _win.GetComponent<TweenScale>("Window");
       
        itemToolTip.name        = _win.GetComponent<UILabel>("Window/Name");
        itemToolTip.icon        = _win.GetComponent<UISprite>("Window/Item/Icon");
        itemToolTip.quality     = _win.GetComponent<UISprite>("Window/Item/Quality");
        itemToolTip.describe    = _win.GetComponent<UILabel>("Window/Describe");
        itemToolTip.sell        = _win.GetComponent<UIImageButton>("Window/SellButton");
        itemToolTip.sellLabel   = _win.GetComponent<UILabel>("Window/SellButton/Label");
        itemToolTip.use         = _win.GetComponent<UIImageButton>("Window/UseButton");
        itemToolTip.useLabel    = _win.GetComponent<UILabel>("Window/UseButton/Label");
        itemToolTip.useLabel.text = "UnEquip";
        UIEventListener.Get(itemToolTip.sell.gameObject).onClick = OnSellClick;
        UIEventListener.Get(itemToolTip.use.gameObject).onClick = OnUnEquipMentClick;
        // Registers the refresh handler on the shared data object; OnOpen calls Refresh on that
        // same object right after starting the scale tween.
        toolTipData.AddDelegate(ToolTipDataRefresh);
        _win.GroupID = 3;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TweenUtil.PlayerTweenScale(tweenScale);
        toolTipData.Refresh();
    }
    /// <summary>
    /// 刷新
    /// </summary>
    public void ToolTipDataRefresh(GameData _data)
    {
        ToolTipData data = _data as ToolTipData;
        itemToolTip.RefreshEquipMentToolTipUIControl(data);
        // Written after the control refresh, so whatever that refresh put into sellLabel is
        // replaced by the close text.
        itemToolTip.sellLabel.text = "关闭";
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
        // Here the sell button only closes the window; no sale request is sent.
        OnClose(myWindow);
    }
    /// <summary>
    /// 卸下装备
    /// </summary>
    /// <param name="_obj"></param>
    private void OnUnEquipMentClick(GameObject _obj)
    {
        //卸载请求
        NetInterface.client2game.p0408_askUnEquipItem.Request(toolTipData.sid);
    }
}
