/*
 * Loading scene: on entry it sets the main camera's orthographic size to 350 and opens the Load
 * window; on exit it destroys all ragdolls and closes that window.
 */
using UnityEngine;


public class LoadScene : Scene
{
	public LoadScene():base(SceneType.LoginScene)
	{
	}
	
	public override void OnEnter()
	{
		base.OnEnter();
		UnityEngine.Camera.main.orthographicSize = 350;
		
		WindowManager.Instance.OpenWindow("Load");
	}
	
	public override void OnExit()
	{
		RagdollManager.Instance.DestroyAllRagdolls();
		WindowManager.Instance.CloseWindow("Load");
		base.OnExit();
	}
	
	public override void OnUpdate()
	{
	}
}
