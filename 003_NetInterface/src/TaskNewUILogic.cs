/*
 * Drives a daily-quest window that lists three groups of rows and sends the player's choices to
 * the game server. On init it finds its UI children, subscribes to the player's task data and the
 * daily refresh data, loads the task table, and requests daily values, quests and the day's
 * acceptable quests. Each task-data change rebuilds the list: ready-to-complete tasks first, then
 * unfinished ones, then acceptable quest IDs, reusing, creating or destroying row objects to
 * match. Row buttons read a UserInfo on their parent row to learn which task they act on. Accept
 * and give-up store that ID in a field, show a confirmation box, and send the request only from
 * its callback.
 */
using System.Collections.Generic;

using UnityEngine;

public class TaskNewUILogic : UILogic {
    //UI
    protected GameObject WindowRoot;

    protected GameObject ImageButton_Close;

    protected GameObject Button_DailyRefresh;

    protected GameObject VScrollView_DailyList;

    /// <summary>
    /// Quest ID picked in OnAcceptTask and sent by OnConfirmAcceptTask; a second accept before
    /// confirming overwrites it.
    /// </summary>
    private int _tempTaskID = 0;

    /// <summary>
    /// Task UID last picked by OnComplete or OnGiveUpTask, read back by OnConfirmGiveUpTask and
    /// OnConfirmCompleteTask.
    /// </summary>
    private int _tempTaskUID = 0;

    /// <summary>
    /// Row objects of the list table; it is filled and emptied within one UpdateAllTasks call.
    /// </summary>
    List<GameObject> _goPool = new List<GameObject>();


    /// <summary>
    /// These three lists are scratch space for UpdateAllTasks and are cleared at its end; their
    /// order here is the order rows appear in.
    /// </summary>
    private List<Task> _canCompleteTaskList = new List<Task>();

    private List<Task> _canFightTaskList = new List<Task>();

    /// <summary>
    /// Holds quest IDs rather than Task objects, since these quests have not been accepted yet.
    /// </summary>
    private List<int> _canAcceptTaskList = new List<int>();

    public TaskNewUILogic() {

    }

    public override void OnInitEvent(Window _win) {
        base.OnInitEvent(_win);

        ImageButton_Close = TransformUtility.GetChildGameObject(_win.uiGameObject, "UIImageButton_Close");
        VScrollView_DailyList = TransformUtility.GetChildGameObject(_win.uiGameObject, "VScrollView_DailyList");
        Button_DailyRefresh = TransformUtility.GetChildGameObject(_win.uiGameObject, "VScrollView_DailyList/UIButton_Refresh");

        UIEventListener.Get(Button_DailyRefresh).onClick += OnDailyRefresh;

        var dailyData = GameData.globalData.dailyRefreshData;
        dailyData.AddDelegate(OnDailyValueRefresh);
            
        TransformUtility.BinNguiButtonClickEvent(ImageButton_Close, OnCloseWindow);

        _win.GroupID = 1;
        _win.Model = true;


        TableManager.LoadTaskTable();

        var taskData = GameData.globalData.playerData.taskData;
        // Subscribing first lets OnRefreshAllTasks be reached by the Refresh call that follows,
        // before any server reply arrives.
        taskData.AddDelegate(OnRefreshAllTasks);
        taskData.Refresh();

        NetInterface.client2game.p0801_askAllDailyValue.Request();
        NetInterface.client2game.p0701_askQuest.Request();
        NetInterface.client2game.p0711_askDayCanAcceptQuest.Request();
    }

    public override void OnFiniEvent(Window _win) {

        var taskData =GameData.globalData.playerData.taskData;

        // Removes the two data delegates added in OnInitEvent, so later changes to the shared data
        // stop calling into this window.
        taskData.RemoveDelegate(OnRefreshAllTasks);

        GameData.globalData.dailyRefreshData.RemoveDelegate(OnDailyValueRefresh);

        base.OnFiniEvent(_win);
    }

    public override void OnOpen(Window _win) {
        base.OnOpen(_win);

        TweenUtil.PlayerTweenScale(_win.uiGameObject.GetComponent<TweenScale>());

        Singleton<TaskManager>.Instance.UpdateItemInfos();
    }

