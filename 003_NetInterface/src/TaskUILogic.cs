using UnityEngine;

using System.Collections.Generic;

public class TaskUILogic : UILogic
{
	// Task Tab
	protected TaskTab	task_tab;
	
	// Widget Buttons
	protected GameObject WindowRoot         = null;
	protected GameObject ImageButton_Close  = null;
	
	protected GameObject AccetedListNewTask = null;
	protected GameObject CanAcceptListNewTask = null;
	protected GameObject DailyListNewTask = null;
	
	protected GameObject Button_AcceptedList = null;
	protected GameObject Button_CanAcceptList = null;
	
	protected GameObject Button_DailyList = null;
	protected GameObject Button_DailyRefresh = null;
	
	protected GameObject VScrollView_AcceptedList = null; 
	protected GameObject VScrollView_CanAcceptList = null;
	protected GameObject VScrollView_DailyList = null;
	
	private int timerID;
	
	// Task Game Objects
	private List<GameObject> _goPool = new List<GameObject>();
	private SortedDictionary<int, GameObject> _goTemp = new SortedDictionary<int, GameObject>();
	private List<GameObject> _goList = new List<GameObject>();
	
	private int _tempTaskID = 0;
	private int _tempTaskUID = 0;

	private void PlayNewTaskAnimation()
	{
		StopNewTaskAnimation();
		AccetedListNewTask.SetActive(true);
		timerID = ScheduleTimeManager.Instance.AddDelayScheduleTime(1.0f, OnTimeScheduled);
		
	}
	
	private void StopNewTaskAnimation()
	{
		// remove schedule
		if (timerID != 0)
		{
			ScheduleTimeManager.Instance.RemoveScheduleTime(timerID);
			timerID = 0;
		}
	}
	
	public void OnTimeScheduled(int id)
	{
		Debug.Log(id);
		if(id == timerID)	
		{
			AccetedListNewTask.SetActive(false);		
		}
	}
	
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
		
		ImageButton_Close = TransformUtility.GetChildGameObject(_win.uiGameObject, "UIImageButton_Close");
		
		Button_AcceptedList = TransformUtility.GetChildGameObject(_win.uiGameObject, "Button_AcceptedList");
		Button_CanAcceptList = TransformUtility.GetChildGameObject(_win.uiGameObject, "Button_CanAcceptList");
		Button_DailyList = TransformUtility.GetChildGameObject(_win.uiGameObject, "Button_DailyList");
		
		AccetedListNewTask = TransformUtility.GetChildGameObject(Button_AcceptedList, "NewTask");
		AccetedListNewTask.SetActive(false);
		
		CanAcceptListNewTask = TransformUtility.GetChildGameObject(Button_CanAcceptList, "NewTask");
		CanAcceptListNewTask.SetActive(false);
		
		DailyListNewTask = TransformUtility.GetChildGameObject(Button_DailyList, "NewTask");
		DailyListNewTask.SetActive(false);
		
		VScrollView_AcceptedList = TransformUtility.GetChildGameObject(_win.uiGameObject, "VScrollView_AcceptedList");
		VScrollView_CanAcceptList = TransformUtility.GetChildGameObject(_win.uiGameObject, "VScrollView_CanAcceptList");
		VScrollView_DailyList = TransformUtility.GetChildGameObject(_win.uiGameObject, "VScrollView_DailyList");
		
		Button_DailyRefresh = TransformUtility.GetChildGameObject(_win.uiGameObject, "VScrollView_DailyList/UIButton_Refresh");
		
		UIEventListener.Get(Button_DailyRefresh).onClick += OnDailyRefresh;
		DailyRefreshData dailyRefreshData = GameData.globalData.dailyRefreshData;
		dailyRefreshData.AddDelegate(OnDailyValueRefresh);
		

		
		TransformUtility.BinNguiButtonClickEvent(ImageButton_Close, OnCloseWindow);
		TransformUtility.BinNguiButtonClickEvent(Button_AcceptedList, OnShowAcceptedList);
		TransformUtility.BinNguiButtonClickEvent(Button_CanAcceptList, OnShowCanAcceptList);
		TransformUtility.BinNguiButtonClickEvent(Button_DailyList, OnShowDailyList);
		
