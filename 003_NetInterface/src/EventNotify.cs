/*
 * Receives NGUI input messages on an interface object and turns presses, drags and drops into
 * DragManager calls. This happens only for objects whose DragControl allows dragging. On release
 * over empty space or a non-draggable object, the item is discarded if allowed and cancelled
 * otherwise. A release over the item itself cancels the drag.
 */
using UnityEngine;

public class EventNotify : MonoBehaviour {
	
	void OnClick()
	{
		// While a guide is active, a click only advances it and tooltips stay open.
		if(GuideManager.curGuideID > 0)
		{
			Debug.LogError(transform.name);
			GuideManager.NextStep(transform.name, ArrowFormType.Arrow);
			return;
		}
		else{
			Singleton<TipBoxManager>.Instance.CloseAllToolTip();
		}
	}
	
	void OnPress(bool isPress)
	{
		if (isPress)
		{
			DragControl drag = gameObject.GetComponent<DragControl>();
			if (drag != null && drag.allow_drag)
			{
				Singleton<DragManager>.Instance.OnDragStartEx(drag);
			}
		}
		else
		{
			DragControl drag = gameObject.GetComponent<DragControl>();
			if (drag != null && drag.allow_drag)
			{
				if (UICamera.hoveredObject != null)
				{
					DragControl drag2 = UICamera.hoveredObject.GetComponent<DragControl>();
					if (drag2 == null)
					{
						if (drag.allow_discard == false)
						{
							Singleton<DragManager>.Instance.OnDragCancel(drag);
						}
						else
						{
							Singleton<DragManager>.Instance.OnDragDiscard(drag);
						}
					}
					else
					{
						// A release over a different DragControl does nothing here; that target's
						// OnDrop ends the drag through OnDragDrop.
						if (drag == drag2)
						{
							Singleton<DragManager>.Instance.OnDragCancel(drag);
						}
					}
				}
				else
				{
					if (drag.allow_discard == false)
					{
						Singleton<DragManager>.Instance.OnDragCancel(drag);
					}
					else
					{
						Singleton<DragManager>.Instance.OnDragDiscard(drag);
					}
				}
			}
		}
	}
	
	void OnInput()
	{
		
	}
	
	void OnKey()
	{

	}
	
	void OnHover()
	{

	}
	
	void OnDrag()
	{
		DragControl drag = gameObject.GetComponent<DragControl>();
		if (drag != null && drag.allow_drag)
		{
			Singleton<DragManager>.Instance.OnDraging(drag);
		}
	}

	void OnSelect()
	{
		
	}
	
	void OnDoubleClick()
	{
		
	}
	
	void OnTooltip()
	{
		
	}
	
	void OnDrop()
	{
		DragControl drag = gameObject.GetComponent<DragControl>();
		if (drag != null)
		{
			Singleton<DragManager>.Instance.OnDragDrop(drag);
		}
	}

	void OnScroll()
	{
		
	}
}
