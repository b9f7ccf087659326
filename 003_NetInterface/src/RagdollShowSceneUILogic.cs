/*
 * Display-scene window wired only to its Back button: init finds the UIPlaySound named Back,
 * routes its click to a switch to the battle scene, then hides the window.
 */
using UnityEngine;
//以太蛋展示界面
public class RagdollShowSceneUILogic : UILogic
{
    private UIPlaySound back;

	public RagdollShowSceneUILogic()
	{
	}

	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
		back = _win.GetComponent<UIPlaySound>("Back");
		UIEventListener.Get(back.gameObject).onClick = OnBackClick;
		_win.Ative = false;
	}

	public override void OnOpen(Window _win)
	{
		base.OnOpen(_win);
	}

	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
	}

    public override void OnFiniEvent(Window _win)
	{
		base.OnFiniEvent(_win);
	}

	private void OnBackClick(GameObject _obj)
	{
		SceneManager.Instance.SwitchToScene(SceneType.BattleScene);
	}
}
