/*
 * Places a guide arrow over the target of the current guide step and closes that step when its
 * mask is clicked. The fields are static, so the static SetArrowPos can reposition the arrow from
 * outside, but only after OnInitEvent has stored the arrow root. OnOpen copies the guide text and
 * then positions the arrow.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideArrowDownUILogic : UILogic
{
	static protected GameObject parent;
	static protected UISprite arrow ;
	static protected 	UILabel tipText;
	static protected	UIPlaySound partialMask;

	protected static Guide guide;

	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
		// All instances share this root, so the last window initialised is the one that
		// SetArrowPos moves.
		parent = _win.GetGameObject("Arrow");
		arrow =_win.GetComponent<UISprite>("Arrow/Icon");
		tipText =_win.GetComponent<UILabel>("Arrow/Tip");
		partialMask = _win.GetComponent<UIPlaySound>("Arrow/PartialMask");
		UIEventListener.Get(partialMask.gameObject).onClick = OnNextStep;
		
		_win.GroupID = (int)WindowGroupID.Prompt;
	}

	static protected Vector3 pos = Vector3.zero;
	static protected Vector2 offPos = Vector3.zero;
	public override void OnOpen(Window _win)
	{
		base.OnOpen(_win);
		guide = GuideFormManager.curGuide;
		
		tipText.text = guide.formContent;
		SetArrowPos();
	}

	public override void OnClose (Window _win)
	{
		base.OnClose (_win);
	}

	public override void OnUpdateEvent(Window _win)
	{
	}
	
	public static void SetArrowPos()
	{
		// A missing guide or a guide with id 0 leaves the arrow where it was.
		if (GuideFormManager.curGuide == null || GuideFormManager.curGuide.id == 0)
			return;
		
		guide = GuideFormManager.curGuide;
		offPos = new Vector2(guide.offsetPosX, guide.offsetPosY);
		if (guide.TargetControl != string.Empty)
		{
			if (guide.TargetControl.Contains(";"))
			{
				string[] arr = guide.TargetControl.Split(';');
				if (arr.Length > 0)
				{
					// The target is written as "Type;argument". The type name is parsed
					// case-insensitively, and an unknown name throws. "Item;101" looks up one
					// item. "RandomItem;101_102" looks up items 101 and 102. Any other type leaves
					// pos unchanged.
					FindUIControlType uiFindType = (FindUIControlType)System.Enum.Parse(typeof(FindUIControlType), arr[0], true);
					if (arr.Length > 1)
					{
						switch (uiFindType)
						{
						case FindUIControlType.Item:
							int itemID = 0;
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
						}
					}
				}
			}
			else if(guide.TargetWindow != string.Empty)
			{
				// The control is found under its window, and its world position is converted into
				// that window's local space.
				Transform tw= StageManager.myStageManager.uiRoot.transform.FindChild(guide.TargetWindow);
				Transform tc= tw.FindChild(guide.TargetControl);
				pos =  tw.InverseTransformPoint(tc.transform.position);
			}
			else
			{
				Transform tc= StageManager.myStageManager.uiRoot.transform.FindChild(guide.TargetControl);
				
				pos = tc.transform.localPosition;
			}
		}
		else if (guide.scene_AncherFormID > 0)
		{
			pos = MainSceneUtility.GetCityPosition(GuideFormManager.curGuide.scene_AncherFormID);
		}
		
		// The static pos keeps its last value when no branch sets it. For example, pos (10, 20)
		// with offset (5, −5) puts the arrow at (15, 15, 0).
		parent.transform.localPosition = new Vector3(pos.x + offPos.x, pos.y + offPos.y, 0.0f);						
	}

	protected static void OnNextStep(GameObject _obj)
	{
		GuideManager.CloseGuide(guide.id);
	}
}
