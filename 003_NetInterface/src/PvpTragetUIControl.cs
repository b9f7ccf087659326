/*
 * Drives the enemy-info popup for a PvP target. CreatePvpTragetUIControl looks up the hero
 * widgets, the gold label, ten soldier slots and their alpha tweens by path, and must run before
 * the other two methods. RefreshPvpTragetUIControl copies one ArenaTargetInfo into those widgets,
 * clearing every soldier slot before filling it. TransitionAnimation fades the content in or out
 * together. The close and left/right buttons are only bound here.
 */
using UnityEngine;
using System.Collections.Generic;

public class PvpTragetUIControl:UIControl
{

	public UIImageButton close;
	public UILabel reward_Gold;
	public UILabel accusation;
	public UIImageButton left_Selection;
	public UIImageButton right_Selection;

	/// <summary>
	/// Created at construction, so the binding code can assign its widgets directly.
	/// </summary>
	public HeroInfo_UIControl heroInfo = new HeroInfo_UIControl();
	public List<ToBattleSoldierUIControl> toBattleSoldierUIControlList = new List<ToBattleSoldierUIControl>();

	public TweenAlpha accusationAlpha;
	public TweenAlpha heroIconAlpha;
	public TweenAlpha heroNameAlpha;
	public TweenAlpha heroLevelAlpha;
	public TweenAlpha heroStrongAlpha;
	public TweenAlpha heroStaminaAlpha;
	public TweenAlpha heroIntelligenceAlpha;
	public TweenAlpha heroAgilityAlpha;
	public TweenAlpha goldAlpha;
	public TweenAlpha soldierAlpha;


	public void CreatePvpTragetUIControl(Window _win)
	{
		parent = _win.GetGameObject("EnemyInfoWindow");
		close = _win.GetComponent<UIImageButton>("EnemyInfoWindow/UIImageButton_Close");

		heroInfo.icon = _win.GetComponent<UISprite>("EnemyInfoWindow/HeroInfo/Icon");
		heroInfo.level = _win.GetComponent<UILabel>("EnemyInfoWindow/HeroInfo/Level/Value");
		heroInfo.name = _win.GetComponent<UILabel>("EnemyInfoWindow/HeroInfo/Name");

		heroInfo.strong = _win.GetComponent<UILabel>("EnemyInfoWindow/HeroInfo/UIGrid/Strong/Value");
		heroInfo.stamina = _win.GetComponent<UILabel>("EnemyInfoWindow/HeroInfo/UIGrid/Stamina/Value");
		heroInfo.intelligence = _win.GetComponent<UILabel>("EnemyInfoWindow/HeroInfo/UIGrid/Intelligence/Value");
		heroInfo.agility = _win.GetComponent<UILabel>("EnemyInfoWindow/HeroInfo/UIGrid/Agility/Value");

		reward_Gold = _win.GetComponent<UILabel>("EnemyInfoWindow/Reward_Gold/Value");
		accusation = _win.GetComponent<UILabel>("EnemyInfoWindow/Accusation");

		left_Selection = _win.GetComponent<UIImageButton>("EnemyInfoWindow/UIImageButton_Left");
		right_Selection = _win.GetComponent<UIImageButton>("EnemyInfoWindow/UIImageButton_Right");

		// Builds slots 1 to 10 from child paths named by number. Each icon's DragControl gets its
		// 1-based slot as posId and has dragging switched off, so the enemy lineup can only be
		// viewed.
		for(int i=1;i<=10;i++)
		{
			string _path = "EnemyInfoWindow/UIGrid_Soldier/UIGrid/"+i.ToString();
			ToBattleSoldierUIControl _temp = new ToBattleSoldierUIControl();

			_temp.name = _win.GetComponent<UILabel>(_path+"/Name");

			_temp.icon = _win.GetComponent<UISprite>(_path+"/Icon");

			_temp.drag = _win.GetComponent<DragControl>(_path+"/Icon");
			_temp.drag.posId = i;
			_temp.drag.allow_drag = false;

			toBattleSoldierUIControlList.Add(_temp);
		}

		// Most tweens come from the same object as the label or sprite they fade. The level and
		// soldier tweens sit on parent objects, so one fade covers the whole level group and the
		// whole soldier grid.
		accusationAlpha = accusation.GetComponent<TweenAlpha>();
		heroIconAlpha = heroInfo.icon.GetComponent<TweenAlpha>();
		heroNameAlpha = heroInfo.name.GetComponent<TweenAlpha>();
		heroLevelAlpha = _win.GetComponent<TweenAlpha>("EnemyInfoWindow/HeroInfo/Level");
		heroStrongAlpha = heroInfo.strong.GetComponent<TweenAlpha>();
		heroStaminaAlpha = heroInfo.stamina.GetComponent<TweenAlpha>();
		heroIntelligenceAlpha = heroInfo.intelligence.GetComponent<TweenAlpha>();
		heroAgilityAlpha = heroInfo.agility.GetComponent<TweenAlpha>();
		goldAlpha = reward_Gold.GetComponent<TweenAlpha>();
		soldierAlpha = _win.GetComponent<TweenAlpha>("EnemyInfoWindow/UIGrid_Soldier");

	}

