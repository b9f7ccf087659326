/*
 * Base class for one scene type. OnEnter looks the type up in the scene table, instantiates that
 * prefab and registers its ex2D sprites with the renderer's "Scene" layer, and OnExit undoes both.
 * Subclasses override OnUpdate, OnTouch and OnPinchScale, and setting PinchScale calls that hook
 * with the new value. The drag rectangle is built from a center and a size. Raycast sends a screen
 * point through the main camera into physics and reports false with an empty hit when there is no
 * main camera.
 */
using UnityEngine;

/// <summary>
/// 场景基类:场景预制的加载/卸载,拖动区域,触摸与缩放事件
/// </summary>
public class Scene
{
	private SceneType _type;
	//场景预制实例
	private GameObject _sceneObject = null;
	//可拖动的区域
	private Rect _region = new Rect();
	private float _pinchScale = 1.0f;

	public bool AllowDrag = false;
	protected bool draging = false;
	protected Vector2 firstMousePos = Vector2.zero;
	protected Vector3 firstScenePos = Vector3.zero;

	public Scene(SceneType type)
	{
		_type = type;
	}

	public SceneType Type {
		get { return _type; }
	}

	public Rect Region {
		get { return _region; }
	}

	public void SetRegion(Vector2 center, float width, float height)
	{
		// Example: center (0,0), width 10 and height 4 give Rect(-5, -2, 10, 4), where x and y are
		// the minimum corner.
		_region = new Rect(center.x - width * 0.5f, center.y - height * 0.5f, width, height);
	}

	public float PinchScale {
		get { return _pinchScale; }
		set {
			_pinchScale = value;
			OnPinchScale(_pinchScale);
		}
	}

	//加载场景表里该类型的场景预制
	public virtual void OnEnter()
	{
		item_scene config = TableManager.GetSceneConfig((int)_type);
		if (config != null) {
			LoadScene(config.prefab_name);
		}
	}

	public virtual void OnExit()
	{
		UnloadScene();
	}

	public virtual void OnUpdate()
	{
	}

	public virtual void OnTouch()
	{
	}

	public virtual void OnPinchScale(float scale)
	{
	}

	public bool LoadScene(string prefabName)
	{
		// Any previous prefab is removed first, so at most one scene instance is held; an empty
		// name then leaves no scene loaded.
		UnloadScene();
		if (string.IsNullOrEmpty(prefabName)) {
			return false;
		}
		Object prefab = Resources.Load(prefabName);
		if (prefab == null) {
			Debug.LogError(string.Format("Scene Prefab {0} Not Exists", prefabName));
			return false;
		}
		_sceneObject = Object.Instantiate(prefab) as GameObject;
		if (_sceneObject == null) {
			return false;
		}
		exLayer layer = GetSceneLayer();
		if (layer != null) {
			_sceneObject.transform.parent = layer.transform;
			// Sprites are added after parenting, and UnloadScene removes the same set before it
			// destroys the instance.
			foreach (exSprite sprite in _sceneObject.GetComponentsInChildren<exSprite>()) {
				layer.Add(sprite);
			}
		}
		return true;
	}

	public void UnloadScene()
	{
		if (_sceneObject == null) {
			return;
		}
		exLayer layer = GetSceneLayer();
		if (layer != null) {
			foreach (exSprite sprite in _sceneObject.GetComponentsInChildren<exSprite>()) {
				layer.Remove(sprite);
			}
		}
		Object.Destroy(_sceneObject);
		_sceneObject = null;
	}

	//屏幕坐标射线检测场景中的碰撞体
	public bool Raycast(Vector2 screenPos, out RaycastHit hit)
	{
		Camera camera = Camera.main;
		if (camera == null) {
			hit = new RaycastHit();
			return false;
		}
		Ray ray = camera.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0));
		return Physics.Raycast(ray, out hit);
	}

	private exLayer GetSceneLayer()
	{
		ex2DRenderer renderer = ex2DRenderer.instance;
		if (renderer == null) {
			return null;
		}
		return renderer.GetLayer("Scene");
	}
}
