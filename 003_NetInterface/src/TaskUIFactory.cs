/*
 * Builds task objects and fills quest list entries in the UI. CreateTask maps a quest table row's
 * target type to a concrete task class. The GameObject helpers instantiate the quest prefab and
 * tag it with an id in a UserInfo component; GetTaskUniqueID reads that id back so the Assign
 * methods can fetch the live task from TaskManager. The four Assign methods share one reward pass:
 * split the quest's semicolon list of reward ids, drop blanks and ids missing from the reward
 * table, sort by reward type through GetRewardTypeSequence, and fill the four fixed slots from the
 * right with AssignRewardItemValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TaskUIFactory
{
	/// <summary>
	/// Delegate types for the toggle and click callbacks that the Assign methods accept as
	/// parameters.
	/// </summary>
	public delegate void ToggleEvent(bool expand);
	public delegate void ClickEvent();

    public TaskUIFactory()
    {
    }

    
    /// <summary>
    /// Returns null when the quest id has no table row or its target type has no case below.
    /// Enum.Parse throws if the stored name is not a QuestTargetType member.
    /// </summary>
    public static Task CreateTask(int uid, int taskID )      
    {
        // Create Task From Template
        item_quest config = TableManager.GetTask(taskID);        
        if (config == null)
        {
            return null;
        }

        // The table stores the target type as the enum member's name, so it is parsed by name.
        QuestTargetType targetType = (QuestTargetType)Enum.Parse(typeof(QuestTargetType), config.TargetTypeEnum);
        switch (targetType)
        {
            case QuestTargetType.Collect:
                return new CollectTask(uid, taskID);
            case QuestTargetType.Dialog:
                return new DialogTask(uid, taskID);
            case QuestTargetType.KillMob:
                return new KillMobTask(uid, taskID);
            case QuestTargetType.LevelDefeat:
                return new LevelDefeatTask(uid, taskID);
            case QuestTargetType.ReachLv:
                return new ReachLvTask(uid, taskID);
            case QuestTargetType.Special:
                return new SpecialTask(uid, taskID);
        }
        return null;
    }
  
    /// <summary>
    /// Does nothing for null. Otherwise it detaches the object from its parent and destroys it at
    /// once rather than at the end of the frame.
    /// </summary>
    public static void DestroyTaskGameObject(GameObject gameObject)
    {
        if (gameObject == null)
        {
            return;
        }
        gameObject.transform.parent = null;
        UnityEngine.Object.DestroyImmediate(gameObject);
    }
    
    /// <summary>
    /// Loads the quest prefab from Resources and instantiates a copy. It logs an error and returns
    /// null if the prefab is missing or instantiation fails.
    /// </summary>
    public static GameObject CreateTaskGameObject()
    {
        string url = "Data/GUI/Prefab/DynamicTemplates/Task/Quest_new";
        UnityEngine.Object obj = Resources.Load(url);
        if (obj == null)
        {
            Debug.LogError(string.Format("Quest Prefab {0} Does not Exists !", url));
            return null;
        }
        GameObject newQuestGameObject = (GameObject)UnityEngine.GameObject.Instantiate(obj);
        if (newQuestGameObject == null)
        {
            Debug.LogError(string.Format("Quest Object Instantiate From {0} Failed !", url));
            return null;
        }
        return newQuestGameObject;        
    }

    /// <summary>
    /// Same prefab copy, tagged with a UserInfo whose userID holds the given uid, which
    /// GetTaskUniqueID reads back.
    /// </summary>
    public static GameObject CreateTaskGameObject(int uid)
    {
        GameObject newTaskGameObject = CreateTaskGameObject();
        if (newTaskGameObject == null)
        {
            return null;
        }
        UserInfo uinfo = newTaskGameObject.AddComponent<UserInfo>();
        uinfo.userID = uid;
        return newTaskGameObject;
    }

    /// <summary>
    /// Stores the quest id in the same userID field, so GetTaskUniqueID on such an object returns
    /// the quest id.
    /// </summary>
    public static GameObject CreateTaskGameObjectByQuestID(int questID )
    {
        GameObject newTaskGameObject = CreateTaskGameObject();
        if (newTaskGameObject == null)
        {
            return null;
        }

        UserInfo uinfo = newTaskGameObject.AddComponent<UserInfo>();
        uinfo.userID = questID;

        return newTaskGameObject;
    }


    /// <summary>
    /// Returns 0 for a null object or one without a UserInfo, so 0 also stands for "no id".
    /// </summary>
    public static int GetTaskUniqueID(GameObject gameObject)
    {
        if (gameObject == null)
            return 0;

        UserInfo uinfo = gameObject.GetComponent<UserInfo>();
        if (uinfo == null)
            return 0;
        return uinfo.userID;
    }


    /// <summary>
    /// Fills an accepted-quest entry in the layout with separate Accept, Fight and Complete
    /// buttons. Accept is hidden, Fight and Complete both call goDelegate, and only one of them
    /// shows, depending on whether the task meets its completion condition. The title comes from
    /// the task's unique id, and the content gets a red type tag.
    /// </summary>
    public static void AssignNewAcceptedQuestItemValues(GameObject gameObj, int questID, ToggleEvent toggleDelegate, UIEventListener.VoidDelegate goDelegate, UIEventListener.VoidDelegate cancelDelegate )
    {
        if (gameObj == null)
        {
            return;
        }

        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            return;
        }
        QuestType questType = (QuestType)Enum.Parse(typeof(QuestType), config.QuestType );

        // The enum's integer value indexes TypeName directly, so the tag relies on QuestType
        // values lining up with that array; index 0 gives an empty tag.
        int questTypeEnumValue = (int)Enum.Parse(typeof(QuestType), config.QuestType);

        // The unique id read from the object's UserInfo, together with the quest id, selects the
        // live task from TaskManager.
        Task  newTask = Singleton<TaskManager>.Instance.GetTask( GetTaskUniqueID(gameObj), questID );

        // Close 
        GameObject acceptButtonGameObj = gameObj.transform.FindChild("AcceptButton").gameObject;
        acceptButtonGameObj.SetActive( false );

        // Go
        GameObject goButtonGameObj = gameObj.transform.FindChild("FightButton").gameObject;
        UIEventListener.Get(goButtonGameObj).onClick = goDelegate;

		// Complete
		GameObject completeButtonGameObj = gameObj.transform.FindChild("CompleteButton").gameObject;
		UIEventListener.Get(completeButtonGameObj).onClick = goDelegate;

        // Whichever button shows, a click goes to goDelegate, so the caller decides what fighting
        // or completing does.
        if (newTask.IsArchiveCondition())
        {
            goButtonGameObj.SetActive(false);
			completeButtonGameObj.SetActive( true );
        }
        else
        {
            goButtonGameObj.SetActive(true);
			completeButtonGameObj.SetActive( false );
        }

        // Task Type 主线  支线 每日 限时
        string[] TypeName = { string.Empty, "主线", "支线", "每日", "限时" };

        GameObject taskNameLabelGameObject = gameObj.transform.FindChild("Label - Title").gameObject;
        UILabel taskNameLabel = taskNameLabelGameObject.GetComponent<UILabel>();
        taskNameLabel.text = UIUtil.GetTaskNameByUID(newTask.UID);

        GameObject taskContentLabelGameObject = gameObj.transform.FindChild("Tween/UILabelContent").gameObject;
        UILabel taskContentLabel = taskContentLabelGameObject.GetComponent<UILabel>();
        // The [ff0000]...[-] markup colours the bracketed type tag red and restores the previous
        // colour for the text after it.
        taskContentLabel.text = string.Format("[ff0000][{0}][-]{1}", TypeName[questTypeEnumValue], UIUtil.GetAcceptedTaskTitleString(newTask.UID));

        // Rewards List
        GameObject rewardItemGameObject = null;
        List< GameObject > rewardItemGameObjectList = new List< GameObject >();

        // Assume maximum rewards number is 4
        for( int rewardIndex = 1; rewardIndex <= 4; rewardIndex++ )
        {
            // Hides all four slots first, so any slot not given a reward stays hidden. Each slot
            // is looked up by name under "Tween" as UISprite_1 to UISprite_4.
            rewardItemGameObject = gameObj.transform.FindChild(string.Format("Tween/UISprite_{0}", rewardIndex)).gameObject;
            rewardItemGameObjectList.Add(rewardItemGameObject);
            rewardItemGameObject.SetActive(false);
        }

        // Get Reward Ids
        string rewardIDs = config.RewardIDs;
        string[] rewardIDArray = rewardIDs.Split(";".ToCharArray());
        int rewardID = 0;
        item_reward rewardConfig = null;
        List< int > rewardIDList = new List< int >();
        // Assign reward item for each reward slot
        foreach( string rewardString in rewardIDArray )
        {
            rewardString.Trim();
            // Blank pieces, such as the one after a trailing semicolon, are skipped; a non-numeric
            // piece makes int.Parse throw.
            if (rewardString.Trim() == string.Empty)
            {
                continue;
            }
            rewardID = int.Parse(rewardString);
            rewardConfig = TableManager.GetRewardTableConfig(rewardID);
            // Ids missing from the reward table are logged and dropped, so they take no slot.
            if (rewardConfig == null)
            {
                Debug.LogError(string.Format("Reward {0} Does not Exists !", rewardID));
                continue;
            }

        	rewardIDList.Add( rewardID );
        }

        // More than four rewards is only logged; the fill loop below then shows just the first
        // four after sorting.
        if( rewardIDList.Count > rewardItemGameObjectList.Count )
        {
            Debug.LogError( string.Format( "Too Much Rewards" ) );
        }

    	// Sort By sequence: "Gems" "Gold" "Exp" "SoldierToken" "Food" "Material" "Item" 
        rewardIDList.Sort(CompareRewardSequence);

        int commonRewardCount = Math.Min(rewardIDList.Count, rewardItemGameObjectList.Count);
        int targetRewardListIndex = 0;

        // The starting index right-aligns the rewards. With 2 rewards it is 4 - 2 = 2, so
        // UISprite_3 and UISprite_4 get sorted rewards 0 and 1; with none it is 4 and nothing
        // shows; with 6 it clamps to 0 and all four slots fill.
        int objListIndexForShifting = Math.Max(0, rewardItemGameObjectList.Count - rewardIDList.Count);
        while (objListIndexForShifting <  rewardItemGameObjectList.Count)
        {
            rewardItemGameObject = rewardItemGameObjectList[objListIndexForShifting];
            rewardItemGameObject.SetActive(true);


            // Assign Icon and Reward value "100S" "1g" etc.
            AssignRewardItemValue( rewardItemGameObject, rewardIDList[ targetRewardListIndex ] );


            // Both indices advance together, so the reward index always equals the slot index
            // minus the starting offset.
            ++objListIndexForShifting;
            ++targetRewardListIndex;
        }
    }

    /// <summary>
    /// Fills an accepted-quest entry in the single-button layout. Button2 is scaled to 0.8, shown
    /// and wired to goDelegate, and only its label changes with the task's state.
    /// </summary>
    public static void AssignAcceptedQuestItemValues(GameObject gameObj, int questID, ToggleEvent toggleDelegate, UIEventListener.VoidDelegate goDelegate, UIEventListener.VoidDelegate cancelDelegate)
    {
        if (gameObj == null)
        {
            return;
        }

        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            return;
        }        
        QuestType questType = (QuestType)Enum.Parse(typeof( QuestType ), config.QuestType );
        Task newTask = Singleton< TaskManager >.Instance.GetTask( GetTaskUniqueID( gameObj ), questID );

        // Go
        GameObject goButtonGameObj = gameObj.transform.FindChild("Button2").gameObject;
        goButtonGameObj.transform.localScale = new Vector3( 0.8f, 0.8f, 1 );
        UIButton goButton = goButtonGameObj.GetComponent< UIButton >();
        UIEventListener.Get(goButtonGameObj).onClick = goDelegate;
        goButtonGameObj.SetActive(true);
        GameObject goButtonLabelObj = goButtonGameObj.transform.Find("Label").gameObject;
        UILabel goButtonLabel = goButtonLabelObj.GetComponent< UILabel >();        
        // When the task meets its condition, the label is hidden if the task's unique id is
        // already in the completed-task notification list; otherwise it is enabled with one text.
        // A task not yet meeting its condition gets the other text.
        if (newTask.IsArchiveCondition())
        {
            CompletedTaskToNotifyData completedTaskToNotifyData = GameData.globalData.playerData.taskData.notifyTaskData;
            if (completedTaskToNotifyData.completedTasks.Contains(newTask.UID))
            {
                goButtonLabel.enabled = false;
            }
            else
            {
                goButtonLabel.text = "完成";
                goButtonLabel.enabled = true;
            }
        }
        else
        {
            goButtonLabel.text = "战斗";
        }

        GameObject taskNameLabelGameObject = gameObj.transform.FindChild("Label - Title").gameObject;
        UILabel taskNameLabel = taskNameLabelGameObject.GetComponent< UILabel >();
        taskNameLabel.text = UIUtil.GetTaskNameByUID( newTask.UID );

        GameObject taskContentLabelGameObject = gameObj.transform.FindChild( "Tween/UILabelContent" ).gameObject;
        UILabel taskContentLabel = taskContentLabelGameObject.GetComponent< UILabel >();
        // Unlike the three-button variant, this content carries no type tag.
        taskContentLabel.text = UIUtil.GetAcceptedTaskTitleString(newTask.UID);

        // Rewards List
        GameObject rewardItemGameObject = null;
        List< GameObject > rewardItemGameObjectList = new List< GameObject >();

        // Assume maximum rewards number is 4
        for( int rewardIndex = 1; rewardIndex <= 4; rewardIndex++ )
        {
            rewardItemGameObject = gameObj.transform.FindChild(string.Format("Tween/UISprite_{0}", rewardIndex)).gameObject;
            rewardItemGameObjectList.Add(rewardItemGameObject);
            rewardItemGameObject.SetActive(false);
        }

        // Get Reward Ids
        string rewardIDs = config.RewardIDs;
        string[] rewardIDArray = rewardIDs.Split(";".ToCharArray());
        int rewardID = 0;
        item_reward rewardConfig = null;
        List< int > rewardIDList = new List< int >();
        // Assign reward item for each reward slot
        foreach( string rewardString in rewardIDArray )
        {
            rewardString.Trim();
            if (rewardString.Trim() == string.Empty)
            {
                continue;
            }
            rewardID = int.Parse(rewardString);
            rewardConfig = TableManager.GetRewardTableConfig(rewardID);
            if (rewardConfig == null)
            {
                Debug.LogError(string.Format("Reward {0} Does not Exists !", rewardID));
                continue;
            }
        	
            rewardIDList.Add( rewardID );
        }

        if( rewardIDList.Count > rewardItemGameObjectList.Count )
        {
            Debug.LogError( string.Format( "Too Much Rewards" ) );
        }

    	// Sort By sequence: "Gems" "Gold" "Exp" "SoldierToken" "Food" "Material" "Item" 
        rewardIDList.Sort(CompareRewardSequence);

        int commonRewardCount = Math.Min(rewardIDList.Count, rewardItemGameObjectList.Count);
        int targetRewardListIndex = 0;

        // Same right alignment as the other Assign methods: e.g. 1 reward starts at index 3 and
        // fills only UISprite_4.
        int objListIndexForShifting = Math.Max(0, rewardItemGameObjectList.Count - rewardIDList.Count);
        while (objListIndexForShifting <  rewardItemGameObjectList.Count)
        {
            rewardItemGameObject = rewardItemGameObjectList[objListIndexForShifting];

            rewardItemGameObject.SetActive(true);

            // Assign Icon and Reward value "100S" "1g" etc.
            AssignRewardItemValue( rewardItemGameObject, rewardIDList[ targetRewardListIndex ] );
       
            ++objListIndexForShifting;
            ++targetRewardListIndex;
        }
    }
    /// <summary>
    /// Fills one reward slot from the reward table: the value label, the icon and, for items only,
    /// a quality frame. A missing reward or a quantity of 0 is logged, and the slot is left
    /// unchanged, still active if the caller activated it.
    /// </summary>
    public static void AssignRewardItemValue( GameObject gameObj, int rewardID )
    {
        item_reward rewardConfig = TableManager.GetRewardTableConfig(rewardID);
        if (rewardConfig == null)
        {
            Debug.LogError(string.Format("Reward {0} Does not Exists !", rewardID));
            return;
        }
        if (rewardConfig.Num == 0)
        {
            Debug.LogError(string.Format("Reward {0}: Reward Number is Zero", rewardID));
            return;
        }

        RewardType rewardType = (RewardType)Enum.Parse(typeof(RewardType), rewardConfig.Type);
        // Value label
        GameObject rewardValueLabelGameObject = gameObj.transform.Find("UILabel_Value").gameObject;
        UILabel rewardValueLabel = rewardValueLabelGameObject.GetComponent<UILabel>();
        // A single item shows no number, so quantity 1 reads as just the icon. Any other reward
        // type shows its quantity even when it is 1.
        if (rewardType == RewardType.Item)
        {
            if (rewardConfig.Num == 1)
            {
                rewardValueLabel.text = string.Empty;
            }
            else
            {
                rewardValueLabel.text = rewardConfig.Num.ToString();
            }
        }
        else
        {
            rewardValueLabel.text = rewardConfig.Num.ToString();
        }  
        
        // Icon
        GameObject rewardIconGameObject = gameObj.transform.Find("UISprite_Icon").gameObject;
        UISprite rewardIconSprite = rewardIconGameObject.GetComponent< UISprite >();
        rewardIconSprite.spriteName = UIUtil.GetRewardIconName( rewardID );

        // Hide Quality Icon
        GameObject rewardQualityGameObject = gameObj.transform.Find("UISprite_Quality").gameObject;
        UISprite rewardQualitySprite = rewardQualityGameObject.GetComponent<UISprite>();
        // Only Item rewards show a quality frame, chosen from the item's quality. If the item id
        // has no config, the error is logged and the frame stays enabled with its previous sprite.
        if (rewardType == RewardType.Item)
        {
            rewardQualitySprite.enabled = true;
            item_item itemConfig = TableManager.GetItemConfig(rewardConfig.ItemID);
            if (itemConfig == null)
            {
                Debug.LogError(string.Format("Item {0} Does not Exists !", rewardConfig.ItemID));
                return;
            }
            rewardQualitySprite.spriteName = UIUtil.GetQualityIconName((ItemQuality)itemConfig.Quality);
        }
        else
        {
            rewardQualitySprite.enabled = false;
        }

    }
    /// <summary>
    /// Fills an entry for a quest that can still be accepted, in the three-button layout. Fight and
    /// Complete are hidden, and Accept shows and calls acceptDelegate. Because no task exists yet,
    /// the title and content come from the quest id rather than a unique id.
    /// </summary>
    public static void AssignNewCanAcceptQuestItemValues(GameObject gameObj, int questID, ToggleEvent toggleDelegate, UIEventListener.VoidDelegate acceptDelegate)
    {
        if (gameObj == null)
        {
            return;
        }
        string[] TypeName = { string.Empty, "主线", "支线", "每日", "限时" };

        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            return;
        }
        QuestType questType = (QuestType)Enum.Parse( typeof( QuestType ), config.QuestType );

        int questTypeEnumValue = (int)Enum.Parse(typeof(QuestType), config.QuestType);

        // Close 
        GameObject goButtonGameObj = gameObj.transform.FindChild("FightButton").gameObject;
        goButtonGameObj.SetActive(false);
        // Complete
        GameObject completeButtonGameObj = gameObj.transform.FindChild("CompleteButton").gameObject;
        completeButtonGameObj.SetActive(false);
        // Accept
        GameObject acceptButtonGameObj = gameObj.transform.FindChild("AcceptButton").gameObject;
        acceptButtonGameObj.SetActive(true);
        UIEventListener.Get(acceptButtonGameObj).onClick = acceptDelegate;

        GameObject taskNameLabelGameObject = gameObj.transform.FindChild("Label - Title").gameObject;
        UILabel taskNameLabel = taskNameLabelGameObject.GetComponent<UILabel>();
        taskNameLabel.text = UIUtil.GetTaskName( questID );

        GameObject taskContentLabelGameObject = gameObj.transform.FindChild("Tween/UILabelContent").gameObject;
        UILabel taskContentLabel = taskContentLabelGameObject.GetComponent<UILabel>();
        // Same red type tag as the accepted variant, indexed by the QuestType integer value.
        taskContentLabel.text = string.Format( "[ff0000][{0}][-]{1}", TypeName[questTypeEnumValue], UIUtil.GetCanAcceptTaskTitleString(questID) );
        
        // Rewards List
        GameObject rewardItemGameObject = null;
        List< GameObject > rewardItemGameObjectList = new List< GameObject >();

        // Assume maximum rewards number is 4
        for( int rewardIndex = 1; rewardIndex <= 4; rewardIndex++ )
        {
            rewardItemGameObject = gameObj.transform.FindChild(string.Format("Tween/UISprite_{0}", rewardIndex)).gameObject;
            rewardItemGameObjectList.Add(rewardItemGameObject);
            rewardItemGameObject.SetActive(false);
        }

        // Get Reward Ids
        string rewardIDs = config.RewardIDs;
        string[] rewardIDArray = rewardIDs.Split(";".ToCharArray());
        int rewardID = 0;
        item_reward rewardConfig = null;
        List< int > rewardIDList = new List< int >();
        // Assign reward item for each reward slot
        foreach( string rewardString in rewardIDArray )
        {
            rewardString.Trim();
            if (rewardString.Trim() == string.Empty)
            {
                continue;
            }
            rewardID = int.Parse(rewardString);
            rewardConfig = TableManager.GetRewardTableConfig(rewardID);
            if (rewardConfig == null)
            {
                Debug.LogError(string.Format("Reward {0} Does not Exists !", rewardID));
                continue;
            }

        	rewardIDList.Add( rewardID );
        }

        if( rewardIDList.Count > rewardItemGameObjectList.Count )
        {
            Debug.LogError( string.Format( "Too Much Rewards" ) );
        }
        // Sort By sequence: "Gems" "Gold" "Exp" "SoldierToken" "Food" "Material" "Item" 
        rewardIDList.Sort( CompareRewardSequence );
   
        int commonRewardCount = Math.Min(rewardIDList.Count, rewardItemGameObjectList.Count);
        int targetRewardListIndex = 0;

        // E.g. 3 rewards start at index 1, leaving UISprite_1 hidden.
        int objListIndexForShifting = Math.Max(0, rewardItemGameObjectList.Count - rewardIDList.Count);
        while (objListIndexForShifting <  rewardItemGameObjectList.Count)
        {
            rewardItemGameObject = rewardItemGameObjectList[objListIndexForShifting];

            rewardItemGameObject.SetActive(true);

            // Assign Icon and Reward value "100S" "1g" etc.
            AssignRewardItemValue( rewardItemGameObject, rewardIDList[ targetRewardListIndex ] );
       
            ++objListIndexForShifting;
            ++targetRewardListIndex;
        }        
    }
    /// <summary>
    /// Single-button counterpart of AssignNewCanAcceptQuestItemValues. Button2 is scaled, shown and
    /// wired to acceptDelegate with a fixed label, and the content has no type tag.
    /// </summary>
    public static void AssignCanAcceptQuestItemValues(GameObject gameObj, int questID, ToggleEvent toggleDelegate, UIEventListener.VoidDelegate acceptDelegate)
    {
        if (gameObj == null)
        {
            return;
        }

        item_quest config = TableManager.GetTask(questID);
        if (config == null)
        {
            return;
        }
        QuestType questType = (QuestType)Enum.Parse( typeof( QuestType ), config.QuestType );

        GameObject acceptButtonGameObj = gameObj.transform.FindChild("Button2").gameObject;
        acceptButtonGameObj.transform.localScale = new Vector3( 0.8f, 0.8f, 1 );
        UIButton acceptButton = acceptButtonGameObj.GetComponent< UIButton >();
        UIEventListener.Get(acceptButtonGameObj).onClick = acceptDelegate;
        acceptButtonGameObj.SetActive(true);
        GameObject acceptButtonLabelObj = acceptButtonGameObj.transform.Find("Label").gameObject;
        UILabel acceptButtonLabel = acceptButtonLabelObj.GetComponent< UILabel >();
        acceptButtonLabel.text = "接受";

        GameObject taskNameLabelGameObject = gameObj.transform.FindChild("Label - Title").gameObject;
        UILabel taskNameLabel = taskNameLabelGameObject.GetComponent< UILabel >();
        taskNameLabel.text = UIUtil.GetTaskName(questID);

        GameObject taskContentLabelGameObject = gameObj.transform.FindChild("Tween/UILabelContent").gameObject;
        UILabel taskContentLabel = taskContentLabelGameObject.GetComponent< UILabel >();
        taskContentLabel.text = UIUtil.GetCanAcceptTaskTitleString(questID);
        
        // Rewards List
        GameObject rewardItemObj = null;
        List< GameObject > rewardItemObjList = new List< GameObject >();

        // Assume maximum rewards number is 4
        for( int rewardIndex = 1; rewardIndex <= 4; rewardIndex++ )
        {
            rewardItemObj = gameObj.transform.FindChild(string.Format("Tween/UISprite_{0}", rewardIndex)).gameObject;
            rewardItemObjList.Add(rewardItemObj);
            rewardItemObj.SetActive(false);
        }

        // Get Reward Ids
        string rewardIDs = config.RewardIDs;
        string[] rewardIDArray = rewardIDs.Split(";".ToCharArray());
        int rewardID = 0;
        item_reward rewardConfig = null;
        List< int > rewardIDList = new List< int >();
        // Assign reward item for each reward slot
        foreach( string rewardString in rewardIDArray )
        {
            rewardString.Trim();
            if (rewardString.Trim() == string.Empty)
            {
                continue;
            }
            rewardID = int.Parse(rewardString);
            rewardConfig = TableManager.GetRewardTableConfig(rewardID);
            if (rewardConfig == null)
            {
                Debug.LogError(string.Format("Reward {0} Does not Exists !", rewardID));
                continue;
            }
        	rewardIDList.Add( rewardID );
        }

        if( rewardIDList.Count > rewardItemObjList.Count )
        {
            Debug.LogError( string.Format( "Too Much Rewards" ) );
        }

    	// Sort By sequence: "Gems" "Gold" "Exp" "SoldierToken" "Food" "Material" "Item" 
    	rewardIDList.Sort( CompareRewardSequence );
   
        int commonRewardCount = Math.Min(rewardIDList.Count, rewardItemObjList.Count);
        int targetRewardListIndex = 0;

        // With 4 or more rewards this starts at 0, so every slot is filled from the sorted list's
        // front.
        int objListIndexForShifting = Math.Max(0, rewardItemObjList.Count - rewardIDList.Count);
        while (objListIndexForShifting <  rewardItemObjList.Count)
        {
            rewardItemObj = rewardItemObjList[objListIndexForShifting];

            rewardItemObj.SetActive(true);

            // Assign Icon and Reward value "100S" "1g" etc.
            AssignRewardItemValue( rewardItemObj, rewardIDList[ targetRewardListIndex ] );
       
            ++objListIndexForShifting;
            ++targetRewardListIndex;
        }        
    }

    /// <summary>
    /// Orders two reward ids by the rank of their reward type, lower rank first. The subtraction
    /// cannot overflow because ranks lie between 1 and 8. Both ids need table rows, which the
    /// callers ensure by dropping missing ids before sorting. List.Sort is not stable, so rewards
    /// of the same type may swap places.
    /// </summary>
    private static int CompareRewardSequence(int reward1, int reward2)
    {
        item_reward config1 = TableManager.GetRewardTableConfig(reward1);
        item_reward config2 = TableManager.GetRewardTableConfig(reward2);

    	int seq1 = GetRewardTypeSequence( (RewardType)Enum.Parse( typeof( RewardType ), config1.Type ) );
    	int seq2 = GetRewardTypeSequence( (RewardType)Enum.Parse( typeof( RewardType ), config2.Type ) );
    	return seq1 - seq2;
    }

    /// <summary>
    /// Sets the arrow sprite on the child UISprite_Minus: "Plus" when expand is true, "Minus" when
    /// it is false. Nothing else on the entry changes.
    /// </summary>
    public static void ToggleQuestItem(GameObject gameObj, bool expand)
    {
        if (gameObj == null)
        {
            return;
        }
        // Toggle visual appearance
        GameObject arrowGameObj = gameObj.transform.FindChild("UISprite_Minus").gameObject;
        UISprite arrow = arrowGameObj.GetComponent<UISprite>();
        if (expand)
        {
            arrow.spriteName = "Plus";
     
        }
        else
        {
            arrow.spriteName = "Minus";
        }
    }

    /// <summary>
    /// Ranks reward types for display order, from Gems (1) through Item (7). Any other type gets 8
    /// and sorts after all of them.
    /// </summary>
    public static int GetRewardTypeSequence( RewardType rewardType )
    {
        switch( rewardType )
        {
            case RewardType.Gems:
                return 1;
            case RewardType.Gold:
                return 2;
            case RewardType.Exp:
                return 3;
            case RewardType.SP:
                return 4;
            case RewardType.Food:
                return 5;
            case RewardType.Material:
                return 6;
            case RewardType.Item:
                return 7;
        }
        return 8;
    }
}