	public void RefreshPvpTragetUIControl(ArenaTargetInfo info)
	{
		heroInfo.icon.spriteName = info.targetInfo.iconName;
		heroInfo.level.text = info.targetInfo.Lv.ToString();
		heroInfo.name.text = info.targetInfo.cName;
		heroInfo.strong.text = info.targetInfo.Strong.ToString();
		heroInfo.stamina.text = info.targetInfo.Stamina.ToString();
		heroInfo.intelligence.text = info.targetInfo.Intelligence.ToString();
		heroInfo.agility.text = info.targetInfo.Agility.ToString();
		reward_Gold.text = info.goldRewardValue.ToString();

		// The accusation text comes from a table lookup, not from the target info.
		accusation.text = TableManager.GetWantedCrime();

		// Every slot is reset first, so soldiers from a previously shown target do not stay
		// visible when this target has fewer.
		for(int i=0;i<toBattleSoldierUIControlList.Count;i++)
		{
			ToBattleSoldierUIControl _toBattleSoldierUIControl = toBattleSoldierUIControlList[i];
			_toBattleSoldierUIControl.ResetUIControl();
		}

		// Soldier entries map to slots by index, so the list must not be longer than the ten
		// slots. An entry with curID 0 leaves its slot in the reset state; for example, curIDs [5,
		// 0, 7] fill slots 1 and 3 and leave slot 2 empty.
		for(int i=0;i<info.targetSoldierInfoList.Count;i++)
		{
			TargetSoldier _targetSoldier = info.targetSoldierInfoList[i];
			if(_targetSoldier.curID != 0)
			{
				item_soldier _itemSoldier = TableManager.GetSoldierConfig(_targetSoldier.curID);


				ToBattleSoldierUIControl _toBattleSoldierUIControl = toBattleSoldierUIControlList[i];

				_toBattleSoldierUIControl.icon.spriteName = _itemSoldier.iconName;
				_toBattleSoldierUIControl.name.text = _itemSoldier.Name;
			}
		}
	}

	/// <summary>
	/// Starts the same from/to alpha on all ten tweens at once, for example (0, 1) to fade content
	/// in. The close and selection buttons are not part of this, so they stay visible.
	/// </summary>
	public void TransitionAnimation(float from,float to)
	{
		TweenUtil.PlayerTweenAlpha(accusationAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroIconAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroNameAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroLevelAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroStrongAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroStaminaAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroIntelligenceAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(heroAgilityAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(goldAlpha,from,to);
		TweenUtil.PlayerTweenAlpha(soldierAlpha,from,to);
	}

}