    public override void OnClose(Window _win) {
        base.OnClose(_win);

        // Clears the open-window flag and switches the main screen's function type to Task, then
        // refreshes the main data so its listeners update.
        GameData.globalData.playerData.taskData.notifyTaskData.openTaskWindow = false;

        MainGameData mainData = GameData.globalData.windowData.mainGameData;

        mainData.mainFunctionType = MainFunctionType.Task;
        mainData.Refresh();
    }

    public override void OnUpdateEvent(Window _win) {

    }

    public override void OnResetDataEvent(Window _win) {

    }
        
    public void OnCloseWindow(GameObject go) {
        myWindow.FireInitOnClose();
    }

    public void OnDailyRefresh(GameObject go) {
        var dailyData =GameData.globalData.dailyRefreshData;


        int maxCount = TableManager.GetDailyQuestRefreshMaxCount();
        // Index of the next refresh, capped at the table's maximum; with a max of 10,
        // quest_Refresh 3 gives row 4, and quest_Refresh 10 stays at row 10.
        int refreshCount = (dailyData.quest_Refresh < maxCount)? dailyData.quest_Refresh + 1 : maxCount;

        item_dailyquestrefresh item = TableManager.GetDailyQuestRefresh(refreshCount);
        // Without a table row or enough gems nothing happens and no message is shown; the
        // accept-limit check runs only after the gem check passes.
        if (item != null && DataUtil.IsEnoughGem(item.Cost)) {
            if (GameData.globalData.dailyRefreshData.dailyquest_accept_times >= 5) {
                Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("您已接受5次任务了,无法刷新,请明天再来!");
               return;
            }

            NetInterface.client2game.p0713_refreshDayQuest.Request();
        }
    }

    public void OnDailyValueRefresh(GameData gameData) {
        var dailyData = GameData.globalData.dailyRefreshData;

        int maxCount = TableManager.GetDailyQuestRefreshMaxCount();
        // Same index as OnDailyRefresh, so the gem label shows the cost of the next refresh while
        // the tip label shows the refreshes already done.
        int refreshCount = (dailyData.quest_Refresh < maxCount)?dailyData.quest_Refresh + 1 : maxCount;

        item_dailyquestrefresh item = TableManager.GetDailyQuestRefresh(refreshCount);
        if (item == null) {
            return;
        }

        GameObject gemLabelGO = Button_DailyRefresh.transform.FindChild("UILabel_GemValue/UILabel_Value").gameObject;
        UILabel lab_GemValue = gemLabelGO.GetComponent<UILabel>();

        GameObject timeLabelGO = Button_DailyRefresh.transform.FindChild("Tip").gameObject;
        UILabel lab_times = timeLabelGO.GetComponent<UILabel>();
        lab_times.text = string.Format("刷新次数: {0}", dailyData.quest_Refresh);
        lab_GemValue.text = item.Cost.ToString();
    }
        
