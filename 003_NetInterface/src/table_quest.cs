/*
 * Unity asset of quest rows. Each row holds names, a type, target fields, an unlock requirement, a
 * quality, reward IDs and a NextQuestID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_quest : ScriptableObject
{
    public List<item_quest> items = new List<item_quest>();
}

[Serializable]
public class item_quest
{
    public int QuestID;
    public string QuestName;
    public string Description;
    public string QuestType;
    public int CountryID;
    /// <summary>
    /// LevelID is a string here, unlike the int IDs around it.
    /// </summary>
    public string LevelID;
    public string LevelName;
    public string TargetTypeEnum;
    public int TartgetID;
    public int TartgetNum;
    public string UnlockRequisiteType;
    public int UnlockRequisite;
    public int Quality;
    public string RewardIDs;
    public int NextQuestID;
}
