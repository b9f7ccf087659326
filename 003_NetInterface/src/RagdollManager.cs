/*
 * Owns every ragdoll on the battlefield through a lazily created shared instance. CreateRagdoll
 * loads a prefab, adds it to the scene named Scene at z 17000 and lists it. Update forwards to
 * each ragdoll, and the destroy methods remove each one from its scene, unload it and unlist it.
 * BattleScene's StopBattle calls DestroyAllRagdolls.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ragdoll管理类
/// 用来管理战场中所有的Ragdoll
/// </summary>
public class RagdollManager
{
	/// <summary>
	/// Ragdoll列表
	/// </summary>
	private List<Ragdoll> _ragdollList = new List<Ragdoll>();

	/// <summary>
	/// 静态实例
	/// </summary>
	private static RagdollManager _instance = null;
	public static RagdollManager Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new RagdollManager();
			}
			return _instance;
		}
	}

	/// <summary>
	/// 构造函数
	/// </summary>
	public RagdollManager ()
	{
		
	}

	/// <summary>
	/// 析构函数
	/// </summary>
	~RagdollManager ()
	{
		DestroyAllRagdolls ();
	}

	/// <summary>
	/// 通过Ragdoll预制名字创建Ragdoll对象
	/// </summary>
	public Ragdoll CreateRagdoll (string prefabName)
	{
		Ragdoll ragdoll = new Ragdoll ();
		ragdoll.Load (prefabName);
		ragdoll.AddToScene ("Scene");
		ragdoll.Position = new Vector3(0.0f, 0.0f, 17000.0f);
		_ragdollList.Add (ragdoll);
		return ragdoll;
	}

	/// <summary>
	/// 销毁Ragdoll对象
	/// </summary>
	public void DestroyRagdoll (Ragdoll ragdoll)
	{
		// A null ragdoll is ignored; a ragdoll not in the list is still removed from its scene and
		// unloaded.
		if (ragdoll == null) {
			return;
		}
		Debug.Log(string.Format ("Destroy Ragdoll {0}", ragdoll.PrefabName));
		ragdoll.RemoveFromCurrentScene ();
		ragdoll.Unload ();
		_ragdollList.Remove (ragdoll);
	}

	/// <summary>
	/// 销毁所有Ragdoll对象
	/// </summary>
	public void DestroyAllRagdolls ()
	{
		foreach (Ragdoll ragdoll in _ragdollList) {
			Debug.Log(string.Format("Destroy Ragdoll {0}", ragdoll.PrefabName));
			ragdoll.RemoveFromCurrentScene();
			ragdoll.Unload ();
		}
		_ragdollList.Clear ();
	}

	/// <summary>
	/// 更新所有Ragdoll对象
	/// </summary>
	public void Update ()
	{
		foreach (Ragdoll ragdoll in _ragdollList) {
			ragdoll.Update ();
		}
	}

	/// <summary>
	/// 获取枚举器，只读，禁止修改元素
	/// </summary>
	public List<Ragdoll> GetRagdollEnumerater()
	{
		// Returns the live list, not a copy, so adding or removing ragdolls while Update or
		// DestroyAllRagdolls iterates it throws.
		return _ragdollList;
	}

}
