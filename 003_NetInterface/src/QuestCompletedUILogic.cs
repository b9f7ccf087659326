/*
 * Shows the rewards for one completed quest at a time, taken from a queue on the shared task
 * notify data. OnInitEvent collects four reward slots and wires the confirm button. OnOpen closes
 * the Task window if it is active and remembers that, dequeues one task uid, and fills the slots
 * from the quest's semicolon-separated reward ids. Confirming closes this window, asks that task
 * to complete, and reopens Task if it was closed here.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestCompletedUILogic : UILogic
{
	protected List<GameObject> _rewardItemList = new List<GameObject>();
	
	protected UIImageButton _confirm;
	protected GameObject _rewardRoot;

    /// <summary>
    /// Set in OnOpen so that confirming can restore the Task window.
    /// </summary>
    private bool isTaskWindowOpen;
    /// <summary>
    /// Uid dequeued by the latest OnOpen. If the queue was empty, it keeps the previous value.
    /// </summary>
    int uid;
	
	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
		_confirm = _win.GetGameObject("UIImageButton_Confirm").GetComponent<UIImageButton>();
        UIEventListener.Get(_confirm.gameObject).onClick = OnQuestCompletedConfirm;
		_rewardRoot = _win.GetGameObject("UISprite_BackgroundWindow/Reward");
		GameObject rewardItem = null;
		// The slots must exist as Reward/UISprite_1 through UISprite_4.
		for(int i = 0; i < 4; ++i) {
			rewardItem = _rewardRoot.transform.Find(string.Format("UISprite_{0}", i+1)).gameObject;
			_rewardItemList.Add(rewardItem);
		}
		_win.GroupID = 6;
	}
	
	
	
	
	public override void OnOpen(Window _win)
	{
		base.OnOpen(_win);
        isTaskWindowOpen = Singleton<WindowManager>.Instance.IsActiveWindow("Task");
        if(isTaskWindowOpen)
        {
            Singleton<WindowManager>.Instance.CloseWindow("Task");
        }

        CompletedTaskToNotifyData taskData = GameData.globalData.playerData.taskData.notifyTaskData;
        if(taskData.completedTasks.Count > 0)
        {
            uid = taskData.completedTasks.Dequeue();
            // The flag stays true while entries remain: with two queued, the first open leaves it
            // true and the second clears it.
            taskData.taskNotityFlag = (taskData.completedTasks.Count > 0);

            Task task = Singleton<TaskManager>.Instance.GetTask(uid);
            item_quest taskItem = TableManager.GetTask(task.TaskID);
            // The uid is already dequeued by this point, so a missing quest row loses that entry
            // and leaves the previous rewards on screen.
            if (taskItem == null)
            {
                UnityEngine.Debug.LogError(string.Format("Quest {0} Does not Exists !", task.TaskID));
                return;
            }

            string rewardItemIds = taskItem.RewardIDs;
            string[] ids = rewardItemIds.Split(';');
            int rewardItemId = 0;
            string strId = string.Empty;
            List<int> rewardList = new List<int>();

            // For example, "101;102;" yields 101 and 102, and the empty piece after the trailing
            // semicolon is skipped.
            for (int j = 0; j < ids.Length; ++j)
            {
                strId = ids[j];
                if (strId == string.Empty) continue;
                rewardItemId = int.Parse(strId);
                rewardList.Add(rewardItemId);
            }

            // All slots are hidden first so that slots from a previous quest with more rewards
            // don't linger.
            for (int i = 0; i < _rewardItemList.Count; ++i)
            {
                _rewardItemList[i].SetActive(false);
            }

            // Reward i fills slot i, and only the four slots exist for that.
            for (int i = 0; i < rewardList.Count; ++i)
            {
                rewardItemId = rewardList[i];

                TaskUIFactory.AssignRewardItemValue(_rewardItemList[i], rewardItemId);
                _rewardItemList[i].SetActive(true);
            }
        }  
	}
	
	
	
	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
	}
	
	
	public override void OnUpdateEvent(Window _win)
	{
		base.OnUpdateEvent(_win);
	}
	
	
	public override void OnFiniEvent(Window _win)
	{
		base.OnFiniEvent(_win);
	}
	
	
	public override void OnResetDataEvent(Window _win)
	{
		base.OnResetDataEvent(_win);
	}


    /// <summary>
    /// An unknown uid is ignored.
    /// </summary>
    public void CompleteTask(int uid)
    {
        Task task = Singleton<TaskManager>.Instance.GetTask(uid);
        if (task != null)
        {
            task.RequestComplete();
        }
    }
	
	
	public void OnQuestCompletedConfirm(GameObject _obj)
	{
        // Closes first, then completes the task, then reopens Task, so the two windows are not
        // shown together.
        OnClose(myWindow);

        CompleteTask(uid);

        if (isTaskWindowOpen)
        {
            Singleton<WindowManager>.Instance.OpenWindow("Task");
        }
	}
	
}
