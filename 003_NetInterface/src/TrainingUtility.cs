/*
 * Fills Train records from the technology table, builds cost widgets for the next upgrade, and
 * decides whether a technology is unlocked. GetTrainTableData must run before CreateCurrency,
 * because CreateCurrency displays the cost fields it sets. TrainIsEnabled reads the prerequisite
 * and level fields it sets, together with the trained levels in windowData.trainData.trainDict.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrainingUtility
{
    /// <summary>
    /// Copies display data from the row for tableID into the same Train and returns it. When that
    /// row is missing, an error is logged and the Train is returned unchanged.
    /// </summary>
    public static Train GetTrainTableData(Train train)
    {
        item_technology item_Technology = null;
        item_Technology = TableManager.GetTrainConfig(train.tableID);
        if (item_Technology == null)
        {
            DebugEx.LogError_TrainTable(train.tableID);
            return train;
        }
        // The level column holds the text "Max" on the last level.
        train.isFulllevel = item_Technology.level == "Max";
        train.typeID = item_Technology.TypeID;
        train.name = item_Technology.Name;
        train.comment = item_Technology.Comment;
        train.requiredLv = item_Technology.RequiredLv;
        train.preTypeID = item_Technology.PreTypeIDs;
        train.pos.y = item_Technology.Location_Y;
        train.pos.x = item_Technology.Location_X;
        train.iconName = item_Technology.icon_name;
        // The soldier types are kept as strings; GetSoldierAttack_Defence_Hp_Info converts them
        // when matching.
        train.effectSoldierTypes = item_Technology.EffectSoldierTypes.Split(';');
        train.addAttack = item_Technology.Attack;
        train.addDef = item_Technology.Defence;
        train.addHp = item_Technology.HP;

        // Below level 10, the upgrade costs are read from tableID at lv 0 and from tableID + 1
        // otherwise. For example, a Train at lv 3 reads the row after its own. If that row is
        // missing, the method returns early and the cost fields keep their previous values.
        if (train.lv + 1 <= 10)
        {
            if (train.lv == 0)
            {
                item_Technology = TableManager.GetTrainConfig(train.tableID);
            }
            else
            {
                item_Technology = TableManager.GetTrainConfig(train.tableID + 1);
            }
            if (item_Technology == null)
            {
                return train;
            }    
            train.updateGold = item_Technology.UpdateGold;
            train.updateTime = item_Technology.UpdateTime;
            train.costMetrial_Ore = item_Technology.CostMetrial1;
            train.costMetrial_Crystal = item_Technology.CostMetrial2;
            train.costMetrial_Mithril = item_Technology.CostMetrial3;
            train.costMetrial_Thorium = item_Technology.CostMetrial4;
        }
        else
        {
            // From level 10 on, every cost is -1. CurrencyUIControl hides entries whose value is
            // not above 0, so no cost is shown.
            train.updateGold = -1;
            train.updateTime = -1;
            train.costMetrial_Ore = -1;
            train.costMetrial_Crystal = -1;
            train.costMetrial_Mithril = -1;
            train.costMetrial_Thorium = -1;
        }
        return train;
    }

    /// <summary>
    /// Shows the five upgrade costs in a fixed order: Ore, Crystal, Mithril, Thorium and then gold
    /// under MaterialType.Other. Each entry reuses the control already stored in dict for that
    /// type, or creates one and stores it. Because temp is the same dictionary, the caller's dict
    /// gains any new controls. Every entry is refreshed, so amounts and affordability reflect the
    /// current hero.
    /// </summary>
    public static Dictionary<MaterialType, CurrencyUIControl> CreateCurrency(Train info, Dictionary<MaterialType, CurrencyUIControl> dict, UIGrid uiGrid)
    {
        Dictionary<MaterialType, CurrencyUIControl> temp = dict;
        CurrencyUIControl uiControl = null;
        Currency currency = null;
        currency = new Currency();
        currency.type = MaterialType.Ore;
        currency.iconName = "special_resource_3";
        currency.value = info.costMetrial_Ore;
        if (temp.ContainsKey(currency.type))
        {
            uiControl = temp[currency.type];
        }
        else
        {
            uiControl = new CurrencyUIControl(currency, uiGrid);
            temp[currency.type] = uiControl;
        }
        temp[currency.type].RefreshCurrencyUIControl(currency);
        currency = new Currency();
        currency.type = MaterialType.Crystal;
        currency.iconName = "special_resource_2";
        currency.value = info.costMetrial_Crystal;
        if (temp.ContainsKey(currency.type))
        {
            uiControl = temp[currency.type];
        }
        else
        {
            uiControl = new CurrencyUIControl(currency, uiGrid);
            temp[currency.type] = uiControl;
        }
        temp[currency.type].RefreshCurrencyUIControl(currency);
        currency = new Currency();
        currency.type = MaterialType.Mithril;
        currency.iconName = "special_resource_1";
        currency.value = info.costMetrial_Mithril;
        if (temp.ContainsKey(currency.type))
        {
            uiControl = temp[currency.type];
        }
        else
        {
            uiControl = new CurrencyUIControl(currency, uiGrid);
            temp[currency.type] = uiControl;
        }
        temp[currency.type].RefreshCurrencyUIControl(currency);
        currency = new Currency();
        currency.type = MaterialType.Thorium;
        currency.iconName = "special_resource_4";
        currency.value = info.costMetrial_Thorium;
        if (temp.ContainsKey(currency.type))
        {
            uiControl = temp[currency.type];
        }
        else
        {
            uiControl = new CurrencyUIControl(currency, uiGrid);
            temp[currency.type] = uiControl;
        }
        temp[currency.type].RefreshCurrencyUIControl(currency);
        currency = new Currency();
        currency.type = MaterialType.Other;
        currency.iconName = "Icon_Gold";
        currency.value = info.updateGold;
        if (temp.ContainsKey(currency.type))
        {
            uiControl = temp[currency.type];
        }
        else
        {
            uiControl = new CurrencyUIControl(currency, uiGrid);
            temp[currency.type] = uiControl;
        }
        temp[currency.type].RefreshCurrencyUIControl(currency);
        uiGrid.repositionNow = true;
        return temp;
    }

    /// <summary>
    /// Unlocked when the hero level reaches requiredLv and the prerequisite is met. A preTypeID of
    /// 0 means there is no prerequisite.
    /// </summary>
    public static bool TrainIsEnabled(int heroLv, Train info)
    {
        bool isPreOrIsNull = false;
        if (info.preTypeID == 0)
        {
            isPreOrIsNull = true;
        }
        else if (GameData.globalData.windowData.trainData.trainDict.ContainsKey(info.typeID))
        {
            item_technology item_PreTech = TableManager.GetTrainConfig(info.preTypeID);
            if (item_PreTech != null && GameData.globalData.windowData.trainData.trainDict.ContainsKey(item_PreTech.TypeID) && GameData.globalData.windowData.trainData.trainDict[item_PreTech.TypeID].lv >= (info.preTypeID % 100))
            {
                isPreOrIsNull = true;
            }
        }
        if (heroLv >= info.requiredLv && isPreOrIsNull)
        {
            return true;
        }
        return false;
    }
}
