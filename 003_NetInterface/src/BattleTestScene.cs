/*
 * Opens the BattleTest window after the base scene entry, closes it after the base exit, and
 * ignores touches.
 */
using UnityEngine;

public class BattleTestScene : Scene 
{
	public BattleTestScene() : base(SceneType.BattleTestScene)
	{

	}

	public override void OnEnter()
	{
		base.OnEnter ();
		
		Singleton<WindowManager>.Instance.OpenWindow ("BattleTest");
	}
	
	public override void OnExit()
	{
		base.OnExit ();
		Singleton<WindowManager>.Instance.CloseWindow ("BattleTest");
	}
	
	public override void OnTouch()
	{
	}
}
