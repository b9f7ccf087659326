/*
 * Plain holders that group widget references and flags for the dungeon raid window: one type each
 * for a dungeon button, a reward slot, an enemy soldier entry and the task panel, plus the soldier
 * preview popup. None of them has behaviour of its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class RaidDungeonButton
{
    public int fbID;
    public int pos;
    /// <summary>
    /// Both flags start false, so a new button counts as locked and incomplete until they are set.
    /// </summary>
    public bool isUnlock =false;
    public bool isComplete = false;
    public UIImageButton button;
    public UISprite task_Shrink;
    public UISprite selectIcon;
    public GameObject scoreParent;
    public UISprite score;
    public List<UISprite> starList = new List<UISprite>();
}
public class RaidDungeonReward
{
    public int id;
    public bool isChanceGet =false;
    public UISprite icon;
    public UILabel num;
    public UISprite quality;
    public UISprite backGround;
    public UILabel chanceGetIcon;
}
public class RaidDungeonSoldier
{
    public int pos ;
    public UISprite icon;
    public UILabel lv;
    public UISprite lvParent;
}
public class RaidDungeonTask
{
    public UILabel title;
    public UILabel content;
    public UIImageButton receiveButton;
    public UISprite backGround;
    public UIGrid rewardUIGrid;
    public List<RaidDungeonReward> rewardList = new List<RaidDungeonReward>();
}

/// <summary>
/// 副本掠夺预览窗口
/// </summary>
public class RaidDungeonSoldierWindow
{
    public GameObject myWindow;
    public TweenScale tweenScale;
    public UIImageButton close;
    public UIGrid uiGrid;

    public RaidDungeonSoldierWindow()
    { }
}