    /// <summary>
    /// Orders tasks by the numeric value of their type, then by QuestID; two tasks of equal type
    /// with QuestIDs 1002 and 1001 sort as 1001 first.
    /// </summary>
    int CompareTask(Task taskOne, Task taskTwo) {
        int typeOne = (int)taskOne.Type;
        int typeTwo = (int)taskTwo.Type;


        if (typeOne < typeTwo) {
            return -1;
        } else if (typeOne > typeTwo) {
            return 1;
        }

        return taskOne.Config.QuestID.CompareTo(taskTwo.Config.QuestID);
    }
        
        
    public void UpdateAllTasks() {
   
        //获取可接任务
        TaskManager pm = Singleton<TaskManager>.Instance;

        //获取可战斗的每日任务可完成完成
        TaskSet tsDaily = pm.GetTaskSet(QuestType.Daily);

        if (tsDaily != null) {
            //日常任务。
            SortedDictionary<int, Task> daily_task_list = tsDaily.GetTaskDict();

            if (daily_task_list != null) {
                foreach (var dailyTask in daily_task_list.Values) {
                    // Tasks whose condition is met go to the complete group; all others go to the
                    // fight group.
                    if (dailyTask.IsArchiveCondition()) {
                        _canCompleteTaskList.Add(dailyTask);
                    } else {
                        _canFightTaskList.Add(dailyTask);
                    }
                }
            }
        }

        //获取可接的每日任务
        TaskData td = GameData.globalData.playerData.taskData;

		if (td.dailyTaskData.dailyTasks.Count > 0) {
			_canAcceptTaskList.AddRange(td.dailyTaskData.dailyTasks);
        }



		//进行排序
		_canCompleteTaskList.Sort(CompareTask);
		_canFightTaskList.Sort(CompareTask);
		// Acceptable quest IDs are shown in ascending numeric order.
		_canAcceptTaskList.Sort();
        


        // One row per entry; 2 complete, 3 fight and 4 acceptable give 9 rows.
        int newTotalTaskNumber = _canCompleteTaskList.Count + _canFightTaskList.Count + _canAcceptTaskList.Count;
        
        GameObject go = null;
        UserInfo ui = null;


        GameObject uiTable  = VScrollView_DailyList.transform.Find("Quest_Task/SubPanel/Table").gameObject;
        _goPool.Clear();
        for (int i = 0; i < uiTable.transform.childCount; i++) {
            go = uiTable.transform.GetChild(i).gameObject;
            
            _goPool.Add(go);
        }
        
        // Rows are detached from the table while the pool is resized and filled, then reattached
        // together below.
        foreach (GameObject g in _goPool) {
            g.transform.parent = null;
        }

        // When rows are short, only the difference is created: 3 existing rows and 5 needed make 2
        // new ones; equal counts create none.
        if (_goPool.Count <= newTotalTaskNumber)
        {
            for (int i = newTotalTaskNumber - _goPool.Count; i > 0; i--)
            {
                go = TaskUIFactory.CreateTaskGameObject();

                ui = go.GetComponent<UserInfo>();

                if (ui == null)
                {
                    go.AddComponent<UserInfo>();
                }

                go.transform.parent = uiTable.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localEulerAngles = Vector3.zero;
                go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

                _goPool.Add(go);
            }
        }
        else
        {
            // When rows are in excess, the tail is destroyed and dropped: 5 rows and 2 needed
            // destroy indexes 2 to 4, then RemoveRange(2, 3).
            for (int i = newTotalTaskNumber; i < _goPool.Count; i++)
            {
                Object.Destroy(_goPool[i]);

            }

            _goPool.RemoveRange(newTotalTaskNumber, _goPool.Count - newTotalTaskNumber);
        }


        GameObject goTask = null;

        Task task = null;

        int quest_id_cannot_accept;


        // Row index maps to a group by offset; with 2 complete and 3 fight tasks, rows 0–1 are
        // complete, rows 2–4 use index i-2 of the fight list, and rows from 5 use i-5 of the
        // accept list.
        for (int i = 0; i < _goPool.Count; i++)
        {
 
            goTask = _goPool[i];
            goTask.transform.parent = null;
            
            
            ui = goTask.GetComponent<UserInfo>();

            if(ui == null)
            {
                ui = goTask.AddComponent<UserInfo>();
            }

            if (i < _canCompleteTaskList.Count)
            {
                task = _canCompleteTaskList[i];
                
                // For accepted tasks userID holds the task UID, which OnGoToOrComplete and
                // OnGiveUpTask pass to TaskManager.GetTask.
                ui.userID = task.UID;
                
                TaskUIFactory.AssignNewAcceptedQuestItemValues(
                    goTask,
                    task.Config.QuestID,
                    OnExpandTask,
                    OnGoToOrComplete,
                    OnGiveUpTask);
            }
            else if (i < _canCompleteTaskList.Count + _canFightTaskList.Count)
            {

                task = _canFightTaskList[i - _canCompleteTaskList.Count];
                ui.userID = task.UID;

                if (goTask == null) {
                    Debug.LogError("error");
                }

                TaskUIFactory.AssignNewAcceptedQuestItemValues(
                    goTask,
                    task.Config.QuestID,
                    OnExpandTask, 
                    OnGoToOrComplete, 
                    OnGiveUpTask);

            }
            else
            {
                quest_id_cannot_accept = _canAcceptTaskList[i - _canCompleteTaskList.Count - _canFightTaskList.Count];
                // For acceptable rows userID holds a quest ID, not a UID; OnAcceptTask looks it up
                // in the quest table.
                ui.userID = quest_id_cannot_accept;

                TaskUIFactory.AssignNewCanAcceptQuestItemValues(
                    goTask,
                    quest_id_cannot_accept,
                    OnExpandTask,
                    OnAcceptTask);

            }

        }




        foreach (GameObject g in _goPool)
        {
            // Every row is reattached with its local transform reset, and repositionNow then asks
            // the UIGrid to lay them out again.
            g.transform.parent = uiTable.transform;
			g.transform.localPosition = Vector3.zero;
			g.transform.localEulerAngles = Vector3.zero;
			g.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }

		uiTable.GetComponent<UIGrid>().repositionNow = true;


		_canCompleteTaskList.Clear();
		_canFightTaskList.Clear();
		_canAcceptTaskList.Clear();

        foreach (GameObject g in _goPool) {
            g.SetActive(false);
            g.SetActive(true);
        }

		_goPool.Clear();

        var dailyData = GameData.globalData.dailyRefreshData;

        // Refresh stays enabled only while fewer than 5 quests have been accepted today, the same
        // limit OnDailyRefresh and OnAcceptTask check.
        Button_DailyRefresh.GetComponent<UIImageButton>().isEnabled =
            (dailyData.dailyquest_accept_times < 5);

    }

