/*
 * Unity asset of judge rows, each with a Type, Mark_Begin and Mark_End integers, a Judge text, an
 * icon name, a TipCnt and a RewardAdd.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_dungeonjudgeadd : ScriptableObject
{
    public List<item_dungeonjudgeadd> items = new List<item_dungeonjudgeadd>();
}

[Serializable]
public class item_dungeonjudgeadd
{
    public int Type;
    public int Mark_Begin;
    public int Mark_End;
    public string Judge;
    public string JudgeIconName;
    public int TipCnt;
    public int RewardAdd;
} 