		_win.GroupID = 1;
		_win.Model = true;
		
		TableManager.LoadTaskTable();
		
		HideAllScrollViews();		

		NetInterface.client2game.p0701_askQuest.Request();
		NetInterface.client2game.p0711_askDayCanAcceptQuest.Request();
		NetInterface.client2game.p0801_askAllDailyValue.Request();
		
    }
	public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
		
		TweenUtil.PlayerTweenScale (_win.uiGameObject.GetComponent<TweenScale> ());
		
		TaskManager.Instance.UpdateItemInfos();
		
		// add delegate
		TaskData taskData = GameData.globalData.playerData.taskData;
		taskData.AddDelegate(OnRefreshAllTasks);
		taskData.Refresh();
		
		ShowTaskList();
		
    }
	
	public void ShowTaskList()
	{
		switch(task_tab)
		{
		case TaskTab.TASK_TAB_ACCEPT:
			ShowAcceptedTaskList();
			break;
		case TaskTab.TASK_TAB_CAN_ACCEPT:
			ShowCanAcceptTaskList();
			break;
		case TaskTab.TASK_TAB_DAILY:
			ShowDailyTaskList();
			break;
		default:
			break;
		}		
	}
	
	/// <summary>
	/// Raises the close event.
	/// </summary>
	/// <param name="_win">_win.</param>
	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
		
		// remove delegate
		TaskData taskData = GameData.globalData.playerData.taskData;
		taskData.RemoveDelegate(OnRefreshAllTasks);
		
		GameData.globalData.playerData.taskData.notifyTaskData.openTaskWindow = false;
		
		GameData.globalData.windowData.mainGameData.mainFunctionType = MainFunctionType.Task;
		GameData.globalData.windowData.mainGameData.Refresh();

		StopNewTaskAnimation();
	}
	
	/// <summary>
	/// Raises the update event.
	/// </summary>
	/// <param name="_win">_win.</param>
    public override void OnUpdateEvent(Window _win)
    {		
		
    }
	
	/// <summary>
	/// Raises the fini event.
	/// </summary>
	/// <param name="_win">_win.</param>
    public override void OnFiniEvent(Window _win)
    {
		GameData.globalData.dailyRefreshData.RemoveDelegate(OnDailyValueRefresh);
    }

	/// <summary>
	/// Raises the reset data event.
	/// </summary>
	/// <param name="_win">_win.</param>
    public override void OnResetDataEvent(Window _win)
    {	
		ClearTaskList(VScrollView_AcceptedList);			
		ClearTaskList(VScrollView_CanAcceptList);	
		ClearTaskList(VScrollView_DailyList);
		
		_goTemp.Clear();
    }
	
	/// <summary>
	/// Clears the task list.
	/// </summary>
	/// <param name="listObj">List object.</param>
	private void ClearTaskList(GameObject listObj)
	{
		GameObject table = listObj.transform.Find("Quest_Task/SubPanel/Table").gameObject;
		_goList.Clear();
		
		for(int i = 0; i < table.transform.childCount; i++)
		{
			GameObject item = table.transform.GetChild(i).gameObject;
			_goList.Add(item);
		}
		
		foreach(GameObject item in _goList)
		{
			item.transform.parent = null;
			TaskUIFactory.DestroyTaskGameObject(item);
		}	
		
		_goList.Clear();
	}
	
	#region Event Handlers
	
	/// <summary>
	/// Hides all views.
	/// </summary>
	private void HideAllScrollViews()
	{
		VScrollView_AcceptedList.SetActive(false);
		VScrollView_CanAcceptList.SetActive(false);
		VScrollView_DailyList.SetActive(false);
	}
	
	/// <summary>
	/// Raises the close window event.
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnCloseWindow(GameObject go)
	{
        myWindow.FireInitOnClose();
	}
	
	/// <summary>
	/// Shows the accepted task list.
	/// </summary>
	private void ShowAcceptedTaskList()
	{
		HideAllScrollViews();
		VScrollView_AcceptedList.SetActive(true);
		Button_AcceptedList.GetComponent<UIToggle>().value = true;
		
		task_tab = TaskTab.TASK_TAB_ACCEPT;
	}
	
	/// <summary>
	/// Shows the can accept task list.
	/// </summary>
	private void ShowCanAcceptTaskList()
	{
		HideAllScrollViews();
		VScrollView_CanAcceptList.SetActive(true);
		Button_CanAcceptList.GetComponent<UIToggle>().value = true;
		
		task_tab = TaskTab.TASK_TAB_CAN_ACCEPT;
	}
	
	/// <summary>
	/// Shows the daily task list.
	/// </summary>
	private void ShowDailyTaskList()
	{
		HideAllScrollViews();
		VScrollView_DailyList.SetActive(true);
		Button_DailyList.GetComponent<UIToggle>().value = true;
		
		task_tab = TaskTab.TASK_TAB_DAILY;
	}
	
	/// <summary>
	/// Raises the show accepted list event.
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnShowAcceptedList(GameObject go)
	{
		Debug.Log("Show Accepted Task List");
		ShowAcceptedTaskList();
	}
	
	/// <summary>
	/// Raises the show can accept list event.
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnShowCanAcceptList(GameObject go)
	{
		Debug.Log("Show Can Accept Task List");
		ShowCanAcceptTaskList();
	}
	
	/// <summary>
	/// Raises the show daily list event.
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnShowDailyList(GameObject go)
	{
		Debug.Log("Show Daily Task List");
		ShowDailyTaskList();
	}
	
	
	/// <summary>
	/// Raises the daily refresh event.
	/// </summary>
	/// <param name="go">Go.</param>
	public void OnDailyRefresh(GameObject go)
	{
		DailyRefreshData dailyRefreshData = GameData.globalData.dailyRefreshData;
		
		int maxTimes = TableManager.GetDailyQuestRefreshMaxCount();
		
		int nextTimes = dailyRefreshData.quest_Refresh < maxTimes ? dailyRefreshData.quest_Refresh + 1 : maxTimes;
		
		item_dailyquestrefresh refreshCostInfo = TableManager.GetDailyQuestRefresh(nextTimes);
		
		if(refreshCostInfo != null && DataUtil.IsEnoughGem(refreshCostInfo.Cost))
		{
			if (GameData.globalData.dailyRefreshData.dailyquest_accept_times >= 5)//max 5 times ingame daily quest.
			{
				// 您已接受5次任务了,请明天再来
				Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("您已接受5次任务了,无法刷新,请明天再来!");
				return ;
			}
			NetInterface.client2game.p0713_refreshDayQuest.Request();
		}		
	}
	
	/// <summary>
	/// Raises the daily refresh value event.
	/// </summary>
	/// <param name="gameData">Game data.</param>
	public void OnDailyValueRefresh(GameData gameData)
	{
		DailyRefreshData dailyRefreshData = GameData.globalData.dailyRefreshData;
		
		int maxTimes = TableManager.GetDailyQuestRefreshMaxCount();
		
		int refreshTimes = dailyRefreshData.quest_Refresh < maxTimes ? dailyRefreshData.quest_Refresh + 1 : maxTimes;
		
		item_dailyquestrefresh refreshCostInfo = TableManager.GetDailyQuestRefresh(refreshTimes);
		
		if(refreshCostInfo == null) { return ; }		
		
		GameObject labelGemValueObj = Button_DailyRefresh.transform.FindChild("UILabel_GemValue/UILabel_Value").gameObject;
		UILabel labelGemValue 		= labelGemValueObj.GetComponent<UILabel>();
		
		GameObject labelTipObj 		= Button_DailyRefresh.transform.FindChild("Tip").gameObject;
		UILabel labelTip 			= labelTipObj.GetComponent<UILabel>();
		
		labelTip.text = string.Format("刷新次数: {0}", dailyRefreshData.quest_Refresh);
		
		labelGemValue.text = refreshCostInfo.Cost.ToString();
	}	
	
	/// <summary>
	/// Raises the refresh event.
	/// </summary>
	/// <param name="gameData">Game data.</param>
	public void OnRefreshAllTasks(GameData gameData)
	{
		RefreshAcceptedTaskList();
		RefreshCanAcceptTaskList();
		RefreshDailyTaskList();
	}
	
	#endregion
	
	#region Refresh Task View By Type
	
	/// <summary>
	/// Refreshs the accepted task list.
	/// </summary>
	private void RefreshAcceptedTaskList()
	{
		TaskManager manager = TaskManager.Instance;	
		
		// release the current items
		ReleaseAcceptedTaskItems();
	
		// 添加主线
		TaskSet mainThreadTasks = manager.GetTaskSet(QuestType.Main);
		RefreshMainThreadTasks(mainThreadTasks);
		
		// 添加支线
		TaskSet optionalTasks = manager.GetTaskSet(QuestType.Sub);
		RefreshOptionalTasks(optionalTasks);
		
		// 添加活动任务
		TaskSet activityTasks = manager.GetTaskSet(QuestType.Time);
		RefreshActivityTasks(activityTasks);
		
		// 添加日常任务
		TaskSet dailyTasks = manager.GetTaskSet(QuestType.Daily);
		RefreshDailyTasks(dailyTasks);
		
		// update tasks items
		ShowAcceptedTaskItems();
		
		_goTemp.Clear();
	}
	
	/// <summary>
	/// Releases the accepted task items.
	/// remove duplicated tasks and the dropped tasks
	/// </summary>
	private void ReleaseAcceptedTaskItems()
	{
		TaskManager taskManager = TaskManager.Instance;
		
		_goTemp.Clear();
		_goList.Clear();
		
		GameObject table = VScrollView_AcceptedList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
				
		for(int i = 0; i < table.transform.childCount; i++)
		{
			GameObject item = table.transform.GetChild(i).gameObject;
			
			UserInfo userInfo = item.GetComponent<UserInfo>();
			
			if(userInfo == null){ continue; }
			
			_goList.Add(item);
		}
		
		foreach(GameObject item in _goList)
		{
			int uid = TaskUIFactory.GetTaskUniqueID(item);
			
			if(taskManager.IsTaskExists(uid) == false)
			{
				item.transform.parent = null;
				TaskUIFactory.DestroyTaskGameObject(item);
			}
			else
			{
				// exists, just attach to go temp list
				
				_goTemp[uid] = item;
			}
		}	
		
		_goList.Clear();
	}
	
	/// <summary>
	/// Refreshs the main thread tasks.
	/// </summary>
	private void RefreshMainThreadTasks(TaskSet taskSet)
	{	
		SortedDictionary<int, Task> taskDict = taskSet.GetTaskDict();
		
		foreach(Task myTask in taskDict.Values)
		{
			if(_goTemp.ContainsKey(myTask.UID))
			{
				// exists, in accepted list
			
				continue;
			}
			
			// is a new task
			
			GameObject myObj = TaskUIFactory.CreateTaskGameObject(myTask.UID);
			
			// add to backup cache
			_goTemp[myTask.UID] = myObj;
			
		}
	}
	
	/// <summary>
	/// Refreshs the optional tasks.
	/// </summary>
	private void RefreshOptionalTasks(TaskSet taskSet)
	{	
		SortedDictionary<int, Task> taskDict = taskSet.GetTaskDict();
		
		foreach(Task myTask in taskDict.Values)
		{
			if(_goTemp.ContainsKey(myTask.UID))
			{
				// exists, in accepted list
			
				continue;
			}
			
			// is a new task
			
			GameObject myObj = TaskUIFactory.CreateTaskGameObject(myTask.UID);
			
			// add to backup cache
			_goTemp[myTask.UID] = myObj;
			
		}
	}
	
	/// <summary>
	/// Refreshs the daily tasks.
	/// </summary>
	/// <param name="taskSet">Task set.</param>
	private void RefreshDailyTasks(TaskSet taskSet)
	{
		SortedDictionary<int, Task> taskDict = taskSet.GetTaskDict();
		
		foreach(Task myTask in taskDict.Values)
		{
			if(_goTemp.ContainsKey(myTask.UID))
			{
				// exists, in accepted list
			
				continue;
			}
			
			// is a new task
			
			GameObject myObj = TaskUIFactory.CreateTaskGameObject(myTask.UID);
			
			// add to backup cache
			_goTemp[myTask.UID] = myObj;
			
		}
	}
	
	/// <summary>
	/// Refreshs the activity tasks.
	/// </summary>
	private void RefreshActivityTasks(TaskSet taskSet)
	{
		
	}
	
	/// <summary>
	/// Shows the accepted task items.
	/// </summary>
	private void ShowAcceptedTaskItems()
	{
		TaskManager taskManager = TaskManager.Instance;
		
		GameObject table = VScrollView_AcceptedList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
		 
		List<GameObject> goMainList = new List<GameObject>();
		List<GameObject> goSubList = new List<GameObject>();
		List<GameObject> goDailyList = new List<GameObject>();
		
		core.questInfo.data serverData = null;
		item_quest taskItem = null;
		
		QuestType questType = QuestType.None;
		
		foreach(GameObject go in _goTemp.Values)
		{
			int uid = TaskUIFactory.GetTaskUniqueID(go);
			
			serverData = taskManager.GetQuestInfo(uid);
			
			// get Name From Table
			taskItem = TableManager.GetTask(serverData.questID);
			
			if(taskItem == null) { continue; }
			
			questType = (QuestType)System.Enum.Parse(typeof(QuestType), taskItem.QuestType);
			
			switch(questType)
			{
			case QuestType.Main:
				goMainList.Add(go);
				break;
			case QuestType.Sub:
				goSubList.Add(go);
				break;
			case QuestType.Daily:
				goDailyList.Add(go);
				break;
			default:
				break;
			}	
		}
		
		// add main thread tasks first
		foreach(GameObject item in goMainList)
		{
			item.transform.parent = table.transform;
			item.transform.localPosition = Vector3.zero;
			item.transform.eulerAngles = Vector3.zero;
			item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			
			int uid = TaskUIFactory.GetTaskUniqueID(item);
			
			serverData = taskManager.GetQuestInfo(uid);
			
			TaskUIFactory.AssignAcceptedQuestItemValues(
				item, 
				serverData.questID, 
				OnExpandTask,
				OnGoToOrComplete,
				OnGiveUpTask);
			
		}
		
		// add optional tasks
		foreach(GameObject item in goSubList)
		{
			item.transform.parent = table.transform;
			item.transform.localPosition = Vector3.zero;
			item.transform.eulerAngles = Vector3.zero;
			item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

			int uid = TaskUIFactory.GetTaskUniqueID(item);
			
			serverData = taskManager.GetQuestInfo(uid);
			
			TaskUIFactory.AssignAcceptedQuestItemValues(
				item, 
				serverData.questID, 
				OnExpandTask,
				OnGoToOrComplete,
				OnGiveUpTask);
			
		}
		
		// add daily tasks
		foreach(GameObject item in goDailyList)
		{
			item.transform.parent = table.transform;
			item.transform.localPosition = Vector3.zero;
			item.transform.eulerAngles = Vector3.zero;
			item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			
			int uid = TaskUIFactory.GetTaskUniqueID(item);
			
			serverData = taskManager.GetQuestInfo(uid);

			TaskUIFactory.AssignAcceptedQuestItemValues(
				item, 
				serverData.questID, 
				OnExpandTask,
				OnGoToOrComplete,
				OnGiveUpTask);
			
		}	
		
		// tell grid to update the view		
		UIGrid grid = table.GetComponent<UIGrid>();
		grid.repositionNow = true;
	}
	
	/// <summary>
	/// Refreshs the can accept task list.
	/// </summary>
	private void RefreshCanAcceptTaskList()
	{
		TaskManager taskManager = TaskManager.Instance;
		
		// release the current items
		ReleaseCanAcceptTaskItems();
		
		// accept tasks
		HashSet<int> canAcceptList = taskManager.GetCanAcceptList();
		
		foreach(int qid in canAcceptList)
		{
			if(_goTemp.ContainsKey(qid))
			{	
				// check if exist
				// do not refresh the task item list view
				
				continue;
			}
			
			// If not exists, add to cache list, refresh the task item list view
			
			GameObject myObj = TaskUIFactory.CreateTaskGameObject(qid);
			
			
			// add to cache
			_goTemp[qid] = myObj;
			
		}
		
		// refresh view
		
		ShowCanAcceptTasks();
		_goTemp.Clear();
	}
	
	/// <summary>
	/// Releases the can accept task items.
	/// </summary>
	private void ReleaseCanAcceptTaskItems()
	{
		TaskManager taskManager = TaskManager.Instance;
		HashSet<int> canAcceptList = taskManager.GetCanAcceptList();
		
		_goTemp.Clear();
		_goList.Clear();
		
		GameObject table = VScrollView_CanAcceptList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
				
		for(int i = 0; i < table.transform.childCount; i++)
		{
			GameObject item = table.transform.GetChild(i).gameObject;
			
			UserInfo userInfo = item.GetComponent<UserInfo>();
			
			if(userInfo == null){ continue; }
			
			_goList.Add(item);
		}
		
		foreach(GameObject item in _goList)
		{
			int uid = TaskUIFactory.GetTaskUniqueID(item);
			
			if(canAcceptList.Contains(uid) == false)
			{
				item.transform.parent = null;
				TaskUIFactory.DestroyTaskGameObject(item);
			}
			else
			{
				// exists, just attach to go temp list
				
				_goTemp[uid] = item;
			}
		}	
		
		_goList.Clear();
		
	}
	
	/// <summary>
	/// Shows the can accept tasks.
	/// </summary>
	private void ShowCanAcceptTasks()
	{
		GameObject table = VScrollView_CanAcceptList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
		
		foreach(GameObject item in _goTemp.Values)
		{
			item.transform.parent = table.transform;
			item.transform.localPosition = Vector3.zero;
			item.transform.eulerAngles = Vector3.zero;
			item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			
			int uid = TaskUIFactory.GetTaskUniqueID(item);			
			TaskUIFactory.AssignCanAcceptQuestItemValues(
				item, 
				uid, 
				OnExpandTask,
				OnAcceptTask);			
		}
		
		UIGrid grid = table.GetComponent<UIGrid>();
		grid.repositionNow = true;
	}
	
	/// <summary>
	/// Refreshs the daily task list.
	/// </summary>
	private void RefreshDailyTaskList()
	{
		ReleaseDailyTaskItems();
		
		ShowDailyTaskItems();
		
		_goList.Clear();
	}
	
	/// <summary>
	/// Releases the daily task items.
	/// </summary>
	private void ReleaseDailyTaskItems()
	{
		TaskManager taskManager = TaskManager.Instance;
		List<int> taskList = taskManager.GetDailyTaskList();
		
		_goList.Clear();
		
		GameObject table = VScrollView_DailyList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
				
		for(int i = 0; i < table.transform.childCount; i++)
		{
			GameObject item = table.transform.GetChild(i).gameObject;
			
			if(i < taskList.Count)
			{
				UserInfo userInfo = item.GetComponent<UserInfo>();
				userInfo.userID = taskList[i];
			}
			
			_goList.Add(item);
		}
		
		if(_goList.Count < taskList.Count)
		{
			for(int i = _goList.Count; i < taskList.Count; i++)
			{
				GameObject item = TaskUIFactory.CreateTaskGameObject(taskList[i]);
				
				_goList.Add(item);
			}
		}
		else
		{
			
			for(int i = taskList.Count; i < _goList.Count; i++)
			{
				GameObject item = _goList[i];
				
				item.transform.parent = null;
				
				TaskUIFactory.DestroyTaskGameObject(item);
			}
			
			// remove the un-used items
			if(_goList.Count > taskList.Count)
			{
				_goList.RemoveRange(taskList.Count, _goList.Count - taskList.Count);
			}
		}
		
		foreach(GameObject item in _goList)
		{
			item.transform.parent = null;
		}
	}
	
	/// <summary>
	/// Shows the daily task items.
	/// </summary>
	private void ShowDailyTaskItems()
	{
		GameObject table = VScrollView_DailyList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
		
		foreach(GameObject item in _goList)
		{
			item.transform.parent = table.transform;
			item.transform.localPosition = Vector3.zero;
			item.transform.eulerAngles = Vector3.zero;
			item.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			
			int uid = TaskUIFactory.GetTaskUniqueID(item);
			
			TaskUIFactory.AssignCanAcceptQuestItemValues(
				item, 
				uid, 
				OnExpandTask,
				OnAcceptTask);
		}
		
		UIGrid grid = table.GetComponent<UIGrid>();
		grid.repositionNow = true;
	}
	
	#endregion
	
	/// <summary>
	/// Raises the expand task event.
	/// </summary>
	/// <param name="expand">If set to <c>true</c> expand.</param>
	public void OnExpandTask(bool expand)
	{		
		
	}
	
	
	#region Task Execution Events
	
	/// <summary>
	/// Raises the go to task event.
	/// </summary>
	/// <param name="uid">Uid.</param>
	public void OnGoTo(int uid)
	{
		Task taskToProcess = TaskManager.Instance.GetTask(uid);
		int taskID = taskToProcess.TaskID;
		
		if(taskToProcess.Config == null)
		{
			return ;
		}
		
		int levelID = 0;
		
		if(int.TryParse(taskToProcess.Config.LevelID, out levelID) == false){ return ; }
		
		// 是否体力足够
		bool isEnough = false;
		
		item_dungeon dataCfg = TableManager.GetDungeonInfoConfig(levelID);
		
		if(dataCfg != null)
		{
			isEnough = System.Convert.ToInt32(dataCfg.FoodNeeded) <= GameData.globalData.playerData.heroInfoData.CurHeroInfo.powerPoint;
		}	
		if(isEnough == false)
		{
			
			// 体力值不足
			Debug.Log(250);
			MessageUtility.ModifyMessage(250);
			return ;
		}
		
		//这里开始判断，能否激活该副本  关卡类型 来分类
		if(dataCfg.UnlockLevel != 0)
		{
			if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.lv < dataCfg.UnlockLevel)
			{
				// 您的等级不足，副本尚未开启
				Debug.Log(700);
				MessageUtility.ModifyMessage(700, dataCfg.UnlockLevel);
				return ;
				
			}
		}
			
		if(MainSceneUtility.IsMainThreadFB(levelID))
		{
			if(!MainSceneUtility.IsActiveMainThreadFB(levelID)) 
			{
				// 该关卡尚未激活
				Debug.Log(703);
				MessageUtility.ModifyMessage(703);
				return ;
			}
		}
		if(MainSceneUtility.IsEliteFB(levelID))
		{
			if(!MainSceneUtility.IsActiveEliteFB(levelID))
			{
				// 该关卡尚未激活
				Debug.Log(703);
				MessageUtility.ModifyMessage(703);
				return ;
			}
		}
		
		GameData.globalData.battleData.battleEndEvent = OnBattleEnd;
		NetInterface.client2game.p0201_fightFBNPC.Request(levelID);
	}
	
	/// <summary>
	/// Raises the battle end event.
	/// </summary>
	public void OnBattleEnd()
	{
		Singleton<WindowManager>.Instance.OpenWindow(myWindow.WindowName);
	}
	
	/// <summary>
	/// Raises the complete task event.
	/// </summary>
	/// <param name="uid">Uid.</param>
	public void OnComplete(int uid)
	{
		_tempTaskUID = uid;
		
		CompletedTaskToNotifyData notifyTaskData = GameData.globalData.playerData.taskData.notifyTaskData;
		
		Task task = TaskManager.Instance.GetTask(uid);
		
		if(task != null && task.Type == QuestType.Daily)
		{
			notifyTaskData.completedTasks.Enqueue(uid);
			Singleton<WindowManager>.Instance.OpenWindow("QuestCompletedToolTipBox");
		}
		else if(task != null)
		{
			Singleton<TipBoxManager>.Instance.ShowConfirmationBox( 
				"Complete Task", 
				string.Format("Task UID {0}", uid),
				OnConfirmCompleteTask);
		}
	}
	
	/// <summary>
	/// Raises task control event.
	/// Go To or Complete
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	public void OnGoToOrComplete(GameObject gameObject)
	{
		if(gameObject == null) { return ; }
		if(gameObject.transform.parent == null) { return ; }
		
		UserInfo userInfo = gameObject.transform.parent.GetComponent<UserInfo>();
		
		if(userInfo == null) { return ; }
		
		int uid = userInfo.userID;
		
		Task taskToProcess = TaskManager.Instance.GetTask(uid);
		
		if(taskToProcess.IsArchiveCondition())
		{
			OnComplete(uid);
		}
		else
		{
			OnGoTo(uid);
		}
		
		
	}
	
	/// <summary>
	/// Raises the give up task event.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	public void OnGiveUpTask(GameObject gameObject)
	{
		if(gameObject == null) { return ; }
		if(gameObject.transform.parent == null) { return ; }
		
		UserInfo userInfo = gameObject.transform.parent.GetComponent<UserInfo>();
		
		if(userInfo == null) { return ; }
		
		int uid = userInfo.userID;
		
		Debug.Log(string.Format("Give Up Task {0}", uid));
		
		_tempTaskUID = uid;
		
		Singleton<TipBoxManager>.Instance.ShowConfirmationBox( 
			"Cancel Task", 
			string.Format("Task UID {0}", uid),
			OnConfirmGiveUpTask);
	}
	
	/// <summary>
	/// Raises the accept task event.
	/// </summary>
	/// <param name="gameObject">Game object.</param>
	public void OnAcceptTask(GameObject gameObject)
	{
		if(gameObject == null) { return ; }
		if(gameObject.transform.parent == null) { return ; }
		
		UserInfo userInfo = gameObject.transform.parent.GetComponent<UserInfo>();

		if(userInfo == null) { return ; }
		
		int uid = userInfo.userID;
		
		Debug.Log(string.Format("Accept Task {0}", uid));
		
		_tempTaskID = uid;
		
		string message = string.Empty;
		
		item_quest taskItem = TableManager.GetTask(uid);
		
		if(taskItem == null)
		{
			Debug.LogError(string.Format("Quest {0} Does not Exists !", uid));
			return ;
		}
		
		if(DebugMonitor.IsDebugMode())
		{
			message = string.Format("[{0}{1}]{2}", taskItem.QuestName, uid, taskItem.Description);
		}
		else
		{
			message = string.Format("[{0}]{1}", taskItem.QuestName, taskItem.Description);
		}
		
		Singleton<TipBoxManager>.Instance.ShowConfirmationBox( 
			"接受任务", 
			message,
			OnConfirmAcceptTask);
	}
	
	/// <summary>
	/// Raises the confirm accept task event.
	/// </summary>
	/// <param name="isOk">If set to <c>true</c> is ok.</param>
	public void OnConfirmAcceptTask(bool isOk)
	{
		if(isOk)
		{
			DailyRefreshData dailyRefreshData = GameData.globalData.dailyRefreshData;
			item_quest taskItem = TableManager.GetTask(_tempTaskID);
			bool isDaily = taskItem != null && (QuestType)System.Enum.Parse(typeof(QuestType), taskItem.QuestType) == QuestType.Daily;
			if (!isDaily || dailyRefreshData.dailyquest_accept_times < 5)
			{
				NetInterface.client2game.p0703_acceptQuest.Request(_tempTaskID);
				PlayNewTaskAnimation();
			}
			else
			{
				// 您已接受5次任务了
				MessageUtility.ModifyMessage(701, 5);
			}
		}
	}
	
	/// <summary>
	/// 确认 or 取消 放弃任务
	/// </summary>
	/// <param name="isOk">If set to <c>true</c> is ok.</param>
	public void OnConfirmGiveUpTask(bool isOk)
	{
		if(isOk)
		{
			NetInterface.client2game.p0704_giveupQuest.Request(_tempTaskUID);
		}
	}
	
	/// <summary>
	/// Raises the confirm complete task event.
	/// </summary>
	/// <param name="isOk">If set to <c>true</c> is ok.</param>
	public void OnConfirmCompleteTask(bool isOk)
	{
		if(isOk)
		{
			// COMPLETE REQUEST
			Task taskToProcess = TaskManager.Instance.GetTask(_tempTaskUID);
			
			if(taskToProcess != null)
			{
				taskToProcess.RequestComplete();
			}
		}
	}
	
	#endregion
}