	/// <summary>
	/// Task-data delegate; every change rebuilds the whole list.
	/// </summary>
	public void OnRefreshAllTasks(GameData gameData) {

		UpdateAllTasks();
	}



    public void OnExpandTask(bool expand) {
    }
		

    public void OnGoTo(int uid) {

        Task task = Singleton<TaskManager>.Instance.GetTask(uid);
        int taskID = task.TaskID;
        if (task.Config == null)
            return;
        int levelid = 0;

        // A LevelID that does not parse as an integer ends the action silently.
        if (!int.TryParse(task.Config.LevelID, out levelid))
            return;

        //体力是否足够，打副本的时候。
        bool powerEnough = false;

        item_dungeon fbInfo = TableManager.GetDungeonInfoConfig(levelid);
        if (fbInfo != null) {
            // FoodNeeded is compared with the current hero's power points; FoodNeeded 6 with 5
            // points fails and shows message 250.
            powerEnough = (System.Convert.ToInt32(fbInfo.FoodNeeded) <= GameData.globalData.playerData.heroInfoData.CurHeroInfo.powerPoint);
        }

        // A missing dungeon entry also leaves powerEnough false and returns here, so fbInfo is
        // non-null in the checks below.
        if (!powerEnough) {

            Debug.Log(250);
            MessageUtility.ModifyMessage(250, null);
            return;
        }

        // An UnlockLevel of 0 means no level requirement; otherwise a lower hero level shows
        // message 700 with the required level.
        if (fbInfo.UnlockLevel != 0 && GameData.globalData.playerData.heroInfoData.CurHeroInfo.lv < fbInfo.UnlockLevel) {
            Debug.Log(700);
            MessageUtility.ModifyMessage(700, fbInfo.UnlockLevel, null);
            return;

        }

        // Main-line and elite dungeons must also be active for this level, or message 703 is
        // shown.
        if (MainSceneUtility.IsMainThreadFB(levelid) && !MainSceneUtility.IsActiveMainThreadFB(levelid))
        {
            Debug.Log(703);
            MessageUtility.ModifyMessage(703, null);
            return;

        }

        if (MainSceneUtility.IsEliteFB(levelid) && !MainSceneUtility.IsActiveEliteFB(levelid))
        {
            Debug.Log(703);
            MessageUtility.ModifyMessage(703, null);
            return;

        }

        // The battle-end callback reopens this window by name once the fight requested below is
        // over.
        GameData.globalData.battleData.battleEndEvent = OnBattleEnd;
            
        NetInterface.client2game.p0201_fightFBNPC.Request(levelid);

    }

    public void OnBattleEnd() {
        Singleton<WindowManager>.Instance.OpenWindow(myWindow.WindowName);
    }


