/*
 * Tracks the one control being dragged and passes each drag step to it. On a drop it looks up a
 * handler keyed by the ordered pair of source and target types. A drop on another control runs
 * that handler after the source's copy is removed. A drop on the control itself, or between types
 * with no handler, cancels the drag and sends the copy back. Every ending clears the current
 * control.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragManager : Singleton<DragManager>
{
	public bool IsDragControlled
	{
		get { return current != null; }
	}
	
	/// <summary>
	/// The control under drag, null between drags; each new press replaces it.
	/// </summary>
	DragControl current;

	public void OnDragStartEx(DragControl src)
	{
		current = src;
		if (current != null){
			current.OnDragStartEx();
		}
	}

	public void OnDraging(DragControl src)
	{
		// Moves reported for any other control are ignored, so only the item that started the drag
		// moves.
		if (current == src)
		{
			current.OnDraging();
		}
	}

	public void OnDragDrop(DragControl dst)
	{
		if (current != null)
		{
			if (dst != current)
			{
				ProcessDrag(current, dst);

				GuideManager.NextStep(dst.transform.name, ArrowFormType.ArrowDrag);
			}
			else
			{
				OnDragCancel(current);
			}

			current = null;
		}
	}
	
	public void OnDragDiscard(DragControl src)
	{
		if (src != null)
		{
			src.OnDragDiscard();
			current = null;
		}
	}

	public void OnDragCancel(DragControl src)
	{
		if (src != null)
		{
			src.OnCancelDrag();
		}
		
		current = null;
	}
	
	/// <summary>
	/// Keys are ordered pairs compared by value, so a handler for (A, B) is not used when a B is
	/// dropped onto an A.
	/// </summary>
	Dictionary<KeyValuePair<DragItemType, DragItemType>, DragControl.DragDropDelegate> _handlers = new Dictionary<KeyValuePair<DragItemType, DragItemType>, DragControl.DragDropDelegate> ();
	
	public bool IsHandlerExists(DragItemType fromType, DragItemType toType)
	{
		KeyValuePair<DragItemType, DragItemType> pair = new KeyValuePair<DragItemType, DragItemType> (fromType, toType);
		
		if (_handlers.ContainsKey(pair))
			return true;
		
		return false;
	}
	
	public void RegisterUnidirectionalHandler(DragItemType fromType, DragItemType toType, DragControl.DragDropDelegate handler)
	{
		if (handler == null)
		{
			Debug.LogError("Null Handler");
			return;
		}
		
		KeyValuePair<DragItemType, DragItemType> pair = new KeyValuePair<DragItemType, DragItemType> (fromType, toType);
		
		// Registering the same pair again replaces the earlier handler.
		_handlers [pair] = handler;
	}
	
	public void RegisterBidirectionalHandler(DragItemType fromType, DragItemType toType, DragControl.DragDropDelegate handler)
	{
		// For equal types both directions are the same key, so one registration covers them.
		if (fromType == toType)
		{
			RegisterUnidirectionalHandler(fromType, toType, handler);
		}
		else
		{
			RegisterUnidirectionalHandler(fromType, toType, handler);
			RegisterUnidirectionalHandler(toType, fromType, handler);
		}
	}
	
	public void UnregisterUnidirectionalHandler(DragItemType fromType, DragItemType toType)
	{
		if (IsHandlerExists(fromType, toType))
		{
			KeyValuePair<DragItemType, DragItemType> pair = new KeyValuePair<DragItemType, DragItemType>(fromType, toType);
			
			_handlers.Remove(pair);
		}
	}
	
	public void UnregisterBidirectionalHandler(DragItemType fromType, DragItemType toType)
	{
		UnregisterUnidirectionalHandler(fromType, toType);
		UnregisterUnidirectionalHandler(toType, fromType);
	}
	
	public void ClearAllHandlers()
	{
		_handlers.Clear();
	}
	
	public DragControl.DragDropDelegate GetHandler(DragItemType fromType, DragItemType toType)
	{
		if (IsHandlerExists(fromType, toType))
		{
			KeyValuePair<DragItemType, DragItemType> pair = new KeyValuePair<DragItemType, DragItemType> (fromType, toType);
			
			return _handlers [pair];
		}
		
		return null;
	}
	
	public void ProcessDrag(DragControl src, DragControl dst)
	{
		if (IsHandlerExists(src.type, dst.type))
		{
			DragControl.DragDropDelegate handler = GetHandler(src.type, dst.type);
			
			if (handler != null)
			{
				// The source's copy is destroyed before the handler runs, so the handler only
				// deals with the original items.
				src.OnDragDrop(src, dst);
				handler(src, dst);
			}
		}
		else{
			OnDragCancel(src);
		}
	}
}
