/*
 * Plain holders of widget references and flags for reward items, soldier icons and entrance
 * buttons. They have no behaviour of their own, so any code that fills or reads them sits outside
 * these classes.
 */
using UnityEngine;
using System.Collections.Generic;

public class FBRewardUIControl:UIControl
{
	public int id;
	public UISprite icon;
	public UILabel num;
	public UISprite quality;
	public UISprite backGround;
	public bool isChanceGet;
	public GameObject chanceGet;
}

public class FBSoldierUIControl:UIControl
{

	public UISprite icon;
	public UILabel lv;
	public GameObject lvParent;
}

public class FBEntranceButtonUIControl:UIControl
{

	public int pos;
	public int id;
	public bool isUnlock;
	public bool isComplete;
	public UISprite unlockIcon;
	public UISprite score;
	public GameObject scoreParent;
	public UIImageButton Inquiry;
	public UIImageButton fight;
	public bool isFight;
	public UILabel fightText;
	public TweenPosition fightTextPos;
	public TweenPosition scorePos;
	public UIPlaySound unlockTip;

	/// <summary>
	/// Starts as an empty list, so callers can add star sprites without a null check.
	/// </summary>
	public List<UISprite> starList = new List<UISprite>();
}
