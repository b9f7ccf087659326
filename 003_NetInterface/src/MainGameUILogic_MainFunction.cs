/*
 * Builds and drives the main-game function bar. OnInitEvent registers six function buttons as
 * Functional entries, wires click handlers that open windows when TableManager reports their
 * condition open, and subscribes to main-game and hero data. Unlock state lives in static lists:
 * mainFunctionalList holds every entry, initFunctionList the set last laid out, and
 * unlockedFunctionList the current set, each kept ordered by id. When main-game data refreshes,
 * changed unlocks are laid out from x = -50 in steps of 100, with surviving buttons tweened to new
 * slots and new ones scaled in. A show/hide toggle slides the bar and a mask, and a death window
 * offers a link to one function picked by dungeon id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One button on the function bar; its id decides its slot after sorting, and the lowest unlocked
/// id takes the first slot at x = -50.
/// </summary>
public class Functional
{
	public int id;
	public string name;
	public MainFunctionType type;
	/// <summary>
	/// Condition checked through TableManager; the enum's zero value means the entry is always
	/// available.
	/// </summary>
	public FuncCondition_Dungeon dungeon;
	public UIButton button;
	/// <summary>
	/// initPos is the slot from the previous layout and unlockPos the slot in the new one;
	/// RefreshMainGameData tweens between them.
	/// </summary>
	public Vector3 initPos;
	public Vector3 unlockPos;
	/// <summary>
	/// Assigned in OnInitEvent only for skill, training and soldier, whose buttons have a Task
	/// child sprite.
	/// </summary>
	public UISprite tip;
}

public class MainGameUILogic_MainFunction : UILogic
{
	/// <summary>
	/// Hero level at which the task button appears; the same value 10 is also used as the UIToggle
	/// group number.
	/// </summary>
	public const int TASK_UNLOCKLEVEL = 10;
	/// <summary>
	/// Slot i sits at x = initPosX - i * posX, so slots are -50, -150, -250 and so on; posX is also
	/// the distance the mask drops when the bar is hidden.
	/// </summary>
	protected const float initPosX = -50f;
	protected const float posX = 100f;

	/// <summary>
	/// Static, so the lists are shared by every instance; OnInitEvent and SetMainFunctionUnlock
	/// append to them without clearing.
	/// </summary>
	public static List<Functional> mainFunctionalList = new List<Functional>();

	protected static UIButton task = null;
	protected UIButton setting = null;
	protected UISprite uISprite_DeathWindow;
	protected UILabel uILabel_DeathTip;
	protected UIImageButton uIImageButton_LinkFunc;
	protected UIImageButton uIClose;
	protected UILabel uILabel_LinkText;
	protected int nFuncID;
	/// <summary>
	/// Four rows of [tip text, link label] pairs, filled from message ids 10002 to 10009 in
	/// OnInitEvent.
	/// </summary>
	protected string[][]	DeathText = new string[4][];
	protected bool isPlayer = false;
	protected UIButton showOrHide = null;
	protected bool isShowOrHide = true;
	protected static UISprite showOrHideBackGround = null;
	protected Vector3 mainFunctionPos = Vector3.zero;
	protected static TweenPosition tweenMaskPos;
	protected static UISprite uISprite_Mask = null;
	protected static Vector3 tweenMaskInitPos = Vector3.zero;
	protected static Vector3 tweenMaskToPos = Vector3.zero;

	/// <summary>
	/// Target positions for ShowFunction, indexed like unlockedFunctionList; entries are appended
	/// by SetMainFunctionUnlock and FunctionUnlockState, and their x values are rewritten by the
	/// Vector3 Sorting overload.
	/// </summary>
	public static List<Vector3> initPosAnimationList = new List<Vector3>();
	public static List<Functional> initFunctionList = new List<Functional>();
	public static List<Functional> unlockedFunctionList = new List<Functional>();
	
	public override void OnInitEvent(Window _win) 
	{
		base.OnInitEvent(_win);

		// The mask's start position is cached before anything moves so ShowFunction can tween back
		// to it; the hidden target is posX (100) lower.
		uISprite_Mask = _win.GetComponent<UISprite>("Mask/UISprite_Mask");
		tweenMaskPos = uISprite_Mask.GetComponent<TweenPosition>();
		tweenMaskInitPos = uISprite_Mask.gameObject.transform.localPosition;
		tweenMaskToPos = new Vector3(tweenMaskInitPos.x, tweenMaskInitPos.y - posX, tweenMaskInitPos.z);
		
		// Entries are registered with descending ids 6 down to 1; sorting by id reverses this
		// order, so mining (id 1) takes the first slot.
		Functional skill = new Functional();
		skill.id = 6;
		skill.name = "Skill";
		skill.type = MainFunctionType.Skill;
		skill.dungeon = FuncCondition_Dungeon.Skill_Learn;
		skill.button = _win.GetComponent<UIButton>("MainFunction/1_Toggle_Ability");
		skill.tip = _win.GetComponent<UISprite>("MainFunction/1_Toggle_Ability/Task");
		UserInfo skill_Userinfo = CommonUtility.AddComponent<UserInfo>(skill.button.gameObject);
		skill_Userinfo.typeName = "Skill";
		UIEventListener.Get(skill.button.gameObject).onClick = OnToSkillWindowClick;
		mainFunctionalList.Add(skill);
		
		Functional alchemy = new Functional();
		alchemy.id = 5;
		alchemy.name = "Alchemy";
		alchemy.type = MainFunctionType.Alchemy;
		alchemy.dungeon = FuncCondition_Dungeon.Alchemy1;
		alchemy.button = _win.GetComponent<UIButton>("MainFunction/2_Toggle_Alchemy");
		UserInfo alchemy_Userinfo = CommonUtility.AddComponent<UserInfo>(alchemy.button.gameObject);
		alchemy_Userinfo.typeName = "Alchemy";
		UIEventListener.Get(alchemy.button.gameObject).onClick = OnToAlchemyWindowClick;
		mainFunctionalList.Add(alchemy);
		
		Functional training = new Functional();
		training.id = 4;
		training.name = "Training";
		training.type = MainFunctionType.Training;
		training.dungeon = FuncCondition_Dungeon.Technology;
		training.button = _win.GetComponent<UIButton>("MainFunction/3_Toggle_Trainin");
		training.tip = _win.GetComponent<UISprite>("MainFunction/3_Toggle_Trainin/Task");
		UserInfo training_Userinfo = CommonUtility.AddComponent<UserInfo>(training.button.gameObject);
		training_Userinfo.typeName = "Training";
		UIEventListener.Get(training.button.gameObject).onClick = OnToTrainingWindowClick;
		mainFunctionalList.Add(training);
		
		Functional soldier = new Functional();
		soldier.id = 3;
		soldier.name = "Soldier";
		soldier.type = MainFunctionType.Solider;
		soldier.dungeon = FuncCondition_Dungeon.None;
		soldier.button = _win.GetComponent<UIButton>("MainFunction/4_Toggle_Soldier");
		soldier.tip = _win.GetComponent<UISprite>("MainFunction/4_Toggle_Soldier/Task");
		UserInfo soldier_Userinfo = CommonUtility.AddComponent<UserInfo>(soldier.button.gameObject);
		soldier_Userinfo.typeName = "Soldier";
		UIEventListener.Get(soldier.button.gameObject).onClick = OnToSoldierClick;
		mainFunctionalList.Add(soldier);
		
		Functional backpack = new Functional();
		backpack.id = 2;
		backpack.name = "Backpack";
		backpack.type = MainFunctionType.Backpack;
		backpack.dungeon = FuncCondition_Dungeon.None;
		backpack.button = _win.GetComponent<UIButton>("MainFunction/5_Toggle_Backpack");
		UserInfo backpack_Userinfo = CommonUtility.AddComponent<UserInfo>(backpack.button.gameObject);
		backpack_Userinfo.typeName = "Backpack";
		UIEventListener.Get(backpack.button.gameObject).onClick = OnToBackPackClick;
		mainFunctionalList.Add(backpack);
		
		Functional mining = new Functional();
		mining.id = 1;
		mining.name = "Mining";
		mining.type = MainFunctionType.Treasure;
		mining.dungeon = FuncCondition_Dungeon.Diming;
		mining.button = _win.GetComponent<UIButton>("MainFunction/6_Toggle_Treasure");
		UserInfo mining_Userinfo = CommonUtility.AddComponent<UserInfo>(mining.button.gameObject);
		mining_Userinfo.typeName = "Mining";
		UIEventListener.Get(mining.button.gameObject).onClick = OnToMiningWindowClick;
		mainFunctionalList.Add(mining);
		
		task = _win.GetComponent<UIButton>("OtherFunction/1_Toggle_Task");
		UserInfo task_Userinfo = CommonUtility.AddComponent<UserInfo>(task.gameObject);
		task_Userinfo.typeName = "Task";
		// The completion badge starts hidden; OnUpdateEvent sets its state every frame.
		GameObject tipsObj = task.transform.FindChild("Tips").gameObject;
		tipsObj.SetActive(false);
		
		setting = _win.GetComponent<UIButton>("OtherFunction/2_Toggle_SystemSetting");
		UserInfo set_Userinfo = CommonUtility.AddComponent<UserInfo>(setting.gameObject);
		set_Userinfo.typeName = "System";

		showOrHide = _win.GetComponent<UIButton>("OtherFunction/3_ShowOrHide");
		showOrHideBackGround = _win.GetComponent<UISprite>("OtherFunction/3_ShowOrHide/Background");

		uISprite_DeathWindow = _win.GetComponent<UISprite>("DeathWindow");
		uILabel_DeathTip = _win.GetComponent<UILabel>("DeathWindow/ToolTip/Label");
		uIImageButton_LinkFunc = _win.GetComponent<UIImageButton>("DeathWindow/LinkButton");
		uILabel_LinkText = _win.GetComponent<UILabel>("DeathWindow/LinkButton/Label");
		uIClose = _win.GetComponent<UIImageButton>("DeathWindow/Close");

		UIEventListener.Get(setting.gameObject).onClick = OnToSystemClick;
		UIEventListener.Get(task.gameObject).onClick = OnToTaskClick;
		UIEventListener.Get(showOrHide.gameObject).onClick = OnShowOrHideClick;
		UIEventListener.Get(uIClose.gameObject).onClick = OnCloseDeathWindow;
	
		// Must run after all six entries are registered, since it reads mainFunctionalList to seed
		// the unlock lists.
		SetMainFunctionUnlock();
		foreach (GameObject _gameObject in subInterfaceList)
		{
			_gameObject.gameObject.SetActive(false);
		}
		setting.gameObject.SetActive(false);

		// From here on, data changes are pushed into RefreshMainGameData and RefreshHeroInfoData.
		GameData.globalData.windowData.mainGameData.AddDelegate(RefreshMainGameData);
		GameData.globalData.playerData.heroInfoData.AddDelegate(RefreshHeroInfoData);

		// Row r, column c gets message id 10002 + 2r + c. For example, row 1 gets 10004 for the
		// tip and 10005 for the link. IsShowDeathWindow shows column 0 in the tip label and column
		// 1 in the link label.
		int _nBaseID = 10002;
		for (int RowIndex = 0; RowIndex < 4;RowIndex++ )
		{
			DeathText[RowIndex]		= new string[2];
			for (int ColumnIndex=0; ColumnIndex < 2; ColumnIndex++)
			{
				DeathText[RowIndex][ColumnIndex] = MessageUtility.ModifyMessage(_nBaseID, null);
				_nBaseID++;
			}
		}
	}
	private List<GameObject> subInterfaceList = new List<GameObject>();

	public override void OnOpen(Window _win) 
	{
		base.OnOpen(_win);
		// Shows or hides the death window according to StageManager each time the window opens.
		IsShowDeathWindow(StageManager.myStageManager.IsShowDeathWin);
	}

	public void RefreshHeroInfoData(GameData _data)
	{
		HeroInfoData data = _data as HeroInfoData;
		// The task button shows from level 10 on: level 9 hides it, level 10 shows it.
		task.gameObject.SetActive(data.CurHeroInfo.lv >= TASK_UNLOCKLEVEL);
	}

	public void RefreshMainGameData(GameData _data)
	{
		MainGameData data = _data as MainGameData;
		// Handing over this callback lets data code switch function tip badges through
		// OnFunctionTipEvent.
		data.functionTipEvent = OnFunctionTipEvent;

		SetMainFunctionState(data.mainFunctionType);

		// FunctionUnlockState detects the change and also snaps unlocked buttons to their new x.
		// The layout work below runs only when an entry was added or removed.
		if(FunctionUnlockState())
		{
			Sorting(initPosAnimationList);
			Sorting(initFunctionList);
			Sorting(unlockedFunctionList);
			
			// Computes initPos from initFunctionList and unlockPos from unlockedFunctionList, both
			// by index, before the tweens below read them.
			SetMainFunctionPos();
			
			// A changed count means the set grew or shrank. Every button is hidden first, and only
			// unlocked ones are reactivated below.
			if (unlockedFunctionList.Count != initFunctionList.Count)
			{
				foreach (Functional functional in mainFunctionalList)
				{
					functional.button.gameObject.SetActive(false);
				}

				// Newly unlocked entries are those missing from the previous layout list, compared
				// by reference.
				List<Functional> newUnLockFuntional = new List<Functional>();
				for (int index = 0; index < unlockedFunctionList.Count; index++)
				{
					if (!initFunctionList.Contains(unlockedFunctionList[index]))
					{
						newUnLockFuntional.Add(unlockedFunctionList[index]);
					}
				}

				// Entries already laid out slide from their old slot to the new one, matched by
				// name. For example, when mining (id 1) unlocks beside backpack (id 2), backpack
				// moves from -50 to -150.
				foreach (Functional newFunctionalunLock in unlockedFunctionList)
				{
					foreach (Functional initfunctional in initFunctionList)
					{
						if (newFunctionalunLock.name == initfunctional.name)
						{
							TweenPosition tweenPos = initfunctional.button.gameObject.GetComponent<TweenPosition>();
							tweenPos.from = initfunctional.initPos;
							tweenPos.to = newFunctionalunLock.unlockPos;
							tweenPos.duration = 0.3f;
							TweenUtil.PlayerTweenPos(tweenPos);
							initfunctional.button.gameObject.SetActive(true);
							break;
						}
					}
				}

				// New entries start at zero scale and grow to full size over 0.5 s, at the x that
				// FunctionUnlockState gave them.
				for (int index = 0; index < newUnLockFuntional.Count; index++)
				{
					newUnLockFuntional[index].button.gameObject.transform.localScale = Vector3.zero;
					newUnLockFuntional[index].button.gameObject.SetActive(true);
					TweenScale tweenScale = newUnLockFuntional[index].button.gameObject.GetComponent<TweenScale>();
					tweenScale.from = new Vector3(0f, 0f, 0f);
					tweenScale.to = new Vector3(1f, 1f, 1f);
					tweenScale.duration = 0.5f;
					TweenUtil.PlayerTweenScale(tweenScale);
				}

				// The current set becomes the baseline for the next comparison.
				initFunctionList.Clear();
				initFunctionList.AddRange(unlockedFunctionList);
			}
			else
			{
				// With an unchanged count no animation runs, and buttons stay where
				// FunctionUnlockState placed them.
				foreach (Functional functional in mainFunctionalList)
				{
					for (int index = 0; index < unlockedFunctionList.Count; index++)
					{
						if (unlockedFunctionList[index] == functional)
						{
							functional.button.transform.localPosition = unlockedFunctionList[index].button.transform.localPosition;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Shows or hides the tip sprite of each entry whose type matches.
	/// </summary>
	public void OnFunctionTipEvent(MainFunctionType _type, bool _show)
	{
		foreach (Functional functional in mainFunctionalList)
		{
			if (functional.type == _type)
			{
				functional.tip.gameObject.SetActive(_show);
			}
		}
	}

	/// <summary>
	/// Both lists must already be sorted, since slot index follows id order. For example, a third
	/// entry gets x = -50 - 2 * 100 = -250. Only x changes; y and z come from the button's current
	/// position.
	/// </summary>
	static void SetMainFunctionPos()
	{
		for (int index = 0; index < unlockedFunctionList.Count; index++)
		{
			Vector3 nextPos = unlockedFunctionList[index].button.transform.localPosition;
			nextPos.x = initPosX - index * posX;
			unlockedFunctionList[index].unlockPos = nextPos;
		}
		
		for (int index = 0; index < initFunctionList.Count; index++)
		{
			Vector3 nextPos = initFunctionList[index].button.transform.localPosition;
			nextPos.x = initPosX - index * posX;
			initFunctionList[index].initPos = nextPos;
		}
	}
	
	public override void OnUpdateEvent(Window _win)
	{
		base.OnUpdateEvent(_win);

		// The badge and the task button's tween run only while a task can be completed and the
		// completion tooltip window is closed; this is rechecked every frame.
		bool complete = Singleton<TaskManager>.Instance.HasCanCompletedTask() && !Singleton<WindowManager>.Instance.IsActiveWindow("QuestCompletedToolTipBox");

		CompletedTaskToNotifyData notifyData = GameData.globalData.playerData.taskData.notifyTaskData;
		GameObject tagsObj = task.transform.FindChild("Tips").gameObject;
		tagsObj.SetActive(complete);

		TweenPosition tween =  task.GetComponent<TweenPosition>();
		tween.enabled = complete;
	}
	
	public override void OnClose(Window _win) 
	{
		base.OnClose(_win);
	}

	protected void OnShowOrHideClick(GameObject _obj)
	{
		isShowOrHide = !isShowOrHide;
		ShowFunction(isShowOrHide);
	}

	/// <summary>
	/// Shown, each unlocked button goes to its slot in initPosAnimationList and the mask returns to
	/// its cached start. Hidden, each button goes to x = 50 and the mask drops 100. Buttons are
	/// activated first so the tween is visible, and OnTweenShowAndHideFinished deactivates the
	/// hidden ones afterwards.
	/// </summary>
	public static void ShowFunction(bool _show)
	{
		// The background sprite shows the state: Normal when hidden, Active when shown.
		if (!_show)
		{
			showOrHideBackGround.spriteName = "Icon_Open_Normal";
		}
		else
		{
			showOrHideBackGround.spriteName = "Icon_Open_Active";
		}
		
		foreach (Functional functional in mainFunctionalList)
		{
			// index is the entry's slot in unlockedFunctionList, which also selects its target in
			// initPosAnimationList.
			for (int index = 0; index < unlockedFunctionList.Count; index++)
			{
				if (unlockedFunctionList[index].name == functional.name)
				{
					functional.button.gameObject.SetActive(true);

					TweenPosition tween = functional.button.gameObject.GetComponent<TweenPosition>();
					// Registered on each call so the visibility check runs when this button's
					// tween ends.
					EventDelegate.Add(tween.onFinished, OnTweenShowAndHideFinished);
					Vector3 pos = uISprite_Mask.gameObject.transform.localPosition;
					pos.y = 0f;
					
					if (_show)
					{
						tween.from = functional.button.gameObject.transform.localPosition;
						tween.to = initPosAnimationList[index];
						tweenMaskPos.from = uISprite_Mask.gameObject.transform.localPosition;
						tweenMaskPos.to = tweenMaskInitPos;
					}
					else
					{
						tween.from = unlockedFunctionList[index].button.gameObject.transform.localPosition;
						tween.to = new Vector3(50f, 0f, 0f);
						tweenMaskPos.from = uISprite_Mask.gameObject.transform.localPosition;
						tweenMaskPos.to = tweenMaskToPos;
					}
					
					tween.duration = 0.3f;
					TweenUtil.PlayerTweenPos(tween);
					TweenUtil.PlayerTweenPos(tweenMaskPos);
				}
			}
		}	
	}

	/// <summary>
	/// Any unlocked button whose x is 50 or more counts as hidden and is deactivated; laid-out
	/// slots are all negative, so shown buttons stay active.
	/// </summary>
	protected static void OnTweenShowAndHideFinished()
	{
		foreach (Functional functional in mainFunctionalList)
		{
			if (unlockedFunctionList.Contains(functional))
			{
				functional.button.gameObject.SetActive(functional.button.transform.localPosition.x < 50f);
			}
		}	
	}
	
	/// <summary>
	/// When shown, the death window picks a row of DeathText and closes the FBEntrance window.
	/// </summary>
	protected void IsShowDeathWindow(bool IsShow)
	{
		uISprite_DeathWindow.gameObject.SetActive(IsShow);

		if(IsShow)
		{
			int nFBID	= GameData.globalData.windowData.mainGameData.curFBID;
			// Unity's integer Random.Range excludes its max. So ids up to 1004 and up to 1011 both
			// give row 0, ids up to 1018 give 0 or 1, and higher ids give 0 to 2. The row picks
			// the texts and what ClickDeathLink opens.
			if (nFBID <= 1004)
			{
				nFuncID		= UnityEngine.Random.Range(0,0);
			}
			else if (nFBID <= 1011)
			{
				nFuncID		= UnityEngine.Random.Range(0,1);
			}
			else if (nFBID <= 1018)
			{
				nFuncID		= UnityEngine.Random.Range(0,2);
			}
			else
			{
				nFuncID		= UnityEngine.Random.Range(0,3);
			}
			uILabel_DeathTip.text	= DeathText[nFuncID][0];
			uILabel_LinkText.text	= DeathText[nFuncID][1];

			// Assigning onClick replaces any earlier handler, so repeated shows do not stack
			// handlers.
			UIEventListener.Get(uIImageButton_LinkFunc.gameObject).onClick = ClickDeathLink;
			windowManager.CloseWindow("FBEntrance");
		}
	}

	protected void ClickDeathLink(GameObject _obj)
	{
		uISprite_DeathWindow.gameObject.SetActive(false);
		// Rows map to targets in this order: 0 soldier, 1 skill, 2 alchemy, 3 training. The death
		// window is hidden before navigating.
		switch (nFuncID)
		{
		case 0:
			OnToSoldierClick(_obj);
			break;
		case 1:
			OnToSkillWindowClick(_obj);
			break;
		case 2:
			OnToAlchemyWindowClick(_obj);
			break;
		case 3:
			OnToTrainingWindowClick(_obj);
			break;
		default:
			break;
		}
	}
    protected void OnCloseDeathWindow(GameObject _obj)
    {
		uISprite_DeathWindow.gameObject.SetActive(false);
    }

	/// <summary>
	/// The gated handlers follow one pattern. They open the window when TableManager reports the
	/// condition open, and otherwise clear that button's toggle through SetMainFunctionState.
	/// </summary>
	protected void OnToGuildWindowClick(GameObject _obj)
	{
		if (TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Guild))
		{
			Singleton<WindowManager>.Instance.SwitchOpen("Guild");
		}
		else
		{
			SetMainFunctionState(MainFunctionType.Guild);
		}
	}

	protected void OnToMiningWindowClick(GameObject _obj)
	{
		if (TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Diming))
		{
        	Singleton<WindowManager>.Instance.SwitchOpen("Mining");
		}
		else
		{
			SetMainFunctionState(MainFunctionType.Treasure);
		}
	}

	protected void OnToSkillWindowClick(GameObject _obj)
	{
		if (TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Skill_Learn))
		{
			Singleton<WindowManager>.Instance.SwitchOpen("Skill");
		}
		else
		{
			SetMainFunctionState(MainFunctionType.Skill);
		}
	}

	protected void OnToAlchemyWindowClick(GameObject _obj)
	{
		if (TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Alchemy1))
		{
        	Singleton<WindowManager>.Instance.SwitchOpen("Alchemy");
		}
		else
		{
			SetMainFunctionState(MainFunctionType.Alchemy);
		}
	}

	protected void OnToTrainingWindowClick(GameObject _obj)
	{
		if (TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Technology))
		{
        	Singleton<WindowManager>.Instance.SwitchOpen("Training");
		}
		else
		{
			SetMainFunctionState(MainFunctionType.Training);
		}
	}

	/// <summary>
	/// Soldier, backpack, system and task open with no condition check.
	/// </summary>
	protected void OnToSoldierClick(GameObject _obj)
	{
		Singleton<WindowManager>.Instance.SwitchOpen("Soldier");
	}

	protected void OnToBackPackClick(GameObject _obj)
	{
		Singleton<WindowManager>.Instance.SwitchOpen("Backpack");
	}

	protected void OnToSystemClick(GameObject _obj)
	{
		Singleton<WindowManager>.Instance.SwitchOpen("System");
	}

	protected void OnToTaskClick(GameObject _obj)
	{
		Singleton<WindowManager>.Instance.SwitchOpen("TaskNew");
	}

	/// <summary>
	/// Fills initFunctionList and unlockedFunctionList with the same open entries and sorts both by
	/// id. It then records each button's position and rewrites those x values to slots -50, -150
	/// and so on.
	/// </summary>
	public void SetMainFunctionUnlock()
	{
		foreach (Functional functional in mainFunctionalList)
		{
			functional.button.gameObject.SetActive(false);
			if (functional.dungeon == 0 || TableManager.IsDungeonEventOpen(functional.dungeon))
			{
				functional.button.gameObject.SetActive(true);
				initFunctionList.Add(functional);
				unlockedFunctionList.Add(functional);
			}
		}

		initFunctionList = Sorting(initFunctionList);
		unlockedFunctionList = Sorting(unlockedFunctionList);
		
		foreach (Functional unlockfunction in unlockedFunctionList)
		{
			initPosAnimationList.Add(unlockfunction.button.gameObject.transform.localPosition);
		}

		Sorting(initPosAnimationList);
	}

	/// <summary>
	/// Only toggles that are currently on are changed. group is set to 0 around the assignment so
	/// the value is written outside the radio group, then restored to group 10. The task toggle is
	/// always switched off.
	/// </summary>
	public static void SetAllMainFunctionState(bool _isShow)
	{
		for (int index = 0; index < mainFunctionalList.Count; index++)
		{
			Functional main = mainFunctionalList[index];
			UIToggle toggle = main.button.gameObject.GetComponent<UIToggle>();
			if (!toggle.value)
			{
				continue;
			}
			if (toggle != null)
			{
				toggle.group = 0;
				toggle.value = _isShow;
				toggle.group = TASK_UNLOCKLEVEL;
			}
		}
		
		UIToggle taskToggle = task.gameObject.GetComponent<UIToggle>();
		if (taskToggle != null)
		{
			taskToggle.group = 0;
			taskToggle.value = false;
			taskToggle.group = TASK_UNLOCKLEVEL;
		}
	}

	/// <summary>
	/// Once the entry of the given type is found with its toggle on, that toggle is switched off.
	/// If that toggle is already off, the method returns at once and skips the Task branch. Types
	/// with no entry, such as Task, change nothing in the loop and fall through to the task check.
	/// </summary>
	public static void SetMainFunctionState(MainFunctionType _mainFunctionType)
	{
		UIToggle toggle = null;
		for (int index = 0; index < mainFunctionalList.Count; index++)
		{
			if (mainFunctionalList[index].type == _mainFunctionType)
			{
				Functional nextFunctional = mainFunctionalList[index];
				toggle = nextFunctional.button.gameObject.GetComponent<UIToggle>();
				if (!toggle.value)
				{
					return;
				}
			}
			if (toggle != null)
			{
				toggle.group = 0;
				toggle.value = false;
				toggle.group = TASK_UNLOCKLEVEL;
			}
		}
		
		if (_mainFunctionType == MainFunctionType.Task)
		{
			toggle = task.gameObject.GetComponent<UIToggle>();
			if (toggle != null)
			{
				toggle.group = 0;
				toggle.value = false;
				toggle.group = TASK_UNLOCKLEVEL;
			}
		}
	}
	
	/// <summary>
	/// Syncs unlockedFunctionList with TableManager, adding newly open entries and removing closed
	/// ones, and returns whether anything changed. It moves every unlocked button to x = -50 -
	/// index * 100 in id order, and appends those positions to initPosAnimationList on every call.
	/// </summary>
	bool FunctionUnlockState()
	{
		bool isChanged = false;
		foreach (Functional functional in mainFunctionalList)
		{
			//如果设置是开启或者其他
			if(functional.dungeon == 0 || TableManager.IsDungeonEventOpen(functional.dungeon))
			{
				//如果mainFunctionList中不存在这个功能按钮
				if (!unlockedFunctionList.Contains(functional))
				{
					isChanged = true;
					unlockedFunctionList.Add(functional);
				}
			}
			else//不开启
			{
				//如果存在这个按钮就把这个按钮先关闭存储起来
				if (unlockedFunctionList.Contains(functional))
				{
					isChanged = true;
					unlockedFunctionList.Remove(functional);
				}
			}
		}
		
		//排序
		Sorting(unlockedFunctionList);
		
		for (int index = 0; index < unlockedFunctionList.Count; index++)
		{
			Vector3 nextPos = unlockedFunctionList[index].button.transform.localPosition;
			nextPos.x = initPosX - index * posX;
			unlockedFunctionList[index].button.transform.localPosition = nextPos;		
		}
		
		foreach (Functional unlockfunction in unlockedFunctionList)
		{
			initPosAnimationList.Add(unlockfunction.button.gameObject.transform.localPosition);
		}
		return isChanged;
	}
	
	/// <summary>
	/// Returns 1 when x has the larger id and -1 otherwise, equal ids included.
	/// </summary>
	public static int CompareByAge(Functional x, Functional y)
	{
		if (x.id > y.id)
		{
			return  1;
		}
		return -1;
	}
	
	//默认排序
	public List<Functional> Sorting(List<Functional> _scoreList)
	{
		// Exchange sort, ascending by id, done in place. The returned list is the same object, so
		// callers may ignore the return value. For example, ids [6, 5, 4] end as [4, 5, 6].
		for (int index = 0; index < _scoreList.Count; index++)
		{
			for (int nextIndex1 = index + 1; nextIndex1 < _scoreList.Count; nextIndex1++)
			{
				if (_scoreList[index].id > _scoreList[nextIndex1].id)
				{
					Functional temp = _scoreList[index];
					_scoreList[index] = _scoreList[nextIndex1];
					_scoreList[nextIndex1] = temp;
				}
			}
		}
		return _scoreList;
	}
	
	/// <summary>
	/// Reorders nothing: each x is overwritten by its index while y and z are kept. For example,
	/// three positions get x = -50, -150 and -250.
	/// </summary>
	public List<Vector3> Sorting(List<Vector3> _scoreList)
	{
		for (int index = 0; index < _scoreList.Count; index++)
		{
			Vector3 pos = _scoreList[index];
			pos.x = initPosX - index * posX;
			_scoreList[index] = pos;
			
		}
		return _scoreList;
	}
}
