/*
 * Binds the battle window's widgets for both sides and keeps them in step with the shared battle
 * data. OnInitEvent looks up each label, sprite, slider and grid by path and registers
 * RefreshBattleData as a refresh delegate on the battle data, so OnInitEvent must run before any
 * refresh. Each refresh copies hero stats into the widgets and rebuilds both skill grids. Pressing
 * a side's tip fills the shared special-tip data with that side's skills and opens the tooltip
 * window; releasing it closes the window. Closing destroys the skill icons and marks the battle as
 * completed.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleUILogic :  UILogic
{	
	public GameObject enumyGameObject;
	public UIButton uiButton_Return;
	
	private BattleData BattleDataInfo
	{
		get {return GameData.globalData.battleData; }	
	}
	private UIPlaySound ourArmyTip;
	private UIPlaySound enemyTip;
	protected bool pause;
	/// <summary>
	/// Groups one side's widgets. The write-only properties push a value into their widget and do
	/// nothing when that widget was not found.
	/// </summary>
	public struct HeroBattleInfo
	{
		public UILabel name;//指揮部名
		public UISprite icon; //指揮部icon名
		public UILabel strValue;//力量
		public UILabel agileValue;//敏捷
		public UILabel staminaValue;//体质
		public UILabel intelligenceValue;//智力
		public UISlider totalHp;//总兵力
		public UIGrid uiGrid_Skill;
		
		
		
		public string SetHeroName
		{
			set	
			{
				string _name = value;
				if (name != null)
				{
					name.text = _name;
				}
			
			}
		}
		
		public string SetHeroIcon
		{
			set 
			{		
			    string _icon = value;
				if (icon != null)
				{
					icon.spriteName = _icon;
				}			
			}
		}
		
		public int SetHeroSTR
		{
			set 
			{
				int _value = value;
				if (strValue!=null)
				{
					strValue.text = _value.ToString();
				}				
			}
		}
		
		public int SetHeroAgile
		{
			set 
			{
				int _value = value;
				if (agileValue!=null)
				{
					agileValue.text = _value.ToString();
				}					
			}
		}
		
		public int SetHeroStamina
		{
			set 
			{	
				int _value = value;	
				if (staminaValue!=null)
				{
					staminaValue.text = _value.ToString();
				}					
			}
		}
		
		public int SetHeroIntelligence
		{
			set 
			{	
				int _value = value;	
				if (intelligenceValue!=null)
				{
					intelligenceValue.text = _value.ToString();
				}					
			}
		}
		

		public float SetHeroTotalHp
		{
			set 
			{	
				float _value = value;	
				if (totalHp!=null)
				{
					// The bar's Foreground child is hidden only when the value is exactly 0, so
					// 0.0 shows an empty bar with no fill sprite, while 0.01 keeps the sprite
					// visible.
					UISprite foreground =totalHp.gameObject.transform.FindChild("Foreground").GetComponent<UISprite>();
					if (foreground != null)
						foreground.gameObject.SetActive(_value != 0.0f);
					totalHp.value = _value;
				}					
			}
		}
	}
	
	
	/// <summary>
	/// These are fields of a struct type, so the member assignments in OnInitEvent change the
	/// stored values in place. Through a property getter they would only change a temporary copy.
	/// </summary>
	private HeroBattleInfo ourArmy = new HeroBattleInfo();
	private HeroBattleInfo enemy = new HeroBattleInfo();
	
	protected List<GameObject> ourArmySkillList = new List<GameObject>();
	protected List<GameObject> enemySkillList = new List<GameObject>();
	
	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
		
		uiButton_Return = _win.GetComponent<UIButton>("UIButton_Return");
		UIEventListener.Get(uiButton_Return.gameObject).onClick = OnReturnClick;
		
		
		//我军
		ourArmy.name =_win.GetComponent<UILabel>("Our/UILabel_HeroName");
		ourArmy.icon =_win.GetComponent<UISprite>("Our/UISprite_HeroIcon");
		ourArmy.strValue =_win.GetComponent<UILabel>("Our/HeroInfo/UIGrid/UISprite_Power/UILabel_Value");
		ourArmy.agileValue =_win.GetComponent<UILabel>("Our/HeroInfo/UIGrid/UISprite_Agile/UILabel_Value");
		ourArmy.staminaValue =_win.GetComponent<UILabel>("Our/HeroInfo/UIGrid/UISprite_Stamina/UILabel_Value");
		ourArmy.intelligenceValue =_win.GetComponent<UILabel>("Our/HeroInfo/UIGrid/UISprite_Intelligence/UILabel_Value");
		ourArmy.totalHp =_win.GetComponent<UISlider>("Our/UISlider_TotalHp");
		ourArmy.uiGrid_Skill = _win.GetComponent<UIGrid>("Our/UIGrid_Skill");
		
		ourArmyTip =_win.GetComponent<UIPlaySound>("Our/Tip");
		
		//敌军
		
		enumyGameObject = _win.GetGameObject("Enemy/HeroInfo");
		enemy.name =_win.GetComponent<UILabel>("Enemy/UILabel_HeroName");
		enemy.icon =_win.GetComponent<UISprite>("Enemy/UISprite_HeroIcon");
		enemy.strValue =_win.GetComponent<UILabel>("Enemy/HeroInfo/UIGrid/UISprite_Power/UILabel_Value");
		enemy.agileValue =_win.GetComponent<UILabel>("Enemy/HeroInfo/UIGrid/UISprite_Agile/UILabel_Value");
		enemy.staminaValue =_win.GetComponent<UILabel>("Enemy/HeroInfo/UIGrid/UISprite_Stamina/UILabel_Value");
		enemy.intelligenceValue =_win.GetComponent<UILabel>("Enemy/HeroInfo/UIGrid/UISprite_Intelligence/UILabel_Value");
		enemy.totalHp =_win.GetComponent<UISlider>("Enemy/UISlider_TotalHp");
		enemy.uiGrid_Skill = _win.GetComponent<UIGrid>("Enemy/UIGrid_Skill");
		
		enemyTip =_win.GetComponent<UIPlaySound>("Enemy/Tip");
		
		UIEventListener.Get(ourArmyTip.gameObject).onPress = OnPressOurArmyTipClick;
		UIEventListener.Get(enemyTip.gameObject).onPress = OnPressEnemyTipClick;
		
		// After this, every refresh of the battle data repaints the window, even while it is
		// closed, because nothing here removes the delegate.
		BattleDataInfo.AddDelegate(new GameData.RefreshDelegate(RefreshBattleData));
	}
	
	public override void OnOpen(Window _win)
	{
		// The return button is visible only when the stage manager allows skipping. Its visibility
		// is set before the base open logic runs.
		uiButton_Return.gameObject.SetActive(StageManager.myStageManager.OpenSkip);
		
		base.OnOpen(_win);
	}
	
	public void RefreshBattleData(GameData _data)
	{
		ourArmy.SetHeroName = BattleDataInfo.ourArmy.HeroName;
		ourArmy.SetHeroSTR = BattleDataInfo.ourArmy.HeroSTR;
		ourArmy.SetHeroAgile = BattleDataInfo.ourArmy.HeroDEX;
		ourArmy.SetHeroStamina = BattleDataInfo.ourArmy.HeroSTA;
		ourArmy.SetHeroIntelligence = BattleDataInfo.ourArmy.HeroINT;
		ourArmy.SetHeroIcon = BattleDataInfo.ourArmy.HeroIcon;
		ourArmy.SetHeroTotalHp = BattleDataInfo.ourArmy.HeroTotalHp;
		// The returned list replaces the previous one. The grid's old children are only removed in
		// OnClose.
		ourArmySkillList = CreateUIManager.CreateBattleSkill(ourArmy.uiGrid_Skill, BattleDataInfo.ourArmy.SkillIDList);
		
		// Only the enemy stats panel is hidden when the enemy has no name. The enemy's name, icon,
		// HP bar and skills are still written.
		enumyGameObject.SetActive(BattleDataInfo.enemy.HeroName != string.Empty);
		enemy.SetHeroName = BattleDataInfo.enemy.HeroName;
		enemy.SetHeroSTR = BattleDataInfo.enemy.HeroSTR;
		enemy.SetHeroAgile = BattleDataInfo.enemy.HeroDEX;
		enemy.SetHeroStamina = BattleDataInfo.enemy.HeroSTA;
		enemy.SetHeroIntelligence = BattleDataInfo.enemy.HeroINT;
		enemy.SetHeroIcon = BattleDataInfo.enemy.HeroIcon;
		enemy.SetHeroTotalHp = BattleDataInfo.enemy.HeroTotalHp;
		enemySkillList = CreateUIManager.CreateBattleSkill(enemy.uiGrid_Skill, BattleDataInfo.enemy.SkillIDList);
	}
	
	
	
	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
		
		// Dropping the lists and destroying every UISprite child of both grids leaves the grids
		// empty, so icons from this battle do not pile up under the next battle's icons.
		ourArmySkillList.Clear();
		enemySkillList.Clear();
		CommonUtility.DestroyAllChildControls<UISprite>(ourArmy.uiGrid_Skill.gameObject);
		CommonUtility.DestroyAllChildControls<UISprite>(enemy.uiGrid_Skill.gameObject);

        // The battle is flagged as completed only after the window's own close handling has run.
        GameData.globalData.battleData.completionBattle = true;
	}
	
	protected void OnPressOurArmyTipClick(GameObject _obj, bool _isPress)
	{
		// With no skills there is nothing to list, so no tooltip opens on press and none closes on
		// release.
		if (BattleDataInfo.ourArmy.SkillIDList.Count==0)
			return;
		
		SuspendedTipsData sti = GameData.globalData.windowData.specialTipData;
		Vector3 pos = _obj.transform.position;
		// The tooltip is anchored 100 right of and 50 below the pressed tip. A tip at world (200,
		// 300) places it at (300, 250).
		sti.pos = new Vector3(pos.x+100f,pos.y-50f);
		sti.specialTipList.Clear();	
		// The list is rebuilt on both press and release. Skills with no table entry or an empty
		// icon name are left out.
		for(int i =0; i<BattleDataInfo.ourArmy.SkillIDList.Count; i++)
		{
			int skillid = BattleDataInfo.ourArmy.SkillIDList[i];
			item_skill itemskill = TableManager.GetSkill(skillid);
			if (itemskill!= null)
			{
				SuspendedTipsInfo info = new SuspendedTipsInfo();
				if (itemskill.IconName != string.Empty)
				{
					info.icon = itemskill.IconName;
					info.name = itemskill.Name;
					sti.specialTipList.Add(info);
				}
			}
		}
		
		// The press opens the tooltip and the release closes it, so it stays visible only while
		// the tip is held.
		if (_isPress)
		{
			Singleton<WindowManager>.Instance.OpenWindow("SpecialTextToolTip");
		}
		else
		{
			Singleton<WindowManager>.Instance.CloseWindow("SpecialTextToolTip");
		}
	}
	
	protected void OnPressEnemyTipClick(GameObject _obj, bool _isPress)
	{
		if (BattleDataInfo.enemy.SkillIDList.Count==0)
			return;
		
		SuspendedTipsData sti = GameData.globalData.windowData.specialTipData;
		Vector3 pos = _obj.transform.position;
		// The enemy tooltip uses the same +100 x and −50 y offset from the pressed tip.
		sti.pos = new Vector3(pos.x+100f,pos.y-50f);
		sti.specialTipList.Clear();
		for(int i =0; i<BattleDataInfo.enemy.SkillIDList.Count; i++)
		{
			int skillid = BattleDataInfo.enemy.SkillIDList[i];
			item_skill itemskill = TableManager.GetSkill(skillid);
			if (itemskill!= null)
			{
				SuspendedTipsInfo info = new SuspendedTipsInfo();
				if (itemskill.IconName != string.Empty)
				{
					info.icon = itemskill.IconName;
					info.name = itemskill.Name;
					sti.specialTipList.Add(info);
				}
			}
		}
		
		if (_isPress)
		{
			Singleton<WindowManager>.Instance.OpenWindow("SpecialTextToolTip");
		}
		else
		{
			Singleton<WindowManager>.Instance.CloseWindow("SpecialTextToolTip");
		}
	}
	
	protected void OnReturnClick(GameObject _obj)
	{
		// The battle ends at once through the battle singleton. Closing this window and flagging
		// completion follow only if that path closes it.
		Singleton<BattleFormal>.Instance.OnBattleEnded();
	}
}
