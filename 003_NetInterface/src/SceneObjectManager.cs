/*
 * Creates scene objects by type. A new T loads the prefab, joins the "Scene" layer when asked,
 * takes the depth when it is a Ragdoll and depth is nonzero, and is then tracked. A failed load
 * returns null and is not tracked. DestroySceneObject ignores null, unloads the object and stops
 * tracking it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景对象的创建和销毁
/// </summary>
public class SceneObjectManager : Singleton<SceneObjectManager>
{
	private List<SceneObject> _objectList = new List<SceneObject>();

	/// <summary>
	/// 加载预制创建场景对象;addToScene为true时加入"Scene"层,depth为Ragdoll的深度
	/// </summary>
	public T CreateSceneObject<T>(string prefabName, bool addToScene, int depth = 0) where T : SceneObject, new()
	{
		T obj = new T();
		if (!obj.Load(prefabName)) {
			return null;
		}
		if (addToScene) {
			obj.AddToScene("Scene");
		}
		Ragdoll ragdoll = obj as Ragdoll;
		if (ragdoll != null && depth != 0) {
			ragdoll.Depth = depth;
		}
		_objectList.Add(obj);
		return obj;
	}

	public void DestroySceneObject(SceneObject obj)
	{
		if (obj == null) {
			return;
		}
		obj.RemoveFromCurrentScene();
		obj.Unload();
		_objectList.Remove(obj);
	}
}