    /// <summary>
    /// Only daily tasks are queued: the UID is added to the shared notify queue and the completion
    /// tooltip window is opened; unknown or other task types do nothing.
    /// </summary>
    public void OnComplete(int uid) {

        _tempTaskUID = uid;

        CompletedTaskToNotifyData cd = GameData.globalData.playerData.taskData.notifyTaskData;

        Task task = Singleton<TaskManager>.Instance.GetTask(uid);
        if (task != null && task.Type == QuestType.Daily) {
            cd.completedTasks.Enqueue(uid);
            Singleton<WindowManager>.Instance.OpenWindow("QuestCompletedToolTipBox");
        }
    }

    /// <summary>
    /// The clicked object is a button inside a row, so the UserInfo is read from its parent; the
    /// same IsArchiveCondition test used for sorting then chooses between complete and go to.
    /// </summary>
    public void OnGoToOrComplete(GameObject gameObject) {
        if (gameObject == null) {
            return;
        }

        if (gameObject.transform.parent == null) {
            return;
        }

        UserInfo user = gameObject.transform.parent.GetComponent<UserInfo>();
        if (user == null) {
            return;
        }
        int uid = user.userID;

        Task task = Singleton<TaskManager>.Instance.GetTask(uid);

        if (task.IsArchiveCondition()) {
            OnComplete(uid);
        } else {
            OnGoTo(uid);
        }
    }

    public void OnGiveUpTask(GameObject gameObject) {

        if (gameObject == null) {
            return;
        }
            
        if (gameObject.transform.parent == null) {
            return;
        }

        UserInfo user = gameObject.transform.parent.GetComponent<UserInfo>();


        if (user == null) {
            return;
        }

        int uid = user.userID;
        Debug.Log(string.Format("Give Up Task {0}", uid));

        // The give-up request is only sent from OnConfirmGiveUpTask if the player confirms.
        _tempTaskUID = uid;

        Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
            "Cancel Task", 
            string.Format("Task UID {0}", uid), 
            OnConfirmGiveUpTask);
    }

    public void OnAcceptTask(GameObject gameObject) {

        if (gameObject == null) {
            return;
        }

        if (gameObject.transform.parent == null) {
            return;
        }

        UserInfo user = gameObject.transform.parent.GetComponent<UserInfo>();


        if (user == null) {
            return;
        }
            
        int uid = user.userID;
        Debug.Log(string.Format("Accept Task {0}", uid));

        // The limit is checked here before the box opens and again in OnConfirmAcceptTask, as the
        // count can change while the box is open.
        if (GameData.globalData.dailyRefreshData.dailyquest_accept_times >= 5) {
            Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("每天最多接受5次任务!");
            return;
        }

        _tempTaskID = uid;

        string taskInfo = string.Empty;

        item_quest iq = TableManager.GetTask(uid);
        if (iq == null) {
            Debug.LogError(string.Format("Quest {0} Does not Exists !", uid));
            return;
        }
            
        // In debug mode the quest ID is shown next to the quest name.
        if (DebugMonitor.IsDebugMode()) {
            taskInfo = string.Format("[{0}{1}]{2}", iq.QuestName, uid, iq.Description);
        } else {
            taskInfo = string.Format("[{0}]{1}", iq.QuestName, iq.Description);
        }
            
        //进行任务接受弹板
        Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
            "接受任务", 
            taskInfo,  
            OnConfirmAcceptTask);
    }

    public void OnConfirmAcceptTask(bool isOk) {
        if (isOk) {
            var dailyData = GameData.globalData.dailyRefreshData;
            if (dailyData.dailyquest_accept_times < 5) {
                NetInterface.client2game.p0703_acceptQuest.Request(_tempTaskID);
            } else {
                // Message 701 is given the limit of 5 when the count reached it while the box was
                // open.
                MessageUtility.ModifyMessage(701, 5, null);
            }

        }
    }

    public void OnConfirmGiveUpTask(bool isOk) {
        if (isOk) {
            NetInterface.client2game.p0704_giveupQuest.Request(_tempTaskUID);
        }
    }
        
    public void OnConfirmCompleteTask(bool isOk) {
        if (isOk) {
            // Uses the UID stored last by OnComplete or OnGiveUpTask; an unknown UID does nothing.
            Task task = Singleton<TaskManager>.Instance.GetTask(_tempTaskUID);

            if (task != null) {
                task.RequestComplete();
            }
        }
    }
}
