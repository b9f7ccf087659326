/*
 * Runs a backpack window whose item slots can be dragged onto each other. At init it registers
 * OnDragDrop with the drag manager for item-to-item drops in both directions, then hides the
 * window. Each drop swaps what the two slots display.
 */
using UnityEngine;
//无尽背包窗口
public class InventoryUILogic : UILogic
{
	public InventoryUILogic()
	{
	}

	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
        Singleton<DragManager>.Instance.RegisterBidirectionalHandler(DragItemType.Item, DragItemType.Item, OnDragDrop);
        _win.Ative = false;
	}

	public override void OnOpen(Window _win)
	{
		base.OnOpen(_win);
	}

	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
	}

    public override void OnFiniEvent(Window _win)
	{
		base.OnFiniEvent(_win);
	}

	private void OnBackClick(GameObject _obj)
	{
		SceneManager.Instance.SwitchToScene(SceneType.BattleScene);
	}

    public void OnDragDrop(DragControl src, DragControl dst)
    {
        //切换标签
        UILabel srcLbl = src.gameObject.GetComponentInChildren<UILabel>();
        UILabel dstLbl = dst.gameObject.GetComponentInChildren<UILabel>();
        string tempStr = srcLbl.text;
        srcLbl.text = dstLbl.text;
        dstLbl.text = tempStr;
        //切换图标
        UITexture srcIcon = src.gameObject.GetComponentInChildren<UITexture>();
        UITexture dstIcon = dst.gameObject.GetComponentInChildren<UITexture>();
        Texture t = srcIcon.mainTexture;
        srcIcon.mainTexture = dstIcon.mainTexture;
        dstIcon.mainTexture = t;
    }
}
