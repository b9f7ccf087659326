/*
 * Builds and drives the backpack window: a hero info panel, seven equipment slots and 36 item
 * slots laid out as three bars of 12 on a grid that slides to change page. The slots are filled
 * from the shared GameData inventory and equipment objects by the two refresh methods. The
 * subclass calls those methods when data changes. Paging keeps the current page on the middle bar
 * with the items before and after it on either side; a click tweens the grid by 350 units, and
 * when the tween ends the grid snaps back and the bars are refilled for the new pageIndex. Drags
 * between item and equipment slots send equip or unequip requests rather than changing local data.
 */
using UnityEngine;
using System.Collections.Generic;
using NetInterface.client2game;
public class BackpackUIWindow : UILogic
{
    /// <summary>
    /// Number of 12-slot pages, recomputed by OnRefreshInventoryData and read by OnUpdateEvent to
    /// show or hide the right button.
    /// </summary>
    protected int maxPage;
    /// <summary>
    /// True while the page tween runs; it blocks further page clicks until MovePosEnd clears it.
    /// </summary>
    protected bool isPlayerMove;
    protected TweenPosition backPackBarUIGrid_TweenPos;
    protected UIPlaySound suspendedTipsClick;
    protected UIPanel suspendedTips;

    #region 变量
    protected BackpackUIWindowUIControl backpackUIWindow = new BackpackUIWindowUIControl();
    /// <summary>
    /// One-based current page.
    /// </summary>
    protected int pageIndex = 1;
    /// <summary>
    /// Seven controls in slot order; position n shows the nth sid in equipmentList.
    /// </summary>
    protected List<Backpack_Equipment_Slot_UIControl> equipmentControlsList = new List<Backpack_Equipment_Slot_UIControl>();
    /// <summary>
    /// Static window root that the static GetStoragePos methods use to convert slot positions into
    /// window space; it is null until OnInitEvent runs.
    /// </summary>
    protected static UnityEngine.GameObject backPackUIWindow = null;
    /// <summary>
    /// Static and shared by every instance: indices 0–11 sit on tab_0, 12–23 on tab_1 and 24–35 on
    /// tab_2, and OnRefreshInventoryData depends on that order.
    /// </summary>
    protected static List<Backpack_Storage_UIControl> itemsControlsList = new List<Backpack_Storage_UIControl>();
    /// <summary>
    /// These three properties read through GameData on every access, so they follow whatever
    /// objects GameData currently holds.
    /// </summary>
    private HeroInfoData heroInfoData
    {
        get { return GameData.globalData.playerData.heroInfoData; }
    }

    private InventoryData inventoryData
    {
        get { return GameData.globalData.playerData.inventoryData; }
    }

    private EquipmentData equipMentData
    {
        get { return GameData.globalData.playerData.equipmentData; }
    }

    #endregion

