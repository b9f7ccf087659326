/*
 * Runs tutorial guides: it builds Guide objects from table rows, tracks the step being shown plus
 * a queue of waiting step IDs, and saves chapter progress to the server. UpdateGuide is the poll
 * loop. With no current step it has GuideJudgmentManager try every chapter in the main scene; with
 * one, it waits for NextStepIsTriggered and then shows the talk and form UI. OpenGuide registers
 * the step's chapter in guideInfoDict, and AddGuide starts the step or queues it. NextStep and
 * CloseGuide end a step, after which onGuideClose follows NextID or, at a chain's end, may finish
 * the chapter and start a queued step.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuideManager
{
	/// <summary>
	/// Chapter record for the step chain now running. StartGuide creates it when null, and
	/// AddCloseGuideID moves it into guideInfoDict.
	/// </summary>
	public static GuideInfo gudeInfo = null;
	/// <summary>
	/// 0 means no step is active; IsGuideState and AddGuide rely on this.
	/// </summary>
	public static int curGuideID = 0;
	public static Guide curGuide = null;

	/// <summary>
	/// Set by StartGuide so UpdateGuide opens the new step's UI once its trigger check passes.
	/// </summary>
	public static bool isOpenNextSetp = false;
	/// <summary>
	/// Step IDs waiting behind the active step; AddGuide does not filter duplicates.
	/// </summary>
	public static List<int> guideList = new List<int>();


	public static bool IsGuideState()
	{
		if (curGuideID != 0)
		{
			return true;
		}
		return false;
	}

	/** 根据 触发类型 和 触发数值 ，来获取 引导数据 */
	public static Guide GetGuide(TrigerType _type, int _value)
	{
		Guide _guide = null;
		item_guide item = TableManager.GetGuide(_type, _value);
		if (item != null)
		{
			_guide = new Guide();
			_guide.id = item.ID;
			_guide.trigerType = TrigerType.None;
			// Empty TrigerType and ArrowFormType strings map to None. Other values go through
			// case-insensitive Enum.Parse, which throws on an unknown name.
			if (item.TrigerType != "")
			{
				_guide.trigerType = (TrigerType)System.Enum.Parse(typeof(TrigerType), item.TrigerType, true);
			}
			_guide.trigerValue = item.TrigerValue;
			_guide.talkID = item.TalkID;
			_guide.arrowFormType = ArrowFormType.None;
			if (item.ArrowFormType != "")
			{
				_guide.arrowFormType = (ArrowFormType)System.Enum.Parse(typeof(ArrowFormType), item.ArrowFormType, true);
			}
			_guide.offsetPosX = item.OffsetPosX;
			_guide.offsetPosY = item.OffsetPosY;

			_guide.TargetWindow = item.TargetWindow;
			_guide.TargetControl = item.TargetControl;
			_guide.TargetControl_From = item.TargetControl_From;
			_guide.TargetControl_To = item.TargetControl_To;
			_guide.anchorControl_1 = item.AnchorControl_1;
			_guide.anchorControl_2 = item.AnchorControl_2;
			_guide.formContent = item.FormContent;
			_guide.scene_AncherFormID = item.Scene_AncherFormID;

			_guide.nextGuideId = item.NextID;	// 下一步id
			_guide.startID = item.StartID;		//引导开始位置
			_guide.endID = item.EndID;			//引导结束位置

			_guide.unlockID = item.UnlockID;
			_guide.parentID = item.ParentID;
			return _guide;
		}
		return null;
	}

	/** 根据 引导ID，来获取 引导数据 */
	public static Guide GetGuide(int _id)
	{
		Guide _guide = null;
		item_guide item = TableManager.GetGuide(_id);
		if (item != null)
		{
			_guide = new Guide();
			_guide.id = item.ID;
			_guide.trigerType = TrigerType.None;
			if (item.TrigerType != "")
			{
				_guide.trigerType = (TrigerType)System.Enum.Parse(typeof(TrigerType), item.TrigerType, true);
			}
			_guide.trigerValue = item.TrigerValue;
			_guide.talkID = item.TalkID;
			if (item.ArrowFormType != "")
			{
				_guide.arrowFormType = (ArrowFormType)System.Enum.Parse(typeof(ArrowFormType), item.ArrowFormType, true);
			}
			_guide.offsetPosX = item.OffsetPosX;
			_guide.offsetPosY = item.OffsetPosY;

			_guide.TargetWindow = item.TargetWindow;
			_guide.TargetControl = item.TargetControl;
			_guide.TargetControl_From = item.TargetControl_From;
			_guide.TargetControl_To = item.TargetControl_To;
			_guide.anchorControl_1 = item.AnchorControl_1;
			_guide.anchorControl_2 = item.AnchorControl_2;
			_guide.scene_AncherFormID = item.Scene_AncherFormID;
			_guide.formContent = item.FormContent;

			_guide.nextGuideId = item.NextID;
			_guide.startID = item.StartID;		//引导开始位置
			_guide.endID = item.EndID;			//引导结束位置

			_guide.unlockID = item.UnlockID;
			_guide.parentID = item.ParentID;
		}
		return _guide;
	}


	public static void OpenGuide(int _id)
	{
		Guide _guide = GetGuide(_id);
		GuideInfo _guideInfo = null;
		if (_guide != null)
		{
			// On first open, the step's chapter is added as Unfinished. A chapter already Finish
			// is not reopened, and an ID with no table row does nothing.
			if (!GameData.globalData.guideData.guideInfoDict.ContainsKey(_guide.parentID))
			{
				_guideInfo = new GuideInfo();
				_guideInfo.guideID = _guide.parentID;
				_guideInfo.guideTye = GuideTye.Unfinished;
				GameData.globalData.guideData.guideInfoDict[_guideInfo.guideID] = _guideInfo;
			}
			else
			{
				if (GameData.globalData.guideData.guideInfoDict[_guide.parentID].guideTye == GuideTye.Finish) return;
			}
			AddGuide(_guide.id);
		}
	}


	public static void OpenGuide(TrigerType _type, int _value)
	{
		Guide _guide = GetGuide(_type, _value);
		GuideInfo _guideInfo = null;
		if (_guide != null)
		{
			if (!GameData.globalData.guideData.guideInfoDict.ContainsKey(_guide.parentID))
			{
				_guideInfo = new GuideInfo();
				_guideInfo.guideID = _guide.parentID;
				_guideInfo.guideTye = GuideTye.Unfinished;
				GameData.globalData.guideData.guideInfoDict[_guideInfo.guideID] = _guideInfo;
			}
			else
			{
				if (GameData.globalData.guideData.guideInfoDict[_guide.parentID].guideTye == GuideTye.Finish) return;
			}
			AddGuide(_guide.id);
		}
	}

	/** 将 _guideID 引导加入待执行队列 */
	public static void AddGuide(int _guideID)
	{
		// 0 is the "no next step" value, so it is ignored.
		if (_guideID == 0)
		{
			return;
		}
		// Adding the step that is already active restarts it instead of queueing it.
		if (curGuideID != 0 && curGuideID != _guideID)
		{
			guideList.Add(_guideID);
		}
		else
		{
			StartGuide(_guideID);
		}
	}

	/** 开始 _guidID 引导 */
	private static void StartGuide(int _guideID)
	{
		curGuideID = _guideID;
		// Created only when null, so it keeps the chapter of the first step in a chain until
		// AddCloseGuideID clears it.
		if (gudeInfo == null)
		{
			Guide _guide = GetGuide(_guideID);
			gudeInfo = new GuideInfo();
			gudeInfo.guideID = _guide.parentID;
			gudeInfo.guideTye = GuideTye.Unfinished;
		}

		// A started step is taken off the queue so onGuideClose does not start it again.
		if (guideList.Contains(_guideID))
		{
			guideList.Remove(_guideID);
		}
		curGuide = GetGuide(_guideID);
		isOpenNextSetp = true;
	}

	private static void OpenGuideUI()
	{
		Debug.LogError("打开引导UI  " + curGuide.id);
		GameData.globalData.sceneData.isShowExit = false;
		// These steps close FBEntrance before showing, and steps 26, 54, 55 and 49 close the
		// level-up tooltip.
		if (curGuide.id == 6 || curGuide.id == 11 || curGuide.id == 24 || curGuide.id == 26
			|| curGuide.id == 33 || curGuide.id == 42 || curGuide.id == 56 || curGuide.id == 70
			|| curGuide.id == 81 || curGuide.id == 87 || curGuide.id == 100 || curGuide.id==104 || curGuide.id==111 || curGuide.id==114)
		{
			if (Singleton<WindowManager>.Instance.GetWindow("FBEntrance").Ative)
			{
				Singleton<WindowManager>.Instance.CloseWindow("FBEntrance");
			}
		}
		if (curGuide.id == 26 || curGuide.id == 54 || curGuide.id == 55 || curGuide.id == 49)
		{
			if (Singleton<WindowManager>.Instance.GetWindow("LevelUpToolTipBox").Ative)
			{
				Singleton<WindowManager>.Instance.CloseWindow("LevelUpToolTipBox");
			}
		}
		GuideTalkManager.StartTalk(curGuide.talkID);
		GuideFormManager.OpenForm(curGuide);
		// When the target is one of the six main-function toggles, the function bar is shown
		// first.
		if (curGuide.TargetControl == "MainFunction/1_Toggle_Ability"
			|| curGuide.TargetControl == "MainFunction/2_Toggle_Alchemy"
			|| curGuide.TargetControl == "MainFunction/3_Toggle_Trainin"
			|| curGuide.TargetControl == "MainFunction/4_Toggle_Soldier"
			|| curGuide.TargetControl == "MainFunction/5_Toggle_Backpack"
			|| curGuide.TargetControl == "MainFunction/6_Toggle_Treasure")
		{
			MainGameUILogic_MainFunction.ShowFunction(true);
		}

		// Progress is saved each time a step's UI opens.
		RecordProgress();
	}


	public static void UpdateGuide()
	{
		// Nothing runs once all guides are finished or skipped, nor in the login scene.
		if (GameData.globalData.guideData.finishAllGuide)
		{
			return;
		}
		if (SceneManager.Instance != null && SceneManager.Instance.CurrentScene.Type == SceneType.LoginScene)
		{
			return;
		}
		if (curGuide != null)
		{
			// The flag is cleared only after the trigger passes, so the check repeats each call
			// until the UI has opened once.
			if (isOpenNextSetp)
			{
				if (GuideJudgmentManager.NextStepIsTriggered(curGuide))
				{
					OpenGuideUI();
					isOpenNextSetp = false;
				}
			}
			// Battle is paused on every call while step 41 is current; CloseGuide(41) resumes it.
			if (curGuideID == 41)
			{
				Singleton<BattleFormal>.Instance.Pause();
			}

			if (curGuideID == 55)
			{
				if (Singleton<WindowManager>.Instance.GetWindow("LevelUpToolTipBox").Ative)
				{
					Singleton<WindowManager>.Instance.CloseWindow("LevelUpToolTipBox");
				}
			}
		}
		else
		{
			if (SceneManager.Instance != null && SceneManager.Instance.CurrentScene.Type == SceneType.MainScene)
			{
				// The first opener that starts a step sets curGuide, so later openers that test
				// curGuide == null skip. Openers that don't test it queue through AddGuide.
				GuideJudgmentManager.OpenFirstGuide();
				GuideJudgmentManager.OpenAcceptTaskGuide();
				GuideJudgmentManager.OpenItemSynthesisGuide();
				GuideJudgmentManager.OpenClickOnTheGateGuide();
				GuideJudgmentManager.OpenExchangeGuide();
				// This second group runs only while sceneData.isUpdateGuild is set.
				if (GameData.globalData.sceneData.isUpdateGuild)
				{
					GuideJudgmentManager.OpenRecruitSoldierGuide();
					GuideJudgmentManager.OpenSkillUpdateGuide();
					GuideJudgmentManager.OpenTrainGuide();
					GuideJudgmentManager.OpenAlchemyGuide();
					GuideJudgmentManager.OpenDimingGuide();
				}
			}
		}
	}


	/** 关闭 _guideID引导ui 引导 ，类型列表 */
	public static void CloseGuide(List<int> _guideIDs)
	{
		// isShowExit is restored even when the current step is not in the list.
		GameData.globalData.sceneData.isShowExit = true;
		if (!_guideIDs.Contains(curGuideID))
		{
			return;
		}

		// curGuideID is copied because onGuideClose clears it during the loop. Every listed form
		// is closed, but only the current step is finished.
		int _curID = curGuideID;
		foreach (int guideid in _guideIDs)
		{
			Guide _guide = GetGuide(guideid);
			GuideFormManager.CloseForm(_guide.id);
			if (guideid == _curID)
			{
				onGuideClose(_guide.id);
			}
		}
	}

	/** 关闭 _guideID引导ui 引导*/
	public static void CloseGuide(int _guideID)
	{
		GameData.globalData.sceneData.isShowExit = true;
		if (_guideID != curGuideID)
		{
			return;
		}

		Guide _guide = GetGuide(_guideID);
		GuideFormManager.CloseForm(_guideID);
		// Resumes the battle paused by UpdateGuide for step 41.
		if (_guideID == 41)
		{
			Singleton<BattleFormal>.Instance.Resume();
		}
		onGuideClose(_guideID);
	}
	
	/** 引导界面 关闭 */
	private static void onGuideClose(int _guideID)
	{
		curGuideID = 0;
		curGuide = null;
		Guide _guide = GetGuide(_guideID);
		// A nonzero NextID continues the chain at once, bypassing the queue, and gudeInfo stays
		// with the same chain.
		if (_guide.nextGuideId != 0)//还要继续 打开引导
		{
			StartGuide(_guide.nextGuideId);
			return;
		}

		// A last step with talkID 0 finishes gudeInfo's chapter and saves. Then the first queued
		// step whose chapter is not Finish starts, and the rest stay queued.
		if (_guide.talkID == 0)
		{
			AddCloseGuideID(_guideID);
		}
		foreach (int guideId in guideList)
		{
			if (CheckGuideID(guideId))
			{
				StartGuide(guideId);
				break;
			}
		}

	}

	private static bool CheckGuideID(int _guideID)
	{
		Guide _guide = GetGuide(_guideID);
		if (GameData.globalData.guideData.guideInfoDict.ContainsKey(_guide.parentID))
		{
			return GameData.globalData.guideData.guideInfoDict[_guide.parentID].guideTye != GuideTye.Finish;
		}
		else
		{
			return true;
		}
	}


	private static void AddCloseGuideID(int _guideID)
	{
		// Marks the chain's chapter Finish and clears gudeInfo so the next StartGuide builds a new
		// one.
		gudeInfo.guideTye = GuideTye.Finish;
		GameData.globalData.guideData.guideInfoDict[gudeInfo.guideID] = gudeInfo;
		gudeInfo = null;

		string _strData = string.Empty;
		foreach (GuideInfo _guide in GameData.globalData.guideData.guideInfoDict.Values)
		{
			// Each entry is written as guideID:stateNumber followed by "_", all concatenated, and
			// sent with type 1.
			_strData += string.Format("{0}:{1}_", _guide.guideID, (int)_guide.guideTye);
		}
		RequestSetAssistClientData(1, _strData);
	}


	public static void NextStep(string _name, ArrowFormType _type)
	{
		if (curGuideID != 0)
		{
			Guide _guide = GetGuide(curGuideID);
			// Only a click on the control named in the step's anchorControl_1 ends the current
			// step.
			if (_guide.anchorControl_1 == _name)
			{
				CloseGuide(curGuideID);
				Singleton<TipBoxManager>.Instance.CloseAllToolTip();
			}
		}
	}

	public static void NextStep(int _id)
	{
		if (curGuideID != 0)
		{
			Guide _guide = GetGuide(curGuideID);
			// Ends the current step when the given ID equals its scene_AncherFormID.
			if (_guide.scene_AncherFormID == _id)
			{
				CloseGuide(curGuideID);
			}
		}
	}

	/** 跳过引导 */
	public static void SkipGuide()
	{
		Guide _guide = GetGuide(curGuideID);
		GuideFormManager.CloseForm(curGuideID);
		if (Singleton<WindowManager>.Instance.GetWindow("GuideTalk").Ative)
		{
			Singleton<WindowManager>.Instance.CloseWindow("GuideTalk");
		}
		// Skipping ends all guides: finishAllGuide stops UpdateGuide, and "-1" is saved as the
		// guide data.
		GameData.globalData.guideData.finishAllGuide = true;
		if (GameData.globalData.guideData.finishAllGuide == true)
		{
			RequestSetAssistClientData(1, "-1");
		}
		else
		{
			AddCloseGuideID(_guide.parentID);
		}
		Debug.LogError("跳过引导  " + _guide.parentID);
		curGuideID = 0;
		curGuide = null;
	}

	public static void RecordProgress()
	{
		if (SceneManager.Instance.CurrentScene != null && SceneManager.Instance.CurrentScene.Type == SceneType.LoginScene)
		{
			return;
		}
		string _strData = string.Empty;
		foreach (GuideInfo _info in GameData.globalData.guideData.guideInfoDict.Values)
		{
			Guide _guide = GetGuide(_info.guideID);
			if (_guide != null)
			{
				if (_info.guideTye != GuideTye.Finish)
				{
					// A chapter not yet Finish becomes Finish once curGuideID passes its nonzero
					// endID, e.g. endID 30 with step 31. Otherwise it is set back to Unfinished.
					// Chapters without a table row keep their state.
					if (_guide.endID != 0 && curGuideID > _guide.endID)
					{
						_info.guideTye = GuideTye.Finish;
					}
					else
					{
						_info.guideTye = GuideTye.Unfinished;
					}
				}
			}
			_strData += string.Format("{0}:{1}_", _info.guideID, (int)_info.guideTye);
		}
		// Nothing is sent while guideInfoDict is empty.
		if (_strData == string.Empty)
		{
			return;
		}
		Debug.LogError(_strData);
		RequestSetAssistClientData(1, _strData);
	}

	#region Net

	/** 获取服务端 引导数据 */
	public static void RequestGetAssistClientData(int type)
	{
		NetInterface.client2game.p1502_getAssistClientData.Request(type);
	}

	/** 把引导数据 存储到 服务端 */
	public static void RequestSetAssistClientData(int type, string assistData)
	{
		NetInterface.client2game.p1501_setAssistClientData.Request(type, assistData);
	}

	#endregion
}
