/*
 * Plays the menu unlock animation. On open, it sets the icon sprite from unlockData and starts
 * tweens that move the icon from unlockData.from to unlockData.to while scaling it from zero to
 * one over unlockData.duration. When the position tween finishes, both tweens are disabled and the
 * window closes.
 */
using UnityEngine;

public class MenuUnlockUILogic : UILogic
{
	protected GameObject goIcon;
	protected TweenPosition tweenPos;
	protected TweenScale tweenScale;

	public override void OnInitEvent (Window _win)
	{
		base.OnInitEvent (_win);
		goIcon = _win.uiGameObject.transform.FindChild("Icon").gameObject;
		tweenPos = goIcon.GetComponent<TweenPosition>();
		tweenScale = goIcon.GetComponent<TweenScale>();
	}

	public void OnTweenPositionFinished()
	{
		tweenPos.enabled = false;
		tweenScale.enabled = false;
		this.OnClose(myWindow);
	}
	/// <summary>
	/// Only x and y are taken from the arguments; the icon keeps its current z for both the start
	/// and end points.
	/// </summary>
	public void MoveIconFromTo(Vector3 from, Vector3 to)
	{
		Vector3 _tempFrom = goIcon.transform.localPosition;
		_tempFrom.x = from.x;
		_tempFrom.y = from.y;
		goIcon.transform.localPosition = _tempFrom;

		MenuUnlockData _unlockData = GameData.globalData.windowData.unlockData;

		// Each tween is reset before it is reconfigured, so a replay starts from the new from
		// values.
		tweenPos.ResetToBeginning();
		tweenPos.enabled = true;
		tweenPos.duration = _unlockData.duration;
		tweenPos.from = _tempFrom;
		tweenPos.to = new Vector3(to.x, to.y, _tempFrom.z);
		// The handler is removed before it is added so repeated plays don't register
		// OnTweenPositionFinished more than once.
		EventDelegate.Remove(tweenPos.onFinished,OnTweenPositionFinished);
		EventDelegate.Add(tweenPos.onFinished,OnTweenPositionFinished);
		tweenPos.PlayForward();



		tweenScale.ResetToBeginning();
		tweenScale.enabled = true;
		tweenScale.duration = _unlockData.duration;
		// The scale tween runs for the same duration as the move, so the icon grows from nothing
		// to full size as it arrives.
		tweenScale.from = Vector3.zero;
		tweenScale.to = Vector3.one;
		tweenScale.PlayForward();
	}
	
	public override void OnOpen (Window _win)
	{
		base.OnOpen (_win);
		MenuUnlockData _unlockData = GameData.globalData.windowData.unlockData;
		goIcon.GetComponent<UISprite>().spriteName = _unlockData.icon_name;
		MoveIconFromTo(_unlockData.from, _unlockData.to);
	}
	
	public override void OnClose (Window _win)
	{
		base.OnClose (_win);
	}
}