    #region 基础
    /// <summary>
    /// Controls are looked up by path first; base.OnInitEvent is called only after all controls and
    /// handlers are set up, and the static root is read from myWindow after that call.
    /// </summary>
    public override void OnInitEvent(Window _win)
    {
        suspendedTips = _win.GetComponent<UIPanel>("FloatBoxToolTip");
        suspendedTipsClick = _win.GetComponent<UIPlaySound>("PlayerInfo/GetInfoButton");
        //关闭按钮
        backpackUIWindow.close = _win.GetComponent<UIImageButton>("UIImageButton_Close");
        //英雄属性信息
        backpackUIWindow.heroInfo.parent = _win.GetGameObject("PlayerInfo");
        backpackUIWindow.heroInfo.CreateHeroInfoUIControl();
        //物品相关UI
        backpackUIWindow.tabValue = _win.GetComponent<UILabel>("Items/Tab");
        backpackUIWindow.left = _win.GetComponent<UIImageButton>("Items/ButtonLeft");
        backpackUIWindow.right = _win.GetComponent<UIImageButton>("Items/ButtonRight");
        backpackUIWindow.backPackBarUIGrid = _win.GetComponent<UIGrid>("Items/ItemBar/UIGrid");
        backpackUIWindow.backPackBar0 = _win.GetComponent<UIGrid>("Items/ItemBar/UIGrid/tab_0");
        backpackUIWindow.backPackBar1 = _win.GetComponent<UIGrid>("Items/ItemBar/UIGrid/tab_1");
        backpackUIWindow.backPackBar2 = _win.GetComponent<UIGrid>("Items/ItemBar/UIGrid/tab_2");

        backPackBarUIGrid_TweenPos = backpackUIWindow.backPackBarUIGrid.GetComponent<TweenPosition>();
        
        //装备相关UI
        for (int i = 1; i <= 7; i++)
        {
            // Slots are numbered 1 to 7, and all of them sit under EquipmentBox/UIGrid.
            Backpack_Equipment_Slot_UIControl backpackEquipmentSlot = new Backpack_Equipment_Slot_UIControl();
            backpackEquipmentSlot.parent = _win.GetGameObject("EquipmentBox/UIGrid");
            backpackEquipmentSlot.CreateBackpack_Equipment_Slot_UIControl(i);
            equipmentControlsList.Add(backpackEquipmentSlot);
        }

        // 创建物品格子
        int index = 0;
        // index runs on across the three bars from 0 to 35, so each slot's number matches its
        // position in itemsControlsList.
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                Backpack_Storage_UIControl UIControl = BackpackUtility.CreateBackpackStorage(index, backpackUIWindow.backPackBar0);
                index++;
                itemsControlsList.Add(UIControl);
            }
        }

        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                Backpack_Storage_UIControl UIControl = BackpackUtility.CreateBackpackStorage(index, backpackUIWindow.backPackBar1);
                index++;
                itemsControlsList.Add(UIControl);
            }
        }

        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 4; j++)
            {
                Backpack_Storage_UIControl UIControl = BackpackUtility.CreateBackpackStorage(index, backpackUIWindow.backPackBar2);
                index++;
                itemsControlsList.Add(UIControl);
            }
        }       

        // MovePosEnd runs when the page tween finishes, and it does the actual refill.
        EventDelegate.Add(backPackBarUIGrid_TweenPos.onFinished, MovePosEnd);
        UIEventListener.Get(backpackUIWindow.close.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(backpackUIWindow.left.gameObject).onClick = OnLeftMoveClick;
        UIEventListener.Get(backpackUIWindow.right.gameObject).onClick = OnRightMoveClick;
        // onPress passes true on press and false on release, so the tip panel shows only while the
        // button is held.
        UIEventListener.Get(suspendedTipsClick.gameObject).onPress = OnShowTipClick;
        // Item-to-equipment drops and equipment-to-item drops each get one handler, registered in
        // one direction only.
        Singleton<DragManager>.Instance.RegisterUnidirectionalHandler(DragItemType.Item, DragItemType.Equip, DragItemToEquipTheSwap);
        Singleton<DragManager>.Instance.RegisterUnidirectionalHandler(DragItemType.Equip, DragItemType.Item, DragEquipToItemTheSwap);

        GameData.globalData.playerData.skillData.Refresh();
        _win.GroupID = 1;
        base.OnInitEvent(_win);
        backPackUIWindow = myWindow.uiGameObject;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        TweenUtil.PlayerTweenScale(_win.uiGameObject.GetComponent<TweenScale>());

    }

    /// <summary>
    /// Left is hidden on page 1 and right once pageIndex reaches maxPage. Example: with maxPage 3,
    /// page 1 shows only right, page 2 both, page 3 only left.
    /// </summary>
    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);
        //设置 向左 向右 移动 按钮显示/隐藏
        backpackUIWindow.left.gameObject.SetActive((pageIndex == 1) ? false : true);
        backpackUIWindow.right.gameObject.SetActive((pageIndex < maxPage) ? true : false);
    }

    /// <summary>
    /// Destroys the hero model preview by its tag when one exists.
    /// </summary>
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);

        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Backpack);
        if (backpackUIWindow.heroInfo.modelPreview != null)
        {
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(backpackUIWindow.heroInfo.modelPreview.tag);
        }    
    }
    #endregion

    #region 刷新数据

    /// <summary>
    /// 刷新背包UI
    /// </summary>
    protected void OnRefreshInventoryData()
    {
        // Every slot is cleared first, so slots whose key is out of range or missing stay empty.
        foreach (Backpack_Storage_UIControl control in itemsControlsList)
        {
            control.ResetUIControl();
        }
        //计算当前最大页数
        maxPage = (int)inventoryData.backpackDict.Count / 12;
        if (inventoryData.backpackDict.Count % 12 > 0)
        {
            maxPage++;
        }
        //显示页数
        backpackUIWindow.tabValue.text = pageIndex + "/" + maxPage;
        // The label is written before this check; when pageIndex is past the last page, such as an
        // empty backpack with maxPage 0, every slot stays cleared.
        if (pageIndex > maxPage)
        {
            return;
        }

        //当前页的第一个物品
        int count = CommonUtility.ReturnCurPagesFirstNumber(inventoryData.backpackDict.Count, 12, pageIndex);

        // count is the backpackDict key shown in slot 12, the first slot of the middle bar. This
        // loop walks back from slot 12 to slot 0 with keys count, count-1, and so on, so tab_0
        // holds the preceding items; it stops once the key drops below 0.
        for (int i = 0; i < 13; i++)
        {
            if (count < 0)
                break;
            Backpack_Storage_UIControl control = itemsControlsList[12 - i];
            // A key that is missing from backpackDict leaves its slot cleared.
            if (inventoryData.backpackDict.ContainsKey(count))
            {
        
                InventoryInfo info = inventoryData.backpackDict[count];
                control.RefreshBackpack_Storage_UIControl(info);
                control.drag.id = info.sid;
                control.drag.type = DragItemType.Item;

                // -----------提示窗
                UIEventListener.Get(control.icon.gameObject).onClick = OnItemClik;
            }
            count--;
        }


        // Starts again from the same key and walks forward over slots 12 to 35, so slot 12 is
        // written by both loops with the same entry. Example: with count 12, slots 12–35 show keys
        // 12–35, and the loop stops once the key exceeds the item count.
        count = CommonUtility.ReturnCurPagesFirstNumber(inventoryData.backpackDict.Count, 12, pageIndex);
        for (int i = 0; i < 24; i++)
        {
            if (count > inventoryData.backpackDict.Count)
                break;

            Backpack_Storage_UIControl control = itemsControlsList[12 + i];
            if (inventoryData.backpackDict.ContainsKey(count))
            {
                InventoryInfo info = inventoryData.backpackDict[count];

                control.RefreshBackpack_Storage_UIControl(info);
                control.drag.id = info.sid;
                control.drag.type = DragItemType.Item;
                

                // -----------提示窗
                UIEventListener.Get(control.icon.gameObject).onClick = OnItemClik;
            }
            count++;
        }
        // 引导后的处理
        if (GuideManager.curGuideID == 56)
        {
            GuideArrowUILogic.SetArrowPos();
        }
    }


    /// <summary>
    /// 将装备显示到界面
    /// </summary>
    protected void OnRefreshEquipmentData()
    {
        // The preview ID list, the slots and the model are all cleared before refilling, so the
        // preview shows only the current equipment.
        equipMentData.modelPreviewEquipMentTableIDList.Clear();
        foreach (Backpack_Equipment_Slot_UIControl controls in equipmentControlsList)
        {
            controls.ResetUIControl();
        }

        if (backpackUIWindow.heroInfo.modelPreview != null)
        {
            backpackUIWindow.heroInfo.modelPreview.UnEqueimentItemToModel();
        }

        int index = 0;
        // index is the position in equipmentList and advances even when no inventory entry
        // matches, which leaves that slot empty; each equipped sid is found by a linear scan of
        // inventoryDictionary.
        foreach (int i in equipMentData.equipmentList)
        {
            foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
            {
                if (info.sid == i)
                {
                    InventoryInfo newInfo = info;

                    // Marked as Equip so that drags from this slot are handled as equipment.
                    newInfo.dragItemType = DragItemType.Equip;
                    Backpack_Equipment_Slot_UIControl controls = equipmentControlsList[index];
                    controls.RefreshBackpack_Equipment_Slot_UIControl(newInfo);
                    controls.drag.id = newInfo.sid;
                    // Removing before adding keeps a single subscription, however often the slots
                    // are refreshed.
                    controls.drag.DragDiscardEvent -= DragDiscardEvent_EquipToItem;
                    controls.drag.DragDiscardEvent += DragDiscardEvent_EquipToItem;

                    // 在模型视图显示装备
                    if (backpackUIWindow.heroInfo.modelPreview != null)
                    {
                        // Table IDs are added to the preview list and the model only when a
                        // preview exists.
                        equipMentData.modelPreviewEquipMentTableIDList.Add(newInfo.tableID);
                        backpackUIWindow.heroInfo.modelPreview.EqueimentItemToModel(newInfo.tableID);
                    }
                    // 设置提示窗口
                    UIEventListener.Get(controls.icon.gameObject).onClick = OnEqueipMentClick;

                    if (info.tableID == 10229)
                    {
                        GuideArrowUILogic.SetArrowPos();
                    }
                }
            }
            index++;
        }
    }

    #endregion

    #region 事件
    protected void OnShowTipClick(GameObject _obj, bool _isPressed)
    {
        suspendedTips.gameObject.SetActive(_isPressed);
    }

    /// <summary>
    /// Calls the virtual OnClose, so the subclass's override runs as well as this class's close
    /// logic.
    /// </summary>
    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }
    
    /// <summary> 回调结束 </summary>
    protected void MovePosEnd()
    {
        // Clears the move lock, snaps the grid back to x = 3 and refills it, so after the slide
        // the middle bar again holds the current page.
        isPlayerMove = false;
        Vector3 pos = backpackUIWindow.backPackBarUIGrid.gameObject.transform.localPosition;
        pos.x = 3;
        backpackUIWindow.backPackBarUIGrid.gameObject.transform.localPosition = pos;
        OnRefreshInventoryData();
    }

    /// <summary> 点击 向左移动</summary>
    protected void OnLeftMoveClick(GameObject _obj)
    {
        if(isPlayerMove)
        {
            return;
        }
        // pageIndex changes at once, but the slots are only refilled when the tween ends;
        // OnUpdateEvent hides this button on page 1.
        pageIndex--;
        backPackBarUIGrid_TweenPos.from.x = backpackUIWindow.backPackBarUIGrid.gameObject.transform.localPosition.x;
        backPackBarUIGrid_TweenPos.to.x = backpackUIWindow.backPackBarUIGrid.transform.localPosition.x + 350f;
        TweenUtil.PlayerTweenPos(backPackBarUIGrid_TweenPos);
        isPlayerMove = true;
    }

    /// <summary> 点击 向右移动</summary>
    protected void OnRightMoveClick(GameObject _obj)
    {
        if(isPlayerMove)
        {
            return;
        }
        // Mirror of the left click: pageIndex rises and the grid tweens 350 units left.
        pageIndex++;
        backPackBarUIGrid_TweenPos.from.x = backpackUIWindow.backPackBarUIGrid.gameObject.transform.localPosition.x;
        backPackBarUIGrid_TweenPos.to.x = backpackUIWindow.backPackBarUIGrid.transform.localPosition.x - 350f;
        TweenUtil.PlayerTweenPos(backPackBarUIGrid_TweenPos);
        isPlayerMove = true;
    }

    protected void OnItemClik(GameObject _obj)
    {
        DragControl dragControl = _obj.GetComponent<DragControl>();
        if(dragControl != null)
        {
            int itemid = dragControl.id;
            // Only positive ids open a tooltip; zero or negative ids are ignored.
            if(itemid > 0)
            {
                Singleton<TipBoxManager>.Instance.ShowToolTipBox(itemid, TooltipType.Consumables);
            }
        }
    }

    protected void OnEqueipMentClick(GameObject _obj)
    {
        DragControl dragControl = _obj.GetComponent<DragControl>();
        if(dragControl != null)
        {
            int itemid = dragControl.id;
            if(itemid > 0)
            {
                Singleton<TipBoxManager>.Instance.ShowToolTipBox(itemid, TooltipType.Equipment);
            }
        }
    }
    #endregion

    #region 拖拽事件函数 item装备
    /// <summary>
    /// 道具到装备位置交互
    /// </summary>
    /// <param name="src"></param>
    /// <param name="dst"></param>
    protected void DragItemToEquipTheSwap(DragControl src,DragControl dst)
    {
        // Finds the dragged item by sid. The equip request is sent only for Equipment-type items
        // whose required level the hero meets; otherwise a message is shown and the method
        // returns, and a missing table entry just logs.
        foreach(InventoryInfo info in this.inventoryData.inventoryDictionary.Values)
        {
            if(src.id == info.sid)
            {
                int itemTableID = info.tableID;
                item_item item = TableManager.GetItemConfig(itemTableID);

                if(item != null)
                {
                    // Item_type is compared by casting it to TooltipType, so the two share numeric
                    // values.
                    TooltipType type = (TooltipType)item.Item_type;
                    if(type != TooltipType.Equipment)
                    {
                        MessageUtility.ModifyMessage(403);
                        return;
                    }
                    else
                    {
                        if(this.heroInfoData.CurHeroInfo.Lv >= item.Required_level)
                        {
                            // Only sends the request and plays a sound; the inventory and
                            // equipment data are not changed here.
                            p040A_askEquipItem.Request(src.id);
                            Singleton<SoundManager>.Instance.PlaySound(15000);
                        }
                        else
                        {
                            MessageUtility.ModifyMessage(400);
                            return;
                        }
                    }
                }
                else
                {
                    Debug.Log("Table ID:" + itemTableID + " Table is  null");
                }
            }
        }
    }
    /// <summary>
    /// 装备放到道具位置，仅仅在道具位置可用
    /// </summary>
    /// <param name="src"></param>
    protected void DragDiscardEvent_EquipToItem(DragControl src)
    {
        // Hooked to each filled equipment slot's discard event in OnRefreshEquipmentData, and
        // sends the same unequip request as a drop on an item slot.
        Singleton<SoundManager>.Instance.PlaySound("Data/Sound/UI/TUOFANGJINENG");
        p0408_askUnEquipItem.Request(src.id);
    }
    /// <summary>
    /// 装备到道具位置交互
    /// </summary>
    /// <param name="src"></param>
    /// <param name="dst"></param>
    protected void DragEquipToItemTheSwap(DragControl src,DragControl dst)
    {
        // Unequips by the dragged slot's sid, whichever item slot it lands on.
        p0408_askUnEquipItem.Request(src.id);
    } 

    #endregion

    #region 功能函数
    public static Vector3 GetStoragePos(int _tableID)
    {
        // Returns the position of the first storage slot showing the given table ID, in
        // window-local space, or Vector3.zero when no slot matches.
        foreach (Backpack_Storage_UIControl control in itemsControlsList)
        {
            if (control.tableID == _tableID)
            {
                return backPackUIWindow.transform.InverseTransformPoint(control.parent.transform.position);
            }
        }

        return Vector3.zero;
    }

    public static Vector3 GetStoragePos(List<int> _taleIDs)
    {
        // Same search, but it matches any of several table IDs, and the first slot in list order
        // wins.
        foreach (Backpack_Storage_UIControl control in itemsControlsList)
        {

            if (_taleIDs.Contains(control.tableID))
            {
                return backPackUIWindow.transform.InverseTransformPoint(control.parent.transform.position);
            }
        }
        
        return Vector3.zero;
    }
    #endregion
}
