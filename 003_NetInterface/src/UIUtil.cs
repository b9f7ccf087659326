/*
 * Maps game data to sprite names and display strings for the interface. Item, quality, soldier
 * class and country, and currency lookups index static name arrays by an enum or id. Other lookups
 * fetch a config row from TableManager and read its icon or quality. Quest titles come from
 * TaskManager for accepted tasks and from TableManager for quest ids, with the ids appended in
 * debug mode. CountToString shortens large counts with a K, M or B suffix and also feeds the
 * colored text helper. All members are static and share no state beyond the static tables and
 * textColor.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

class UIUtil
{
    /// <summary>
    /// Prefix added by ChangeTheColorText. It is public and not readonly, so assigning it changes
    /// the color of every later call.
    /// </summary>
    public static string textColor = "[9b0000]";
    //icons
    static string[] _ItemQualtiys = { string.Empty, 
                "Item_224",
                "Item_225",
                "Item_226",
                "Item_227",
                "Item_228",
                "Item_229",
                "Broken"
            };
    /// <summary>
    /// Indexed directly by career id. Slot 0 is empty and ids 1 to 24 have sprites; a negative id
    /// or one past 24 throws IndexOutOfRangeException.
    /// </summary>
    static string[] _SoldierCareer = { string.Empty, 
                "Item_230",
                "Item_231",
                "Item_232",
                "Item_233",
                "Item_234",
                "Item_235",
                "Item_236",
                "Item_237",
                "Item_238",
                "Item_239",
                "Item_240",
                "Item_241",
                "Item_242",
                "Item_243",
                "Item_244",
                "Item_245",
                "Item_246",
                "Item_247",
                "Item_248",
                "Item_249",
                "Item_250",
                "Item_251",
                "Item_252",
                "Item_253"
            };
    /// <summary>
    /// This table and the next two run in parallel on one country id, which picks the badge here,
    /// the info background in the second table and the tooltip background in the third. Only ids 1
    /// to 5 have sprites, and 0 gives empty.
    /// </summary>
    static string[] _SoldierCountryIcon_1 = { string.Empty,
                "Soldier_Country01",
                "Soldier_Country02",
                "Soldier_Country03",
                "Soldier_Country04",
                "Soldier_Country05"
            };
    static string[] _SoldierCountryIcon_2 = { string.Empty,
                "SoldiersInfoBG_01",
                "SoldiersInfoBG_02",
                "SoldiersInfoBG_03",
                "SoldiersInfoBG_04",
                "SoldiersInfoBG_05"
            };
    static string[] _SoldierCountryIcon_3 = { string.Empty,
                "SoldierToolTipBG_01",
                "SoldierToolTipBG_02",
                "SoldierToolTipBG_03",
                "SoldierToolTipBG_04",
                "SoldierToolTipBG_05"
            };
    static string[] _RewardIcons = { string.Empty,
                "Icon_Gold",
                "Icon_Gems",
                "Icon_Sp",
                "Icon_Food",
                "Icon_Exp",
                string.Empty,string.Empty
            };
    //account type icons
    public static string[] _currencyTypeIcons = { string.Empty,
                "Icon_Gems",
                "Icon_Gold",
                "Icon_RealMoney"
            };
    public static string[] _currencySoldIcons = { string.Empty,
                "Icon_GemsSale1",
                "Icon_GemsSale2",
                "Icon_GemsSale3",
                "Icon_GemsSale4",
                "Icon_GoldsSale1",
                "Icon_GoldsSale2",
                "Icon_GoldsSale3",
                "Icon_GoldsSale4",
                "Icon_GoldsSale5"
            };

    //change red color to string
    public static string ChangeTheColorText(int value)
    {
        // Wraps the shortened count in textColor and a closing "[-]", so 1500 gives
        // "[9b0000]1.5K[-]".
        return (textColor) + UIUtil.CountToString(value) + "[-]";
    }

    #region functions about item
    public static string GetItemIconName(int itemId)
    {
        string iconName = string.Empty;
        // If the config row is missing, the method returns an empty string instead of null.
        item_item itemConfig = TableManager.GetItemConfig(itemId);
        if (itemConfig != null)
        {
            iconName = itemConfig.Icon;
            return iconName;
        }
        return string.Empty;
    }

    public static string GetQualityIconName(ItemQuality quality)
    {
        // The enum's integer value is the array index: 0 gives empty, 1 to 6 give the quality
        // frames and 7 gives Broken. Any larger value throws.
        return _ItemQualtiys[(int)quality];
    }

    public static string GetRewardQuality(int itemID)
    {
        item_item itemConfig = TableManager.GetItemConfig(itemID);
        if (itemConfig != null)
        {
            // The config stores quality as a number and it is cast to ItemQuality, so it must lie
            // in 0 to 7 for the array lookup.
            return GetQualityIconName((ItemQuality)(itemConfig.Quality));
        }
        else
            return string.Empty;
    }

    public static string GetSoldierCareerIconName(int iconID)
    {
        return _SoldierCareer[(int)iconID];
    }

    public static string Get_SoldierCountryIconName_1(int iconID)
    {
        return _SoldierCountryIcon_1 [(int)iconID];
    }
    public static string Get_SoldierCountryIconName_2(int iconID)
    {
        return _SoldierCountryIcon_2 [(int)iconID];
    }
    public static string Get_SoldierCountryIconName_3(int iconID)
    {
        return _SoldierCountryIcon_3[(int)iconID];
    }
    #endregion

    #region functions about task
    public static string GetTaskNameByUID(int uid)
    {
        // Looks up a live task by its instance uid, unlike GetTaskName, which takes a quest table
        // id.
        Task task = TaskManager.Instance.GetTask(uid);
        if (task == null)
        {
            // In debug mode a missing task shows its uid instead of a blank name.
            if (DebugMonitor.IsDebugMode())
            {
                return string.Format("Error: uid={0}", uid);
            }
            return string.Empty;
        }
        if (DebugMonitor.IsDebugMode())
        {
            // A quest named Hunt with uid 7 and quest id 12 gives "Hunt(uid=7, questID=12)".
            return string.Format("{0}(uid={1}, questID={2})", task.Config.QuestName, uid, task.TaskID);
        }
        return task.Config.QuestName;
    }

    public static string GetTaskName(int questID)
    {
        // Reads the static quest table directly, so this works for quests that have no live task.
        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            if (DebugMonitor.IsDebugMode())
            {
                return string.Format("Error: questID={0}", questID);
            }
            return string.Empty;
        }
        if (DebugMonitor.IsDebugMode())
        {
            return string.Format("{0}(questID={1})", config.QuestName, questID);
        }
        return config.QuestName;
    }

    //get task str
    public static string GetCanAcceptTaskTitleString(int questID)
    {
        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            return string.Empty;
        }

        QuestType type = (QuestType)System.Enum.Parse(typeof(QuestType),config.QuestType);

        string titleStr = string.Empty;
        // For a quest that has not been accepted, the title is the description alone, with no
        // progress.
        titleStr = string.Format ("{0}", config.Description);
        return titleStr;
    }

    //get task str
    public static string GetAcceptedTaskTitleString(int uid)
    {
        Task task = TaskManager.Instance.GetTask(uid);
        if (task == null)
        {
            return string.Empty;
        }

        int questID = task.TaskID;
        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            return string.Empty;
        }

        QuestType type = (QuestType)System.Enum.Parse(typeof(QuestType), config.QuestType);

        string titleStr = string.Empty;
        // For description "Collect" and progress string P, the title is "Collect(P)".
        titleStr = string.Format("{0}({1})", config.Description, task.GetTaskProgressString());
        return titleStr;
    }
    #endregion

    #region functions about count
    public static string CountToString(int value)
    {
        string text = string.Empty;

        // Values from 0 to 999, and every negative value, print as plain digits with no suffix.
        if (value < 1000)
        {
            text = (value == 0) ? "0" : value.ToString();
        }
        else if (value < 1000000)
        {
            // For 1234, the division gives 1.234, which prints as "1.234"; the dot is at index 1,
            // so Remove(3) leaves "1.2", and the result is "1.2K".
            text = ((float)(value / 1000.0f)).ToString();
            int j = text.IndexOf('.');
            // This step truncates rather than rounds, keeping one decimal: 1999 becomes "1.9K".
            // Whole values such as 2000 print "2" with no dot and become "2K".
            if ((j >= 0) && (text.Length > j + 2))
            {
                j += 2;
                text = text.Remove(j);
            }

            text += "K";
        }
        else if (value < 100000000)
        {
            // This branch covers 1,000,000 to 99,999,999. For example, 2,560,000 gives 2.56, which
            // is cut to "2.5M".
            text = ((float)(value / 1000000.0f)).ToString();
            int j = text.IndexOf('.');
            if ((j >= 0) && (text.Length > j + 2))
            {
                j += 2;
                text = text.Remove(j);
            }
            text += "M";
        }
        else
        {
            text = ((float)(value / 1000000000.0f)).ToString();
            int j = text.IndexOf('.');
            if ((j >= 0) && (text.Length > j + 2))
            {
                j += 2;
                text = text.Remove(j);
            }
            text += "B";
        }
        return text;
    }
    #endregion

    #region functions about interface
    public static string GetCurrencyTypeIcon(MoneyType type)
    {
        // The MoneyType value indexes the table directly: 1 is gems, 2 is gold, 3 is real money
        // and 0 is empty.
        return _currencyTypeIcons[(int)type];
    }
    #endregion

    public static string GetRewardIconName(int rewardID)
    {
        string icon = string.Empty;
        item_reward reward = TableManager.GetRewardTableConfig(rewardID);
        // The type text is parsed case-insensitively, so "gold" and "Gold" both match. A name that
        // is not in RewardType makes Enum.Parse throw ArgumentException.
        RewardType type = (RewardType)System.Enum.Parse(typeof(RewardType), reward.Type, true);
        // Any type without a case below leaves the icon as an empty string.
        switch (type)
        {
            case RewardType.Gold:
                icon = "Icon_Gold";
                break;
            case RewardType.Gems:
                icon = "Icon_Gems";
                break;
            case RewardType.Item:
                // Item and Material rewards take their icon from the referenced ItemID rather than
                // from a fixed sprite.
                icon = GetItemIconName(reward.ItemID);
                break;
            case RewardType.Food:
                icon = "Icon_Food";
                break;
            case RewardType.Exp:
                icon = "Icon_Exp";
                break;
            case RewardType.SP:
                icon = "Icon_Sp";
                break;
            case RewardType.Material:
                icon = GetMaterialIconName(reward.ItemID);
                break;
        }
        return icon;
    }

    public static string GetMaterialIconName(int itemID)
    {
        string icon = string.Empty;
        // Only material ids 1 to 4 have sprites, and they are not numbered in order: 1 maps to
        // resource 3 and 3 maps to resource 1. Any other id returns empty.
        if (itemID == 1)
        {
            icon = "special_resource_3";
        }
        else if (itemID == 2)
        {
            icon = "special_resource_2";
        }
        else if (itemID == 3)
        {
            icon = "special_resource_1";
        }
        else if (itemID == 4)
        {
            icon = "special_resource_4";
        }
        return icon;
    }

    public static Color ConvertColorValue(int r, int g, int b, int a = 255)
    {
        // Each channel is scaled from 0–255 to about 0–1 and capped at 1. For example, 255 gives
        // 1.000008 before the cap and 128 gives about 0.502. Negative inputs pass through without
        // clamping.
        float newR = Math.Min(r * 0.0039216f, 1);
        float newG = Math.Min(g * 0.0039216f, 1);
        float newB = Math.Min(b * 0.0039216f, 1);
        float newA = Math.Min(a * 0.0039216f, 1);
        return new Color(newR, newG, newB, newA);
    }

    /// <summary>
    /// Plays the menu unlock animation.
    /// </summary>
    /// <param name='iconName'>
    /// Icon name.
    /// </param>
    /// <param name='from'>
    /// From.
    /// </param>
    /// <param name='to'>
    /// To.
    /// </param>
    public static void PlayMenuUnlockAnimation(string iconName, Vector3 from, Vector3 to)
    {
    }
}
