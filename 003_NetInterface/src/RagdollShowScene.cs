/*
 * Scene that shows a fixed set of character ragdolls. Entering runs the base setup, builds the
 * ragdolls through RagdollManager and then toggles the "RagdollShowScene" window; leaving destroys
 * the manager's ragdolls and closes that window before the base teardown runs. Update and touch
 * handling are empty.
 */
using UnityEngine;


public class RagdollShowScene : Scene
{

	
    public RagdollShowScene()
        : base(SceneType.RagdollShowScene)
	{
	}

	/// <summary>
	/// Ragdolls are created after base.OnEnter, so the scene setup is already done when they
	/// appear.
	/// </summary>
	public override void OnEnter()
	{
		 // Initialize Scene
		base.OnEnter();

		// Create Objects
		CreateRagdolls();

        Singleton<WindowManager>.Instance.ToggleWindow("Battle", "RagdollShowScene"); 

	}

	public override void OnExit()
	{

        // Scene-specific objects are removed first, while the base scene is still in place.
        RagdollManager.Instance.DestroyAllRagdolls();

        Singleton<WindowManager>.Instance.CloseWindow("RagdollShowScene");

        // Destroy Scene
		base.OnExit();
	}

    public override void OnUpdate()
	{
    }

	public override void OnTouch()
	{
	}

  
    /// <summary>
    /// Lays the ragdolls out in two rows: nine at y -200 from x -400 to 400 in steps of 100, then
    /// three at y -300 at x -100, 0 and 100. Each keeps the z it was created with, and the returned
    /// ragdoll is used at once, so every path is expected to load.
    /// </summary>
    private void CreateRagdolls()
    {
        Vector3 posOffset = Vector3.zero;

        Ragdoll ragdoll = null;

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/1 Character Berserker/Berserker Prefab");
        ragdoll.Position = new Vector3(-400, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/1Character Berserker text/Berserker Prefab");
        ragdoll.Position = new Vector3(-300, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/2 Character Gladiator/Gladiator Prefab");
        ragdoll.Position = new Vector3(-200, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/3Character Footman/Footman Prefab");
        ragdoll.Position = new Vector3(-100, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/4Character Warrior/Warrior Prefab");
        ragdoll.Position = new Vector3(0, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/5Character GoblinRogue/GoblinRogue Prefab");
        ragdoll.Position = new Vector3(100, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/6Character GoblinKing/Goblinking Prefab");
        ragdoll.Position = new Vector3(200, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/7Character GoblinBow/GoblinBow Prefab");
        ragdoll.Position = new Vector3(300, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/8GoblinBoss Character/GoblinBoss Prefab");
        ragdoll.Position = new Vector3(400, -200, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/Paladin/Paladin Prefab");
        ragdoll.Position = new Vector3(-100, -300, ragdoll.Position.z );
        
        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/Soldier_a_01/Attack_Slash_01");
        ragdoll.Position = new Vector3(0, -300, ragdoll.Position.z );

        ragdoll = RagdollManager.Instance.CreateRagdoll("Data/Character/Soldier_a_02/Soldier_a_02");
        ragdoll.Position = new Vector3(100, -300, ragdoll.Position.z );
    }
}
