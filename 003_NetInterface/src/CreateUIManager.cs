/*
 * Static helpers that cache UI objects and build icon prefabs filled from table data. LoadTemplate
 * must run before uiRoot or serverItem are read, and DestroyTemplateObject only drops both
 * references. Each builder creates a prefab, looks up its table row, then fills named child
 * widgets, skipping any widget that is absent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 创建UI的管理模板
/// </summary>
public class CreateUIManager
{
    //2d ui 根节点
    public static GameObject uiRoot;
    //服务器列表项模板
    public static GameObject serverItem;

    /// <summary>
    /// 加载模板
    /// </summary>
    public static void LoadTemplate()
    {
        uiRoot = GameObject.Find("UIRoot");
        serverItem = ResourcesEx.LoadDynamicTemplate("Login/ServerItem");
        if (serverItem == null)
        {
            DebugEx.LogError("载入服务器列表项模板失败...");
        }
    }

    /// <summary>
    /// 释放模板
    /// </summary>
    public static void DestroyTemplateObject()
    {
        // Only the references are cleared; no object is destroyed here.
        serverItem = null;
        uiRoot = null;
    }

    /// <summary>
    /// 创建奖励图标
    /// </summary>
    public static GameObject CreateRewardIcon(int rewardID, string prefabPath)
    {
        GameObject obj = ResourcesEx.CreatePrefab(rewardID, prefabPath);
        if (obj == null)
        {
            return null;
        }

        item_reward reward = TableManager.GetRewardTableConfig(rewardID);
        if (reward == null)
        {
            DebugEx.LogError(string.Format("item_reward {0} is null.", rewardID));
            // A missing reward row still returns the created object with its prefab defaults, so
            // callers get an object rather than null.
            return obj;
        }

        UISprite icon = CommonUtility.FindInChild<UISprite>(obj, "UISprite_Icon");
        if (icon != null)
        {
            icon.spriteName = UIUtil.GetRewardIconName(rewardID);
        }
        UISprite quality = CommonUtility.FindInChild<UISprite>(obj, "UISprite_Quality");
        if (quality != null)
        {
            quality.spriteName = UIUtil.GetRewardQuality(reward.ItemID);
        }
        UILabel num = CommonUtility.FindInChild<UILabel>(obj, "UILabel_Num");
        if (num != null)
        {
            num.text = UIUtil.CountToString(reward.Num);
        }
        return obj;
    }

    /// <summary>
    /// 创建战斗界面的技能图标
    /// </summary>
    public static List<GameObject> CreateBattleSkill(UIGrid uiGrid, List<int> skillIDList)
    {
        // This runs first so that each call rebuilds the grid from skillIDList alone.
        CommonUtility.DestroyAllChildControls<UISprite>(uiGrid.gameObject);
        List<GameObject> list = new List<GameObject>();
        for (int i = 0; i < skillIDList.Count; i++)
        {
            int skillID = skillIDList[i];
            GameObject obj = ResourcesEx.CreatePrefabToUIGrid(skillID, "Battle/SkillItem", uiGrid);
            if (obj == null)
            {
                continue;
            }
            // Names follow the index in skillIDList, not in the returned list: if the second ID
            // fails, the items are named 0 and 2.
            obj.transform.name = i.ToString();

            // A skill with no table row keeps the prefab's sprite but is still added to the
            // returned list.
            item_skill skill = TableManager.GetSkill(skillID);
            UISprite icon = CommonUtility.GetComponent<UISprite>(obj);
            if (icon != null && skill != null)
            {
                icon.spriteName = skill.IconName;
            }
            list.Add(obj);
        }
        uiGrid.repositionNow = true;
        return list;
    }
}
