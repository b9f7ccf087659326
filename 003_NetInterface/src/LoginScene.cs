/*
 * Login scene: on entry it loads version info and either runs the alpha-version login directly or
 * opens the Login_Start window. On exit it closes every login window and destroys ragdolls.
 */
using UnityEngine;


public class LoginScene : Scene
{
	private Ragdoll _hero;
	
	public LoginScene():base(SceneType.LoginScene)
	{
	}
	
	public override void OnEnter()
	{
		base.OnEnter();
		TableManager.LoadVersionInfo();
		
		if (DebugMonitor.IsAlphaVersionLogin( )) {
			LoginUtility.LoginForAlphaVersion( );
		} else {
			WindowManager.Instance.OpenWindow("Login_Start");
		}
	}
	
	public override void OnExit()
	{
		RagdollManager.Instance.DestroyAllRagdolls();
		WindowManager.Instance.CloseWindow("Login_Platform");
		WindowManager.Instance.CloseWindow("Login_Start");
		WindowManager.Instance.CloseWindow("Login_SelectServer");
		WindowManager.Instance.CloseWindow("Login_SelectPlayer");
		base.OnExit();
	}
	
	public override void OnUpdate()
	{
	}
	
	/// <summary>
	/// Each touch start toggles PinchScale between 2 and 1, so any value other than 2 becomes 2.
	/// Dragging casts a ray from the touch point and moves the hero to whatever it hits. Hero
	/// actions, including the F-key attack, run only when _hero is set.
	/// </summary>
	public override void OnTouch()
	{
		TouchData tData = HotSpot.Instance.GetTouch( 0 );
		
		if (Input.GetKeyDown(KeyCode.F) && _hero != null) {
			_hero.Attack(0);
		}
		
		if (tData.phase == TouchPhase.Began) {
			if (PinchScale == 2.0f) {
				PinchScale = 1.0f;
			} else {
				PinchScale = 2.0f;
			}
		}
		
		if (tData.phase == TouchPhase.Moved) {
			Camera camera = Camera.main;
			if (camera == null) {
				Debug.LogError("Find Camera Failed");
				return ;
			}
			
			Vector3 touchPoint = new Vector3(tData.position.x, tData.position.y, 0);
			
			Ray ray = camera.ScreenPointToRay(touchPoint);
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast (ray, out hit) && _hero != null) {
				_hero.MoveTo(hit.point);
			}
		}
	}
	
	public override void OnPinchScale( float scale )
	{
	}
}
