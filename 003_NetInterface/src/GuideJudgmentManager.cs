/*
 * Decides when tutorial chapters start and when the current step may show its UI, by reading
 * player, inventory, task, window and scene state from GameData and the managers. Each
 * Open...Guide method checks that its chapter is not finished, usually also that no guide is
 * running, and then asks GuideManager.OpenGuide for a step chosen from that state. The
 * Start...GuideStep methods choose the step at which OpenFirstGuide resumes an unfinished chapter.
 * NextStepIsTriggered routes the current step by its parentID to a matching Open...NextStep check,
 * and GuideManager polls it before showing the step. Finish state is read only from guideInfoDict,
 * which is keyed by chapter (parent) ID.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static helpers only; it keeps no state and works through GameData and GuideManager.
/// </summary>
public class GuideJudgmentManager
{
	#region guide IDs

	/// <summary>
	/// These IDs serve as guideInfoDict keys, which are a step's parentID. For several chapters the
	/// same ID is also the row ID passed to OpenGuide.
	/// </summary>
	public const int GUIDE_ID_1 = 1;
	public const int GUIDE_ID_Soldier = 5;
	public const int GUIDE_ID_31 = 69;
	public const int GUIDE_ID_Task = 14;
	public const int GUIDE_ID_ItemSynthesis = 22;
	public const int GUIDE_ID_51 = 48;

	public const int GUIDE_ITEM_1 = 17;
	/// <summary>
	/// Backpack table ID. Holding more than 2 of it sends the synthesis chapter to step 26.
	/// </summary>
	public const int ITEM_ID = 11001;
	/// <summary>
	/// StartItemGuidStep reads this stack: a count of 4 or more gives step 56, and 2 or 3 gives
	/// 156.
	/// </summary>
	public const int ITEM_ID_1 = 11029;
	public const int GUIDE_ID_6 = 31;
	public const int GUIDE_ID_7 = 100;
	public const int GUIDE_ID_8 = 104;
	public const int GUIDE_ID_9 = 111;
	public const int GUIDE_ID_10 = 114;

	#endregion


	/// <summary>
	/// A chapter with no entry counts as not finished, so a chapter that was never opened reads
	/// false.
	/// </summary>
	public static bool IsGuideFinish(int _guideID)
	{
		if (GameData.globalData.guideData.guideInfoDict.ContainsKey(_guideID))
		{
			return GameData.globalData.guideData.guideInfoDict[_guideID].guideTye == GuideTye.Finish;
		}
		return false;
	}

	/** 判断 下一步骤 是否从播放引导动画 */
	public static bool NextStepIsTriggered(Guide _curGuide)
	{
		// A trigerValue of 0 means the step has no condition and shows at once.
		if (_curGuide.trigerValue == 0)
		{
			return true;
		}
		// Stays false for any chapter not listed below, so such a step with a nonzero trigerValue
		// never passes.
		bool _isOpen = false;
		// 1 and 5 equal GUIDE_ID_1 and GUIDE_ID_Soldier.
		if (_curGuide.parentID == 1)
		{
			_isOpen = OpenFistLoginNextStepGuide(_curGuide);
		}
		else if (_curGuide.parentID == 5)
		{
			_isOpen = OpenRecruitSoldierNextStepGuide(_curGuide);
		}
		else if (_curGuide.parentID == GUIDE_ID_Task)
		{
			_isOpen = OpenAcceptTaskNextStepGuide(_curGuide);
		}
		else if (_curGuide.parentID == GUIDE_ID_ItemSynthesis || _curGuide.parentID == GUIDE_ID_51)
		{
			_isOpen = OpenItemNextStepGuide(_curGuide);
		}
		else if (_curGuide.parentID == GUIDE_ID_6)
		{
			_isOpen = OpenSkillUpdateNextGuide(_curGuide);
		}
		else if (_curGuide.parentID == 75)
		{
			// Chapters 75, 77 and 79 show only during a fight and never while the level-up tooltip
			// is open. Chapter 79 also waits for AddNewSoldier to close.
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				_isOpen = false;
			}
			else if (GameData.globalData.windowData.mainGameData.isFight)
			{
				_isOpen = true;
			}
		}
		else if (_curGuide.parentID == 77)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				_isOpen = false;
			}
			else if (GameData.globalData.windowData.mainGameData.isFight)
			{
				_isOpen = true;
			}
		}
		else if (_curGuide.parentID == 79)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox") || Singleton<WindowManager>.Instance.IsActiveWindow("AddNewSoldier"))
			{
				_isOpen = false;
			}
			else if (GameData.globalData.windowData.mainGameData.isFight)
			{
				_isOpen = true;
			}
		}
		else if (_curGuide.parentID == 81 && _curGuide.id == 84)
		{
			// Step 84 of chapter 81 passes as soon as the backpack holds any of these three table
			// IDs. OpenFirstGuide uses the same three IDs to resume at step 87.
			foreach (InventoryInfo _info in GameData.globalData.playerData.inventoryData.backpackDict.Values)
			{
				if (_info.tableID == 10036 || _info.tableID == 10236 || _info.tableID == 10436)
				{
					return true;
				}
			}
		}
		return _isOpen;
	}


	/** 开启第一教学 优先开启 */
	public static void OpenFirstGuide()
	{
		// An empty dictionary means no chapter was ever opened, so the first-login chapter starts
		// through its trigger type.
		if (GameData.globalData.guideData.guideInfoDict.Count == 0)
		{
			if (!IsGuideFinish(GUIDE_ID_1))
			{
				GuideManager.OpenGuide(TrigerType.FirstLogin, 0);
			}
		}
		else
		{
			// Otherwise each chapter still Unfinished is resumed. The default is its table
			// startID, and the chapters listed below pick a step from current state.
			foreach (GuideInfo _guide in GameData.globalData.guideData.guideInfoDict.Values)
			{
				if (_guide.guideTye == GuideTye.Unfinished)
				{
					// The chapter ID is looked up as a guide row ID to read its default startID.
					Guide _tempGuide = GuideManager.GetGuide(_guide.guideID);
					int tempId = _tempGuide.startID;
					if (_guide.guideID == GUIDE_ID_Soldier)
					{
						tempId = StartRecruitSoldierGuideStep();
					}
					else if (_guide.guideID == GUIDE_ID_Task)
					{
						tempId = StartAcceptTaskGuideStep();
					}
					else if (_guide.guideID == GUIDE_ID_ItemSynthesis)
					{
						tempId = StartItemSynthesisGuideStep();
					}
					else if (_guide.guideID == GUIDE_ID_51)
					{
						tempId = StartItemGuidStep();
					}
					else if (_guide.guideID == GUIDE_ID_6)
					{
						tempId = StartSkillUpdateGuideStep();
					}
					else if (_guide.guideID == GUIDE_ID_31)
					{
						// This chapter opens step 70 or 170 directly. tempId keeps startID, which
						// is then also passed to AddGuide below.
						if (GameData.globalData.playerData.soliderGameData.isHaveRecruitSoldier)
						{
							GuideManager.OpenGuide(70);
						}
						else
						{
							GuideManager.OpenGuide(170);
						}
					}
					else if (_guide.guideID == 81)
					{
						// Step 87 applies when any listed item is in the backpack; otherwise
						// startID stays.
						foreach (InventoryInfo _info in GameData.globalData.playerData.inventoryData.backpackDict.Values)
						{
							if (_info.tableID == 10036 || _info.tableID == 10236 || _info.tableID == 10436)
							{
								tempId = 87;
							}
						}
					}
					// A step of 0 means nothing is left to show, so the chapter is marked Finish
					// in memory only.
					if (tempId != 0)
					{
						GuideManager.AddGuide(tempId);
					}
					else
					{
						_guide.guideTye = GuideTye.Finish;
					}
				}
			}
		}
	}

	/** 打开 第一次登陆 触发 下个任主要任务引导章节 */
	public static bool OpenFistLoginNextStepGuide(Guide _curGuide)
	{
		// The null check must come first because GetWindow is called again for Ative. The step
		// waits for a won battle in dungeon 1001 with BattleSettlement shown.
		if (_curGuide.trigerValue == 1001
			&& GameData.globalData.windowData.mainGameData.curFBID == 1001
			&& Singleton<WindowManager>.Instance.GetWindow("BattleSettlement") != null
			&& Singleton<WindowManager>.Instance.GetWindow("BattleSettlement").Ative
			&& GameData.globalData.battleData.BattleResults == BattleResultsType.WIN)
		{
			return true;
		}
		return false;
	}

	#region Recruit

	/** 开启招兵引导 */
	public static void OpenRecruitSoldierGuide()
	{
		// The recruit chapter is offered only at curMainID 1001. Once it is finished, chapter
		// GUIDE_ID_31 is offered at 1007.
		if (!IsGuideFinish(GUIDE_ID_Soldier))
		{
			if (GameData.globalData.windowData.mainGameData.curMainID != 1001)
			{
				return;
			}
			// If AddNewSoldier is already open, the chapter starts by its trigger type; otherwise
			// it starts at step 6.
			if (Singleton<WindowManager>.Instance.IsActiveWindow("AddNewSoldier"))
			{
				GuideManager.OpenGuide(TrigerType.RecruitSoldier, 0);
			}
			else
			{
				GuideManager.OpenGuide(6);
			}
		}
		else if (!IsGuideFinish(GUIDE_ID_31))
		{
			if (GameData.globalData.windowData.mainGameData.curMainID != 1007)
			{
				return;
			}
			if (Singleton<WindowManager>.Instance.IsActiveWindow("AddNewSoldier"))
			{
				GuideManager.OpenGuide(GUIDE_ID_31);
			}
			else
			{
				// Step 70 if a soldier was already recruited, else step 170.
				if (GameData.globalData.playerData.soliderGameData.isHaveRecruitSoldier)
				{
					GuideManager.OpenGuide(70);
				}
				else
				{
					GuideManager.OpenGuide(170);
				}
			}
		}
	}

	/** 开启布置招兵引导步骤 */
	protected static int StartRecruitSoldierGuideStep()
	{
		if (GameData.globalData.playerData.soliderGameData.isHaveRecruitSoldier)
		{
			return (6);
		}
		return (11);
	}

	/** 打开 招兵引导下一步 */
	protected static bool OpenRecruitSoldierNextStepGuide(Guide _curGuide)
	{
		// Only step 9 has a condition: it shows once the soldiersRecruiting panel is no longer
		// opening.
		if (_curGuide.id == 9)
		{
			if (!SoldierUIWindow.subSoldierUIWindow.soldiersRecruiting.IsOpening())
			{
				return true;
			}
		}
		return false;
	}
	#endregion

	#region accept Task

	/** 开启接任务引导 */
	public static void OpenAcceptTaskGuide()
	{
		// Runs only in the main scene with no active guide, and only from curMainID 1001 on.
		if (!IsGuideFinish(GUIDE_ID_Task) && GuideManager.curGuide == null
			&& SceneManager.Instance.CurrentScene.Type == SceneType.MainScene)
		{
			if (GameData.globalData.windowData.mainGameData.curMainID < 1001)
			{
				return;
			}

			TaskSet _setTask = Singleton<TaskManager>.Instance.GetTaskSet(QuestType.Main);
			SortedDictionary<int, Task> _taskList = _setTask.GetTaskDict();
			bool _isShowForm = false;
			foreach (Task _value in _taskList.Values)
			{
				// True when main task 1 is in the main task set, whatever its progress.
				_isShowForm |= _value.TaskID == 1;
			}

			if (_isShowForm)
			{
				// With FBEntrance open and AddNewSoldier closed, it jumps to step 15. Otherwise it
				// starts by the AcceptTask trigger. Without task 1 it opens step 19.
				if (Singleton<WindowManager>.Instance.IsActiveWindow("FBEntrance"))
				{
					if (Singleton<WindowManager>.Instance.IsActiveWindow("AddNewSoldier"))
					{
						return;
					}
					GuideManager.OpenGuide(15);
				}
				else
				{
					GuideManager.OpenGuide(TrigerType.AcceptTask, 0);
				}
			}
			else
			{
				GuideManager.OpenGuide(19);
			}
		}
	}

	/** 打开 接任务引导下一步 */
	public static bool OpenAcceptTaskNextStepGuide(Guide _curGuide)
	{
		if (SceneManager.Instance.CurrentScene.Type != SceneType.MainScene)
		{
			return false;
		}
		Debug.LogError(_curGuide.id);
		// Steps 18 and 21 wait for the level-up tooltip. Every other step in this chapter waits
		// until, during a fight, main task 1 reports IsArchiveCondition.
		if (_curGuide.id == 18 || _curGuide.id == 21)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				return true;
			}
		}
		else
		{
			if (GameData.globalData.windowData.mainGameData.isFight)
			{
				TaskSet _setTask = Singleton<TaskManager>.Instance.GetTaskSet(QuestType.Main);
				SortedDictionary<int, Task> _taskList = _setTask.GetTaskDict();
				foreach (Task _task in _taskList.Values)
				{
					if (_task.TaskID == 1)
					{
						if (_task.IsArchiveCondition())
						{
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	protected static int StartAcceptTaskGuideStep()
	{
		TaskSet _setTask = Singleton<TaskManager>.Instance.GetTaskSet(QuestType.Main);
		SortedDictionary<int, Task> _taskList = _setTask.GetTaskDict();
		bool _isShowForm = false;
		foreach (Task _task in _taskList.Values)
		{
			// Example: task 1 present and its condition met gives 19; otherwise the chapter
			// restarts at its own ID, 14.
			_isShowForm |= _task.TaskID == 1 && _task.IsArchiveCondition();
		}
		if (_isShowForm)
		{
			return (19);
		}
		return (GUIDE_ID_Task);
	}

	#endregion

	#region Item Synthesis


	/** 开启道具合成引导 */
	public static void OpenItemSynthesisGuide()
	{
		if (!IsGuideFinish(GUIDE_ID_ItemSynthesis) && GuideManager.curGuide == null)
		{
			// The chapter also waits until dungeon 1003 is unlocked in RaidDungeonsWindow's button
			// list (no button for it also passes) and the level-up tooltip is closed.
			if (GameData.globalData.windowData.mainGameData.curMainID == 0)
			{
				return;
			}
			foreach (RaidDungeonButton _dungeonButton in RaidDungeonsWindow.raidDungeonButtonList)
			{
				if (_dungeonButton.fbID == 1003 && !_dungeonButton.isUnlock)
				{
					return;
				}
			}
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				return;
			}

			foreach (InventoryInfo _inventory in GameData.globalData.playerData.inventoryData.backpackDict.Values)
			{
				// With more than 2 of ITEM_ID (for example 3), step 26 opens. Otherwise, if
				// dungeon 1003 rewards ITEM_ID, the chapter starts at 23 from FBEntrance or by the
				// TriggerTtems trigger.
				if (_inventory.tableID == ITEM_ID && _inventory.num > 2)
				{
					GuideManager.OpenGuide(26);
					return;
				}
			}

			bool _isHaveReward = RaidDungeonsWindow.IsHaveRewardItem(ITEM_ID, 1003);
			if (_isHaveReward)
			{
				if (Singleton<WindowManager>.Instance.IsActiveWindow("FBEntrance"))
				{
					GuideManager.OpenGuide(23);
				}
				else
				{
					GuideManager.OpenGuide(TrigerType.TriggerTtems, 0);
				}
			}
		}
		else if (!IsGuideFinish(GUIDE_ID_51))
		{
			// This branch runs whenever the first does not, including while a guide is active. It
			// opens chapter GUIDE_ID_51 outside battle from curMainID 1005, at step 49 when
			// FBEntrance is active.
			if (SceneManager.Instance.CurrentScene.Type == SceneType.BattleScene)
			{
				return;
			}
			if (GameData.globalData.windowData.mainGameData.curMainID < 1005)
			{
				return;
			}
			if (Singleton<WindowManager>.Instance.GetWindow("FBEntrance") != null && Singleton<WindowManager>.Instance.GetWindow("FBEntrance").Ative)
			{
				GuideManager.OpenGuide(49);
			}
			else
			{
				GuideManager.OpenGuide(GUIDE_ID_51);
			}
		}
	}

	/** 打开 道具合成_下一步 */
	public static bool OpenItemNextStepGuide(Guide _curGuide)
	{
		// Steps 24 and 51 show once BattleSettlement is active and the total rewards include an id
		// equal to the step's trigerValue. Step 63 shows once ItemToolTipBox exists but is closed.
		if (_curGuide.id == 24 || _curGuide.id == 51)
		{
			if (Singleton<WindowManager>.Instance.GetWindow("BattleSettlement") != null && Singleton<WindowManager>.Instance.GetWindow("BattleSettlement").Ative)
			{
				foreach (RewardItemInfo _reward in GameData.globalData.rewardData.totalItemList)
				{
					if (_reward.id == _curGuide.trigerValue)
					{
						return true;
					}
				}
			}
		}
		else if (_curGuide.id == 63)
		{
			if (Singleton<WindowManager>.Instance.GetWindow("ItemToolTipBox") != null
				&& !Singleton<WindowManager>.Instance.GetWindow("ItemToolTipBox").Ative)
			{
				return true;
			}
		}
		return false;
	}

	/** 布置 检查 道_具 引导 下一步 ，道具ID检查*/
	public static int StartItemGuidStep()
	{
		// Returns on the first ITEM_ID_1 stack found: 4 or more gives 56, 2 or 3 gives 156, and a
		// stack of 1 is passed over.
		foreach (InventoryInfo _info in GameData.globalData.playerData.inventoryData.backpackDict.Values)
		{
			if (_info.tableID == ITEM_ID_1 && _info.num >= 4)
			{
				return 56;
			}
			else if (_info.tableID == ITEM_ID_1 && _info.num >= 2)
			{
				return 156;
			}
		}
		bool _isHave = false;
		int _num = 0;
		// _num counts backpack entries, not quantities, with table ID 10229 or 10029. One entry
		// gives 356, two or more give 256, and none restarts at chapter ID 48.
		foreach (InventoryInfo _info in GameData.globalData.playerData.inventoryData.backpackDict.Values)
		{
			if (_info.tableID == 10229)
			{
				_isHave = true;
				_num++;
			}
			else if (_info.tableID == 10029)
			{
				_isHave = true;
				_num++;
			}
		}
		if (_isHave)
		{
			if (_num < 2)
			{
				return 356;
			}
			return 256;
		}
		return GUIDE_ID_51;
	}

	/** 布置_道具合成 引导步骤 */
	public static int StartItemSynthesisGuideStep()
	{
		foreach (InventoryInfo _info in GameData.globalData.playerData.inventoryData.backpackDict.Values)
		{
			Debug.LogError(_info.tableID + "  " + ITEM_ID);
			// Returns on the first matching entry in backpack order. More than 2 of ITEM_ID gives
			// 26, and any of the three other IDs gives 126.
			if (_info.tableID == ITEM_ID && _info.num > 2)
			{
				return 26;
			}
			else if (_info.tableID == 10001 || _info.tableID == 10201 || _info.tableID == 10401)
			{
				return 126;
			}

		}
		// Step 23 applies only when dungeon 1003 rewards ITEM_ID and FBEntrance is active;
		// otherwise the chapter restarts at 22.
		bool _isHaveReward = RaidDungeonsWindow.IsHaveRewardItem(ITEM_ID, 1003);
		if (_isHaveReward)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("FBEntrance"))
			{
				return 23;
			}
		}
		return GUIDE_ID_ItemSynthesis;
	}

	#endregion

	#region Skill Update

	/** 开启技能提升引导 */
	public static void OpenSkillUpdateGuide()
	{
		if (!IsGuideFinish(GUIDE_ID_6) && GuideManager.curGuide == null)
		{
			// If Skill_Learn is already open, the chapter jumps to step 33. Otherwise, at
			// curMainID 1003, it starts by the SkillUpdateAble trigger.
			if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Skill_Learn))
			{
				GuideManager.OpenGuide(33);
			}
			else if (GameData.globalData.windowData.mainGameData.curMainID == 1003)
			{
				GuideManager.OpenGuide(TrigerType.SkillUpdateAble, 0);
			}
		}
	}

	/** 布置_技能提升 引导步骤 */
	public static int StartSkillUpdateGuideStep()
	{
		// Before Skill_Learn opens, the chapter restarts at its ID, 31. After that, any positive
		// skillList entry gives 39. Failing that, more than one active skill with one above level
		// 0 gives 42; else 33.
		if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Skill_Learn))
		{
			foreach (int _id in GameData.globalData.playerData.skillData.skillList)
			{
				if (_id > 0)
				{
					return 39;
				}
			}
			Debug.LogError(GameData.globalData.playerData.skillData.active_SkillDict.Count);
			if (GameData.globalData.playerData.skillData.active_SkillDict.Count > 1)
			{
				foreach (SkillInfo _info in GameData.globalData.playerData.skillData.active_SkillDict.Values)
				{
					Debug.LogError(_info.lv + "  " + _info.tableID);
					if (_info.lv > 0 && _info.tableID != ITEM_ID)
					{
						return 42;
					}
				}
			}
			return 33;
		}
		return GUIDE_ID_6;
	}

	/** 打开 技能引导下一步 */
	public static bool OpenSkillUpdateNextGuide(Guide _curGuide)
	{
		if (SceneManager.Instance.CurrentScene.Type != SceneType.MainScene)
		{
			return false;
		}
		// Step 41 shows at once in the main scene. Other steps need Skill_Learn open and a fight
		// running.
		if (_curGuide.id == 41)
		{
			return true;
		}
		if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Skill_Learn) && GameData.globalData.windowData.mainGameData.isFight)
		{
			return true;
		}
		return false;
	}

	#endregion

	#region ClickOnTheGateGuide

	/** 开启 点击进入本关卡引导 ，招兵后引导*/
	public static void OpenClickOnTheGateGuide()
	{
		// Runs only after chapter GUIDE_ID_51 is finished with no guide active. Step 67 opens at
		// curMainID 1006 before the AddNewSoldier check.
		if (IsGuideFinish(GUIDE_ID_51) && GuideManager.curGuide == null)
		{
			if (GameData.globalData.windowData.mainGameData.curMainID == 1006)
			{
				GuideManager.OpenGuide(67);
			}
			if (Singleton<WindowManager>.Instance.IsActiveWindow("AddNewSoldier"))
			{
				return;
			}
			// Chapters 75, 77, 79, 81 and 91 form a chain: each is offered only after the one
			// before it finishes. For the first three, an active FBEntrance opens the step one
			// higher, e.g. 75 becomes 76.
			if (IsGuideFinish(GUIDE_ID_31) && !IsGuideFinish(75))
			{
				if (Singleton<WindowManager>.Instance.IsActiveWindow("FBEntrance"))
				{
					GuideManager.OpenGuide(76);
				}
				else
				{
					GuideManager.OpenGuide(75);
				}
			}
			else if (IsGuideFinish(75) && !IsGuideFinish(77))
			{
				if (Singleton<WindowManager>.Instance.IsActiveWindow("FBEntrance"))
				{
					GuideManager.OpenGuide(78);
				}
				else
				{
					GuideManager.OpenGuide(77);
				}
			}
			else if (IsGuideFinish(77) && !IsGuideFinish(79))
			{
				if (Singleton<WindowManager>.Instance.IsActiveWindow("FBEntrance"))
				{
					GuideManager.OpenGuide(80);
				}
				else
				{
					GuideManager.OpenGuide(79);
				}
			}
			else if (IsGuideFinish(79) && !IsGuideFinish(81))
			{
				GuideManager.OpenGuide(81);
			}
			else if (IsGuideFinish(81) && !IsGuideFinish(91))
			{
				GuideManager.OpenGuide(91);
			}
		}
	}

	#endregion
	#region Alchemy
	/** 开启炼金引导 */
	public static void OpenAlchemyGuide()
	{
		// Alchemy, Train, Exchange and Diming share one pattern: unfinished, no active guide, no
		// level-up tooltip, main scene, then open when their dungeon event is open.
		if (!IsGuideFinish(GUIDE_ID_7) && GuideManager.curGuide == null)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				return;
			}
			if (SceneManager.Instance.CurrentScene.Type != SceneType.MainScene)
			{
				return;
			}
			if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Alchemy1) || TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Alchemy2))
			{
				GuideManager.OpenGuide(GUIDE_ID_7);
			}
		}
	}
	#endregion

	#region Train
	/** 开启训练引导 */
	public static void OpenTrainGuide()
	{
		if (!IsGuideFinish(GUIDE_ID_8) && GuideManager.curGuide == null)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				return;
			}
			if (SceneManager.Instance.CurrentScene.Type != SceneType.MainScene)
			{
				return;
			}
			// Opens chapter GUIDE_ID_8 once the Technology dungeon event is open.
			if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Technology))
			{
				GuideManager.OpenGuide(GUIDE_ID_8);
			}
		}
	}
	#endregion

	#region Exchange
	/** 开启交换引导 */
	public static void OpenExchangeGuide()
	{
		if (!IsGuideFinish(GUIDE_ID_9) && GuideManager.curGuide == null)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				return;
			}
			if (SceneManager.Instance.CurrentScene.Type != SceneType.MainScene)
			{
				return;
			}
			// Opens chapter GUIDE_ID_9 once the Exchange dungeon event is open.
			if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Exchange))
			{
				GuideManager.OpenGuide(GUIDE_ID_9);
			}
		}
	}
	#endregion

	#region Diming
	/** 开启点名引导 */
	public static void OpenDimingGuide()
	{
		if (!IsGuideFinish(GUIDE_ID_10) && GuideManager.curGuide == null)
		{
			if (Singleton<WindowManager>.Instance.IsActiveWindow("LevelUpToolTipBox"))
			{
				return;
			}
			if (SceneManager.Instance.CurrentScene.Type != SceneType.MainScene)
			{
				return;
			}
			// Opens chapter GUIDE_ID_10 once the Diming dungeon event is open.
			if (TableManager.IsDungeonEventOpen(FuncCondition_Dungeon.Diming))
			{
				GuideManager.OpenGuide(GUIDE_ID_10);
			}
		}
	}
	#endregion
}
