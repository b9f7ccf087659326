/*
 * Creates the storage backpack UI inside a grid and reads how many of a given table item the
 * global inventory holds.
 */
using UnityEngine;

/// <summary>
/// 背包工具类
/// </summary>
public class BackpackUtility
{
    /// <summary>
    /// 创建仓库
    /// </summary>
    public static Backpack_Storage_UIControl CreateBackpackStorage(int id, UIGrid uiGrid)
    {
        string resourceStr = "Backpack/Storage";
        Backpack_Storage_UIControl p = new Backpack_Storage_UIControl();
        // The parent is set before CreateBackpack_Storage_UIControl runs, so the instance already
        // has it during that call.
        p.parent = ResourcesEx.CreatePrefabToUIGrid(id, resourceStr, uiGrid);
        p.CreateBackpack_Storage_UIControl();
        return p;
    }
    /// <summary>
    /// 获取背包物品数据
    /// </summary>
    public static int GetBackpackItemNum(int _itemTableID)
    {
        foreach (InventoryInfo _inventoryInfo in GameData.globalData.playerData.inventoryData.inventoryDictionary.Values)
        {
            // The first match wins and its num is returned; other entries with the same tableID
            // are not added, and no match gives 0.
            if (_inventoryInfo.tableID == _itemTableID)
                return _inventoryInfo.num;
        }
        return 0;
    }
}
