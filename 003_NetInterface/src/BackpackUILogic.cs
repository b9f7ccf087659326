/*
 * Keeps the player's inventory and equipment data in step with server packets, and redraws the
 * backpack window when that data changes. On initialisation it builds the window's controls
 * through the base class and subscribes its refresh methods to the shared hero, inventory and
 * equipment data. It then registers static handlers for five item packets and asks for the item
 * and equipment lists. Each handler rewrites GameData's inventoryDictionary (sid to item) and
 * rebuilds backpackDict, a zero-based run of the items whose sid is not in equipmentList, before
 * calling Refresh on the data it changed. Because backpackDict depends on equipmentList, the
 * equipment list handler decides which items leave the backpack for the equipment slots.
 */
using client2game.s2c;
using p0402_ItemsList = client2game.s2c.p0402_ItemsList;
using p0404_equipItemList = client2game.s2c.p0404_equipItemList;
using p0405_itemRefresh = client2game.s2c.p0405_itemRefresh;
using p0406_addItem = client2game.s2c.p0406_addItem;
using p0407_delItemList = client2game.s2c.p0407_delItemList;
using NetInterface.client2game;
using System.Collections.Generic;
using UnityEngine;

public class BackpackUILogic : BackpackUIWindow
{
    public override void OnInitEvent(Window _win)
    {
        // Must run first: it creates the slot controls and hero panel that the subscribed refresh
        // methods and OnOpen write to.
        base.OnInitEvent(_win);

        // Each refresh method is subscribed to one data object, and the packet handlers below call
        // Refresh on those same objects after changing them.
        GameData.globalData.playerData.heroInfoData.AddDelegate(RefreshPlayerInfo);
        GameData.globalData.playerData.inventoryData.AddDelegate(RefreshBackpack);
        GameData.globalData.playerData.equipmentData.AddDelegate(RefreshEquipMent);

        // 注册接受后台数据
        // 物品列表
        NetworkProtocol.RegisterHandler(4, 2, OnReceiveItemList);
        // 装备列表
        NetworkProtocol.RegisterHandler(4, 4, OnReceiveEqueipList);        
        // 物品更新
        NetworkProtocol.RegisterHandler(4, 5, OnReceiveItemsRefresh);
        // 添加物品
        NetworkProtocol.RegisterHandler(4, 6, OnReceiveAddItem);
        // 删除物品
        NetworkProtocol.RegisterHandler(4, 7, OnReceiveDeleteItem);
        /////////////////服务器请求/////////////////
        // 请求物品列表
        OnRequestItemsList();
        // 请求装备列表
        OnRequestEquipItemList();
    }    

    /// <summary>
    /// Redraws the hero model, equipment slots and hero panel from the data already held; no
    /// request is sent on open.
    /// </summary>
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TweenUtil.PlayerTweenScale(_win.uiGameObject.GetComponent<TweenScale>());

