/*
 * Drives a drag-hint arrow, a TweenTransform animated from one transform to another, for drag
 * steps of the current guide, plus an optional NPC dialogue and a skip button. OnInitEvent saves
 * the tween's own from/to anchors. SetArrowPos then either moves those anchors to computed item,
 * skill, training or settlement positions, or points the tween straight at UI controls found by
 * path. Clicking the mask closes the current step, and the skip button skips the guide.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideArrowDragUILogic : UILogic
{
	static protected GameObject parent;
	static protected TweenTransform arrowDrag ;
	static protected Transform dragFromAnchor;
	static protected Transform dragToAnchor;
	static protected 	UILabel tipText;
	static protected	UIPlaySound partialMask;
	
	//引导新增
	protected UIImageButton skipGuide;
	protected UISprite guideNpc;
	protected UILabel guideDialogue;

	protected static Guide guide;
	static protected Vector3 offPos = Vector3.zero;
	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
		parent = _win.GetGameObject("Arrow");
		arrowDrag = 		_win.GetComponent<TweenTransform>("Arrow/Drag");
		// The original anchors are kept so that later steps can restore them after a step has
		// pointed the tween at real UI controls.
		dragFromAnchor = arrowDrag.from;
		dragToAnchor = arrowDrag.to;
	
		tipText =_win.GetComponent<UILabel>("Arrow/Tip");
		partialMask = _win.GetComponent<UIPlaySound>("Arrow/PartialMask");
		skipGuide = _win.GetComponent<UIImageButton>("Skip");
		guideNpc = _win.GetComponent<UISprite>("GuideNpc");
		guideDialogue = _win.GetComponent<UILabel>("GuideNpc/ChatBubble/Label");
		
		UIEventListener.Get(partialMask.gameObject).onClick = OnNextStep;
		UIEventListener.Get(skipGuide.gameObject).onClick = OnSkipGuide;
		
		_win.GroupID = (int)WindowGroupID.Prompt;
	}
	public override void OnOpen(Window _win)
	{
		base.OnOpen(_win);
		
		
		
		guide = GuideFormManager.curGuide;
		
		// The tip label is always cleared here, and the guide text goes to the NPC bubble instead.
		tipText.text = string.Empty;
		
		//引导新增
		guideDialogue.text = guide.formContent;
		// The NPC and its bubble are shown only when the guide has dialogue text.
		guideNpc.gameObject.SetActive(guideDialogue.text!=string.Empty);
		SetArrowPos();
	}

	public override void OnClose (Window _win)
	{
		base.OnClose (_win);
	}

	public override void OnUpdateEvent(Window _win)
	{
	}
	
	static protected Vector3 pos = Vector3.zero;
	public static void SetArrowPos()
	{
		guide = GuideFormManager.curGuide;
		// Only guides of the drag arrow type are handled. Any other guide leaves the tween as it
		// is.
		if (guide == null || guide.arrowFormType != ArrowFormType.ArrowDrag)
			return;
	
		offPos = new Vector2(guide.offsetPosX, guide.offsetPosY);
		if (guide.TargetControl_From != string.Empty)
		{
			if (guide.TargetControl_From .Contains(";"))
			{
				string[] arr = guide.TargetControl_From.Split(';');
				if (arr.Length > 0)
				{
					int itemID = 0;
					// Enum.Parse is case-insensitive and throws on an unknown type name, and
					// Convert.ToInt32 throws when the argument is not numeric. "Skill;5" asks the
					// skill window for skill 5's position. "RandomItem;3_4" passes the list [3,
					// 4].
					FindUIControlType uiFindType = (FindUIControlType)System.Enum.Parse(typeof(FindUIControlType), arr[0], true);
					if (arr.Length > 1)
					{
						switch (uiFindType)
						{
						case FindUIControlType.Item:
							
							itemID = System.Convert.ToInt32(arr[1]);
							pos = BackpackUIWindow.GetStoragePos(itemID);
							break;
						case FindUIControlType.RandomItem:
							string[] randomItem = arr[1].Split('_');
							List<int> itemID_List = new List<int>();
							for(int i=0; i<randomItem.Length; i++)
							{
								itemID_List.Add(System.Convert.ToInt32(randomItem[i]));
							}
							pos = BackpackUIWindow.GetStoragePos(itemID_List);
							break;
						case FindUIControlType.Skill:
							itemID = System.Convert.ToInt32(arr[1]);
							pos =SkillUIWindow.GetSkillPos(itemID);
							break;
						case FindUIControlType.Train:
							itemID = System.Convert.ToInt32(arr[1]);
							pos =TrainingUIWindow.GetTrainPos(itemID);
							break;
						case FindUIControlType.BattleSettlement:
							itemID = System.Convert.ToInt32(arr[1]);
							pos =BattleSettlementUILogic.GetBattleSettlementPos(itemID);
							break;
						}
					}
				}
				// The saved anchor is restored first, so the next line moves the anchor rather
				// than a UI control that a previous step assigned. The position is set in world
				// space.
				arrowDrag.from = dragFromAnchor;
				arrowDrag.from.position =new Vector3(pos.x + offPos.x, pos.y + offPos.y, 0.0f);
			}
			else
			{
				Transform tc= StageManager.myStageManager.uiRoot.transform.FindChild(guide.TargetControl_From);
				// Without a ';' the path is looked up directly under the UI root, and the tween
				// then follows that control's own transform.
				arrowDrag.from = tc;
			}
			
			
		}
		// pos is shared static state. If the 'to' type matches no case, the 'to' anchor reuses
		// whatever position the 'from' side or an earlier call left behind.
		if (guide.TargetControl_To != string.Empty)
		{
			if (guide.TargetControl_To.Contains(";"))
			{
				string[] arr = guide.TargetControl_To.Split(';');
				if (arr.Length > 0)
				{
					int itemID = 0;
					FindUIControlType uiFindType = (FindUIControlType)System.Enum.Parse(typeof(FindUIControlType), arr[0], true);
					if (arr.Length > 1)
					{
						switch (uiFindType)
						{
						case FindUIControlType.Item:
							
							itemID = System.Convert.ToInt32(arr[1]);
							pos = BackpackUIWindow.GetStoragePos(itemID);
							break;
						case FindUIControlType.RandomItem:
							string[] randomItem = arr[1].Split('_');
							List<int> itemID_List = new List<int>();
							for(int i=0; i<randomItem.Length; i++)
							{
								itemID_List.Add(System.Convert.ToInt32(randomItem[i]));
							}
							pos = BackpackUIWindow.GetStoragePos(itemID_List);
							break;
						
						case FindUIControlType.Skill:
							itemID = System.Convert.ToInt32(arr[1]);
							pos =SkillUIWindow.GetSkillPos(itemID);
							break;
						case FindUIControlType.Train:
							itemID = System.Convert.ToInt32(arr[1]);
							pos =TrainingUIWindow.GetTrainPos(itemID);
							break;
						case FindUIControlType.BattleSettlement:
							itemID = System.Convert.ToInt32(arr[1]);
							pos =BattleSettlementUILogic.GetBattleSettlementPos(itemID);
							break;
					
					}
				}
				}
				arrowDrag.to = dragToAnchor;
				// The same offset is added to both ends of the drag.
				arrowDrag.to.position =new Vector3(pos.x + offPos.x, pos.y + offPos.y, 0.0f);
			}
			else
			{
				Transform tc= StageManager.myStageManager.uiRoot.transform.FindChild(guide.TargetControl_To);
				arrowDrag.to = tc;
			}
		}
	}

	protected void OnNextStep(GameObject _obj)
	{
		// The step closed is the one captured in the last OnOpen or SetArrowPos.
		GuideManager.CloseGuide(guide.id);
	}
	
	protected static void OnSkipGuide(GameObject _obj)
	{
		GuideManager.SkipGuide();
	}
}
