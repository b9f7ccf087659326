/*
 * Builds arena UI pieces under an NGUI grid: reward icon lists for a rank reward row in two
 * layouts, and PvP target entries whose child widgets are filled from an ArenaTargetInfo. Reward
 * IDs come from one ';'-separated field. Each target row and its replay button get UserInfo
 * components that carry the target's id, position, strike-back flag and report id on the objects
 * that click handlers receive.
 */
using UnityEngine;
using System.Collections.Generic;

public class PvpUtility
{
    /// <summary>
    /// 创建排名对应的奖励
    /// </summary>
    public static List<GameObject> CreateMilitaryRankRewarItemEx(UIGrid _uiGrid, item_arena_rankreward _table)
    {
        List<GameObject> _list = new List<GameObject>();
        // RewardID is turned to text and split on ';', e.g. "101;102" gives two icons; every part
        // must parse as an int, or Convert.ToInt32 throws.
        string[] temp = _table.RewardID.ToString().Split(';');

        for (int i = 0; i < temp.Length; i++)
        {
            int tempid = System.Convert.ToInt32(temp[i]);
            string resourceStr = "Reward/RewardItem_01";
            GameObject obj = CreateUIManager.CreateRewardIcon(tempid, resourceStr);
            obj.transform.parent = _uiGrid.transform;          
            // Items are placed by hand, 35 units apart going down: index 0 at y 0, 1 at -35, 2 at
            // -70. The grid is not asked to reposition.
            obj.transform.localPosition = new Vector3(0, (-35 * i), 0);
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.name = i.ToString();
            _list.Add(obj);
        }
        return _list;
    }
    /// <summary>
    /// 创建排名对应的奖励
    /// </summary>
    public static List<GameObject> CreateMilitaryRankRewarItem(UIGrid _uiGrid, item_arena_rankreward _table)
    {
        List<GameObject> _list = new List<GameObject>();
        string[] temp = _table.RewardID.ToString().Split(';');

        for (int i = 0; i < temp.Length; i++)
        {
            int tempid = System.Convert.ToInt32(temp[i]);
            string resourceStr = "Reward/RewardItem_01";
            GameObject obj = CreateUIManager.CreateRewardIcon(tempid, resourceStr);
            obj.transform.parent = _uiGrid.transform;
            // Every item starts at the origin; the repositionNow flag set after the loop lets the
            // grid lay them out.
            obj.transform.localPosition = new Vector3(0, 0, 0);
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.name = i.ToString();
            _list.Add(obj);
        }
        _uiGrid.repositionNow = true;
        return _list;
    }
    /// <summary>
    /// 创建pvp列表
    /// </summary>
    public static GameObject CreatePvpTarget(UIGrid _uiGrid, int id)
    {
        string resourceStr = "Pvp/PvpTargetItem";
        GameObject obj = ResourcesEx.CreatePrefab(id, resourceStr);
        obj.transform.parent = _uiGrid.transform;
        // Left at the origin with no reposition request, so arranging the grid is up to the
        // caller.
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = new Vector3(1, 1, 1);
        return obj;
    }


    /// <summary>
    /// 设置pvp信息
    /// </summary>
    public static void SetPvpTargetInfo(GameObject _obj, ArenaTargetInfo _info, UIEventListener.VoidDelegate _delegate, UIEventListener.VoidDelegate _replayDelegate)
    {
        _obj.name = _info.cid.ToString();

        // The row's UserInfo stores cid, pos and isStrikeBack on the same object that is handed to
        // _delegate when the row is clicked.
        UserInfo _user = CommonUtility.AddComponent<UserInfo>(_obj);
        _user.userID = _info.cid;
        _user.pos = _info.pos;
        _user.boolValue = _info.isStrikeBack;

        UIEventListener.Get(_obj).onClick = _delegate;
        UIImageButton _replay = _obj.transform.FindChild("UIButton_Replay").GetComponent<UIImageButton>();
        // The replay button is shown only for strike-back entries, and its own UserInfo holds
        // reportId in userID rather than a player id.
        _replay.gameObject.SetActive(_info.isStrikeBack);
        UserInfo _replayUser = CommonUtility.AddComponent<UserInfo>(_replay.gameObject);
        _replayUser.userID = _info.reportId;
        UIEventListener.Get(_replay.gameObject).onClick = _replayDelegate;


        // Each FindChild path must exist in the prefab; otherwise GetComponent is called on a null
        // result and throws.
        UISprite _NewFlag = _obj.transform.FindChild("isKilled_Mark").GetComponent<UISprite>();
        _NewFlag.gameObject.SetActive(_info.isKilled);

        UISprite _heroIcon = _obj.transform.FindChild("UISprite_HeroIcon").GetComponent<UISprite>();
        _heroIcon.spriteName = _info.targetInfo.iconName;

        UILabel _heroName = _obj.transform.FindChild("UILabel_Name").GetComponent<UILabel>();
        _heroName.text = _info.targetInfo.cName;


        UILabel _heroLv = _obj.transform.FindChild("UILabel_Lv/UILabel_Value").GetComponent<UILabel>();
        _heroLv.text = _info.targetInfo.Lv.ToString();

        UILabel _heroRanking = _obj.transform.FindChild("UILabel_Ranking/UILabel_Value").GetComponent<UILabel>();
        _heroRanking.text = _info.arenaSort.ToString();

        UILabel _heroGoldRewardValue = _obj.transform.FindChild("UILabel_Rewards/UILabel_Value").GetComponent<UILabel>();
        _heroGoldRewardValue.text = _info.goldRewardValue.ToString();

    }
}