        // 刷新英雄模型
        backpackUIWindow.heroInfo.RefreshHeroModel();
        // 刷新装备数据
        OnRefreshEquipmentData();
        // 刷新信息界面
        backpackUIWindow.heroInfo.RefreshHeroInfoUIControl();
    }

    /// <summary>
    /// Inventory changes redraw only the backpack slots; the equipment slots and model are left as
    /// they are.
    /// </summary>
    protected void RefreshBackpack(GameData gameData)
    {
        OnRefreshInventoryData();
    }

    /// <summary>
    /// The hero panel is redrawn before the equipment slots and model preview are rebuilt.
    /// </summary>
    protected void RefreshEquipMent(GameData gameData)
    {
        backpackUIWindow.heroInfo.RefreshHeroInfoUIControl();

        // 在界面中刷新出用戶装备图标
        OnRefreshEquipmentData();
    }

    /// <summary>
    /// Hero data changes use the same two redraws as an equipment change.
    /// </summary>
    protected void RefreshPlayerInfo(GameData gameData)
    {
        backpackUIWindow.heroInfo.RefreshHeroInfoUIControl();
        OnRefreshEquipmentData();
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }


    #region 接受后台数据
    /// <summary>
    /// 物品列表
    /// </summary>
    /// <param name="_packet"></param>
    public static void OnReceiveItemList(NetworkPacket _packet)
    {
        // A full item list replaces the stored inventory and then rebuilds the backpack view from
        // it.
        p0402_ItemsList.data packetData = _packet.GetPacketData<p0402_ItemsList.data>();
        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;
        // Every entry not in this packet is dropped, so this packet is the whole inventory.
        inventoryData.inventoryDictionary.Clear();
        for (int i = 0; i < packetData.itemlist.Count; i++)
        {
            // Each entry is copied from the packet, then filled in from the item table: icon,
            // name, quality icon and quality, and texture.
            InventoryInfo inventoryInfo = new InventoryInfo();
            inventoryInfo.sid = packetData.itemlist[i].sid;

            inventoryInfo.num = packetData.itemlist[i].count;
            inventoryInfo.tableID = packetData.itemlist[i].typeID;
            
            item_item item = TableManager.GetItemConfig(inventoryInfo.tableID);
            // A table ID with no config logs and leaves the handler at once: entries already added
            // stay, the rest of the packet is skipped, and neither backpackDict nor Refresh is
            // touched.
            if (item == null)
            {
                DebugEx.LoadError_ItemTable(inventoryInfo.tableID);
                return;
            }
            inventoryInfo.iconNmae = item.Icon;
            inventoryInfo.name = item.Name;
            inventoryInfo.qualityIconName = UIUtil.GetQualityIconName((ItemQuality)item.Quality);
            inventoryInfo.qualityType = (ItemQuality)item.Quality;
            inventoryInfo.texture_name = item.Texture_name;
            // 全部都是道具
            inventoryInfo.dragItemType = DragItemType.Item;
            
            // Keyed by sid, so a sid repeated in one packet keeps its last entry.
            inventoryData.inventoryDictionary[inventoryInfo.sid] = inventoryInfo;
        }

        // Rebuilds backpackDict with keys 0, 1, 2… over the unequipped items in
        // inventoryDictionary's enumeration order. Example: sids 5, 8, 9 with 8 equipped give {0:
        // item 5, 1: item 9}; the page code reads keys as consecutive positions.
        int itemIndex = 0;
        inventoryData.backpackDict.Clear();
        EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;
        foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
        {
            if (!equipmentData.equipmentList.Contains(info.sid))
            {
                inventoryData.backpackDict[itemIndex] = info;
                itemIndex++;
            }
        }

        inventoryData.Refresh();

        Singleton<TaskManager>.Instance.UpdateItemInfos();
    }

    /// <summary>
    /// 装备列表
    /// </summary>
    /// <param name="_packet"></param>
    public static void OnReceiveEqueipList(NetworkPacket _packet)
    {
        p0404_equipItemList.data packetData = _packet.GetPacketData <p0404_equipItemList.data>();
        // A null list logs and changes nothing, while an empty list leaves nothing equipped and
        // sends every inventory item to the backpack.
        if (packetData.equipItemIDList != null)
        {
            EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;
            InventoryData inventoryData = GameData.globalData.playerData.inventoryData;

            // Both collections are cleared and equipmentList is refilled before the rebuild,
            // because the rebuild decides backpack membership by checking equipmentList.
            equipmentData.equipmentList.Clear();
            inventoryData.backpackDict.Clear();   // 由于装备有装备列表，玩家道具身上只有道具列表，所以换装的时候更新道具列表

            for (int i = 0, length = packetData.equipItemIDList.Count; i < length; i++)
            {
                equipmentData.equipmentList.Add(packetData.equipItemIDList[i]);
            }

            // ResetEquipBonus runs before the loop below adds each equipped item's Agility,
            // Stamina, Intelligence and Strong values to the equipment totals.
            equipmentData.ResetEquipBonus(); // 重置隶属值

            int itemIndex = 0;

            foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
            {
                if (!equipmentData.equipmentList.Contains(info.sid))
                {
                    inventoryData.backpackDict[itemIndex] = info;
                    itemIndex++;
                }
                else
                {
                    // Equipped items are kept out of backpackDict and add their table stats
                    // instead; an equipped sid is only counted if it is also in
                    // inventoryDictionary.
                    item_item item = TableManager.GetItemConfig(info.tableID);
                    // 重新计算换装的时候的隶属值
                    equipmentData.equipMentAddTotal_Agility += item.Agility;
                    equipmentData.equipMentAddTotal_Stamina += item.Stamina;
                    equipmentData.equipMentAddTotal_Intelligence += item.Intelligence;
                    equipmentData.equipMentAddTotal_Strong += item.Strong;
                }
            }
            // Both data objects are refreshed here; unlike the item handlers, this one does not
            // notify TaskManager.
            inventoryData.Refresh();
            equipmentData.Refresh();
        }
        else
        {
            Debug.Log("装备列表为NULL");
        }
    }

    /// <summary>
    /// 物品更新
    /// </summary>
    /// <param name="_packet"></param>
    public static void OnReceiveItemsRefresh(NetworkPacket _packet)
    {
        // Unlike the full list, updates merge into inventoryDictionary: listed sids are
        // overwritten with the packet's count and all other entries are kept.
        p0405_itemRefresh.data packetData = _packet.GetPacketData<p0405_itemRefresh.data>();

        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;

        for (int i = 0, itemLength = packetData.itemList.Count; i < itemLength; i++)
        {
            InventoryInfo inventoryInfo = new InventoryInfo();
            inventoryInfo.sid = packetData.itemList[i].sid;
            inventoryInfo.num = packetData.itemList[i].count;
            inventoryInfo.tableID = packetData.itemList[i].typeID;
           
            item_item item = TableManager.GetItemConfig(inventoryInfo.tableID);
            if (item == null)
            {
                DebugEx.LoadError_ItemTable(inventoryInfo.tableID);
                return;
            }
            inventoryInfo.iconNmae = item.Icon;
            inventoryInfo.name = item.Name;
            inventoryInfo.qualityIconName = UIUtil.GetQualityIconName((ItemQuality)item.Quality);
            inventoryInfo.qualityType = (ItemQuality)item.Quality;
            inventoryInfo.texture_name = item.Texture_name;
            // 全部为道具
            inventoryInfo.dragItemType = DragItemType.Item;

            inventoryData.inventoryDictionary[inventoryInfo.sid] = inventoryInfo;
        }


        // backpackDict is rebuilt from scratch after the merge, exactly as for a full list, so
        // positions follow the dictionary's current order.
        int itemIndex = 0;
        inventoryData.backpackDict.Clear();
        EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;

        foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
        {
            // 判断装备字典中是否包含这个装备
            if (!equipmentData.equipmentList.Contains(info.sid))
            {
                inventoryData.backpackDict[itemIndex] = info;
                itemIndex++;
            }
        }

        inventoryData.Refresh();

        Singleton<TaskManager>.Instance.UpdateItemInfos();
    }

    /// <summary>
    /// 添加物品
    /// </summary>
    /// <param name="_packet"></param>
    public static void OnReceiveAddItem(NetworkPacket _packet)
    {
        // Handled the same way as an update: entries merge by sid, so adding a sid that already
        // exists replaces its stored count rather than adding to it.
        p0406_addItem.data packetData = _packet.GetPacketData<p0406_addItem.data>();

        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;

        for (int i = 0, itemLength = packetData.itemList.Count; i < itemLength; i++)
        {
            InventoryInfo inventoryInfo = new InventoryInfo();
            inventoryInfo.sid = packetData.itemList[i].sid;
            inventoryInfo.num = packetData.itemList[i].count;
            inventoryInfo.tableID = packetData.itemList[i].typeID;
            
            item_item item = TableManager.GetItemConfig(inventoryInfo.tableID);
            if (item == null)
            {
                DebugEx.LoadError_ItemTable(inventoryInfo.tableID);
                return;
            }
            inventoryInfo.iconNmae = item.Icon;
            inventoryInfo.name = item.Name;
            inventoryInfo.qualityIconName = UIUtil.GetQualityIconName((ItemQuality)item.Quality);
            inventoryInfo.qualityType = (ItemQuality)item.Quality;
            inventoryInfo.texture_name = item.Texture_name;
            // 全部都是道具
            inventoryInfo.dragItemType = DragItemType.Item;
            
            inventoryData.inventoryDictionary[inventoryInfo.sid] = inventoryInfo;
        }

        int itemIndex = 0;
        inventoryData.backpackDict.Clear();
        EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;

        foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
        {
            // 判断装备字典中是否包含这个装备
            if (!equipmentData.equipmentList.Contains(info.sid))
            {
                inventoryData.backpackDict[itemIndex] = info;
                itemIndex++;
            }
        }

        inventoryData.Refresh();

        Singleton<TaskManager>.Instance.UpdateItemInfos();
    }

    /// <summary>
    /// 删除物品
    /// </summary>
    /// <param name="_packet"></param>
    public static void OnReceiveDeleteItem(NetworkPacket _packet)
    {
        // The IDs are matched against inventoryDictionary's sid keys, and an ID that is not
        // present is ignored.
        p0407_delItemList.data packetData = _packet.GetPacketData<p0407_delItemList.data>();

        InventoryData inventoryData = GameData.globalData.playerData.inventoryData;
        for (int i = 0, length = packetData.itemIdList.Count; i < length; i++)
        {
            int itemID = packetData.itemIdList[i];
            // 判断包含当前ID则删除当前物品
            if (inventoryData.inventoryDictionary.ContainsKey(itemID))
            {
                inventoryData.inventoryDictionary.Remove(itemID);
            }

            // backpackDict is rebuilt after each removal, so only the state after the last ID
            // remains; with an empty ID list it is not rebuilt, but Refresh still runs.
            int itemIndex = 0;
            inventoryData.backpackDict.Clear();
            EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;

            foreach (InventoryInfo info in inventoryData.inventoryDictionary.Values)
            {
                // 判断装备字典中是否包含这个装备
                if (!equipmentData.equipmentList.Contains(info.sid))
                {
                    inventoryData.backpackDict[itemIndex] = info;
                    itemIndex++;
                }
            }
        }
        
        inventoryData.Refresh();
    }
    #endregion


    #region 请求服务器发送物品列表
    /// <summary>
    /// 游戏开始请求服务器POST数据
    /// </summary>
    protected void OnRequestItemsList()
    {
        // The reply is not awaited; OnInitEvent registers the packet handlers before it sends both
        // requests.
        p0401_askItemsList.Request();
    }
    /// <summary>
    /// 游戏开始请求服务器POST数据
    /// </summary>
    protected void OnRequestEquipItemList()
    {
        p0403_askEquipItemList.Request();
    }
    #endregion
}
