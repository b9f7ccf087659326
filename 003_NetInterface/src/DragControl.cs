/*
 * Holds the data of one draggable interface item and shows its drag on screen. DragManager calls
 * OnDragStartEx on press and OnDraging on each move. It ends the drag with exactly one of
 * OnDragDrop, OnDragDiscard or OnCancelDrag, and each step raises the matching event. A copy
 * (shadow) of the item follows the touch while the original stays in place. The copy is destroyed
 * on drop or discard, or tweened back onto the original and then destroyed on cancel.
 */
using System;
using System.Linq;
using UnityEngine;

public class DragControl : MonoBehaviour
{
	public DragItemType type = DragItemType.Item;
	public int	id;
	public int	userId;
	public int	lv;
	public int	value;
	public int	posId;
	public bool allow_drag		= true;
	public bool allow_discard;


	public delegate void DragDelegate(DragControl src);
	public delegate void DragDropDelegate(DragControl src, DragControl dst);

	public event DragDelegate DragStartEvent;
	public event DragDelegate DragingEvent;
	public event DragDelegate DragDiscardEvent;
	public event DragDropDelegate DragDropEvent;
	public event DragDelegate DragCancelEvent;

	GameObject						shadow;
	bool							isDraging;
	
	void DestroyShadowImmediate()
	{
		if (shadow != null)
		{
			DestroyImmediate(shadow);
			shadow = null;
		}
	}
	
	void DestroyShadow()
	{
		if (shadow != null)
		{
			Destroy(shadow);
			shadow = null;
		}
	}

	public void OnDragStartEx()
	{
		// A copy still exists while an earlier cancel's tween runs back, so a new drag cannot
		// start until that copy is gone.
		if (shadow != null)
			return;
		
		isDraging = true;
		
		if (DragStartEvent != null)
		{
			DragStartEvent(this);
		}
	}
	
	public void OnDraging()
	{
		if (Singleton<HotSpot>.Instance.IsTouched)
		{
			if(isDraging)
			{
				isDraging = false;
				
				shadow = UnityEngine.Object.Instantiate(gameObject) as GameObject;
				
				// Colliders on the copy are turned off so the copy under the finger does not catch
				// NGUI's hover and drop hits meant for the item beneath it.
				var box2ds = shadow.GetComponentsInChildren<BoxCollider>();
				foreach (var box2d in box2ds)
				{
					box2d.enabled = false;
				}
				// An object at this path must exist, or reading its transform fails.
				Transform dragman = GameObject.Find("UIRoot/DragManager").transform;
				shadow.transform.parent = dragman;
				
				shadow.transform.position = transform.position;
				shadow.transform.localRotation = transform.localRotation;
				shadow.transform.localScale = transform.localScale;
				
				var tw = shadow.GetComponent<TweenPosition>();
				if (null == tw)
				{
					tw = shadow.AddComponent<TweenPosition>();
				}

				tw.duration = 0.1f;
				tw.enabled = false;
			}
			if (shadow != null)
			{
				Vector2 touch = Singleton<HotSpot>.Instance.GetTouch(0).position;
				
				Vector3 screenPos = new Vector3(touch.x, touch.y, 0.0f);
				Vector3 worldPos = UICamera.mainCamera.ScreenToWorldPoint(screenPos);
				
				shadow.transform.position = new Vector3(worldPos.x, worldPos.y, shadow.transform.position.z);
			}

			if (DragingEvent != null)
			{
				DragingEvent(this);
			}
		}
	}

	public void OnDragDiscard()
	{
		DestroyShadowImmediate();
		
		if (DragDiscardEvent != null)
		{
			DragDiscardEvent(this);
		}
	}

	public void OnDragDrop(DragControl src, DragControl dst)
	{
		DestroyShadowImmediate();

		if (DragDropEvent != null)
		{
			DragDropEvent(src, dst);
		}
	}
	
	public void OnCancelDrag()
	{
		if (shadow != null)
		{
			var tw = shadow.GetComponent<TweenPosition>();
			if (null != tw)
			{
				
				// A copy already on the original needs no tween and is destroyed at once;
				// otherwise OnFinished destroys it when the 0.1 s tween ends.
				if (shadow.transform.position != transform.position)
				{
					tw.from = shadow.transform.localPosition;
					tw.to = shadow.transform.parent.InverseTransformPoint(transform.position);
					
					EventDelegate.Add(tw.onFinished, OnFinished);
					
					tw.enabled = true;
				}
				else
				{
					DestroyShadowImmediate();
				}
			}
		}

		if (DragCancelEvent != null)
		{
			DragCancelEvent(this);
		}
	}

	public void OnFinished()
	{
		DestroyShadow();
	}

	/// <summary>
	/// Clears the identifiers and turns dragging off; lv and value keep their values.
	/// </summary>
	public void ResetDragInfo(){
		id = 0;
		userId = 0;
		posId = 0;
		type = DragItemType.None;
		allow_discard = false;
		allow_drag = false;
	}
}
