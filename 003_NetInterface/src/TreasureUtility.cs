/*
 * Builds the treasure-dig screen. It provides a rising, fading popup for a dug reward, the strip
 * of reward items for a mining table, and a 6 by 6 board of mine cells. CreateMines numbers only
 * the diggable cells, starting from 1. It pairs each numbered cell with the matching entry in
 * _posList and registers the caller's click delegate on it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TreasureUtility
{
    /// <summary>
    /// ROW and COLUMN set the board size; 6 by 6 gives 36 cells.
    /// </summary>
    private static int ROW = 6;
    private static int COLUMN = 6;

    /// <summary>
    /// 挖宝奖励提示
    /// </summary>
    public static void CreateMinesTip(Vector3 _pos, item_reward _rewardTable)
    {
        String _prefabPath = "MiningItem/MinesTip";
        GameObject _tipObj = ResourcesEx.CreatePrefab(_rewardTable.RewardID, _prefabPath);
        _tipObj.transform.localPosition = _pos;
        _tipObj.transform.localScale = new Vector3(1, 1, 1);

        UISprite _IconSp = _tipObj.transform.FindChild("Icon").GetComponent<UISprite>();
        _IconSp.spriteName = UIUtil.GetRewardIconName(_rewardTable.RewardID);
        UILabel _valueLb = _tipObj.transform.FindChild("Value").GetComponent<UILabel>();
        _valueLb.text = _rewardTable.Num.ToString();

        TweenPosition _TweenPosition = _tipObj.GetComponent<TweenPosition>();
        _TweenPosition.from = new Vector3(_pos.x - 10, _pos.y, _pos.z);
        _TweenPosition.to = new Vector3(_pos.x - 10, _pos.y + 50, _pos.z);
        _TweenPosition.PlayForward();

        TweenAlpha _TweenAlpha = _tipObj.GetComponent<TweenAlpha>();
        _TweenAlpha.from = 0;
        _TweenAlpha.to = 1;
        _TweenAlpha.PlayForward();
    }

    /// <summary>
    /// 创建挖宝道具
    /// </summary>
    public static Dictionary<int, GameObject> CreateMiningItem(UIGrid _uiGrid, item_mining _table, List<int> posList)
    {
        Dictionary<int, GameObject> _uiPropDict = new Dictionary<int, GameObject>();
        if (_table == null)
        {
            return _uiPropDict;
        }
        String _prefabPath = "MiningItem/MiningItem";
        String[] itemStrs = _table.RewardIDs.Split(';');
        for (int i = 0; i < itemStrs.Length; i++)
        {
            int itemID = Convert.ToInt32(itemStrs[i]);
            GameObject _itemObj = ResourcesEx.CreatePrefabToUIGrid(i, _prefabPath, _uiGrid);
            _itemObj.name = itemID.ToString();
            item_reward _reward = TableManager.GetRewardTableConfig(itemID);

            UISprite _IconSp = _itemObj.transform.FindChild("Icon").GetComponent<UISprite>();
            _IconSp.spriteName = UIUtil.GetRewardIconName(itemID);

            _uiPropDict[itemID] = _itemObj;
        }
        // Items whose id is in posList get a white icon, and the rest keep the prefab's colour.
        foreach (int key in _uiPropDict.Keys)
        {
            if (posList.Contains(key))
            {
               _uiPropDict[key].transform.FindChild("Icon").GetComponent<UISprite>().color = Color.white; 
            }
        }
        _uiGrid.repositionNow = true;
        return _uiPropDict;
    }

    /// <summary>
    /// 创建矿坑
    /// </summary>
    public static Dictionary<int, UISprite> CreateMines(GameObject _uiGrid, List<int> _posList, List<int> _randPosList, item_mining _table, UIEventListener.VoidDelegate _clickDelegate)
    {
        Dictionary<int, UISprite> _minesSpDict = new Dictionary<int, UISprite>();
        int count = 0;
        int digCount = 0;
        String _prefabPath = "MiningItem/Mines";
        for (int i = 0; i < ROW; i++)
        {
            for (int j = 0; j < COLUMN; j++)
            {
                GameObject _itemObj = ResourcesEx.CreatePrefab(i, _prefabPath);
                _itemObj.transform.parent = _uiGrid.transform;
                _itemObj.transform.localPosition = new Vector3(i * 62, j * -62, 0);
                _itemObj.transform.localScale = new Vector3(1, 1, 1);

                item_mining_icon _miningIconTable = TableManager.GetMiningIconConfig(_randPosList[count]);
                UISprite _sp = _itemObj.GetComponent<UISprite>(); if (_miningIconTable != null)
                {
                    _sp.spriteName = _miningIconTable.IconName;
                    // Diggable cells are named "index:state" and use OpenIconName when their
                    // _posList value is above 0. Non-diggable cells are named by the icon table Id
                    // and get no click handler.
                    if (_miningIconTable.IsDig != 0)
                    {
                        digCount++;
                        UIEventListener.Get(_sp.gameObject).onClick = _clickDelegate;
                        _itemObj.transform.name = digCount.ToString() + ":" + _posList[digCount - 1];
                        if (_posList[digCount - 1] > 0)
                        {
                            _sp.spriteName = _miningIconTable.OpenIconName;
                        }
                        _minesSpDict[digCount] = _sp;//放入可挖道具dic中
                    }
                    else
                    {
                        _itemObj.transform.name = _miningIconTable.Id.ToString();
                    }
                }
                else
                {
                    // The cell keeps the prefab's sprite and is not added to the result, but count
                    // still advances so later cells read the right _randPosList entry.
                    Debug.LogError("挖宝Icon配置有问题..."); 
                }
                count++;
            }
        }
        return _minesSpDict;
    }
}
