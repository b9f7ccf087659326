/*
 * Base class for things placed in the 2D scene. Load instantiates a prefab, records each child
 * exSprite with its starting depth and can add a shadow child; AddToScene parents the object under
 * a named ex2D layer and registers those sprites; Unload reverses all of it. Position, scale,
 * facing and visibility are applied to the instance when one exists, and Alpha is written to every
 * recorded sprite. Update drives the hit flash, while UpdateFadeOut is a separate per-frame call
 * that lowers alpha over FadeOutTime and then hides the object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景对象基类:预制的加载/卸载,所在的ex2D层,位置,显示和透明度
/// </summary>
public class SceneObject
{
	//影子预制
	private const string ShadowPrefab = "Data/Scene/SceneObject/Shadow/Shadow";
	//淡出时间(秒)
	private const float FadeOutTime = 0.5f;
	//受击闪烁时间和闪烁间隔(秒)
	private const float FlashTime = 0.3f;
	private const float FlashInterval = 0.05f;

	protected GameObject _gameObject = null;
	protected GameObject _shadowObj = null;
	/// <summary>
	/// Load reads this flag, so it must be set before loading for a shadow to be created.
	/// </summary>
	protected bool _hasShadow = false;
	protected string _prefabName = string.Empty;
	//所在层的名字
	protected string _currentScene = string.Empty;
	protected List<InternalSprite> _spriteList = new List<InternalSprite>();
	protected bool _visible = true;
	protected float _alpha = 1f;

	private Vector3 _position = Vector3.zero;
	private float _scale = 1f;
	private bool _isForwardRight = true;
	private bool _isFadingOut = false;
	private float _flashTime = 0f;

	public SceneObject ()
	{
	}

	public string PrefabName {
		get { return _prefabName; }
	}

	public GameObject GetGameObject {
		get { return _gameObject; }
	}

	public virtual bool Load (string prefabName)
	{
		// Reloading first unloads, which also leaves the current layer and clears its name, so
		// AddToScene must be called again after a reload.
		if (_gameObject != null) {
			Unload ();
		}
		Object prefab = Resources.Load (prefabName);
		if (prefab == null) {
			Debug.LogError (string.Format ("Prefab {0} Not Exists", prefabName));
			return false;
		}
		_gameObject = Object.Instantiate (prefab) as GameObject;
		if (_gameObject == null) {
			return false;
		}
		_prefabName = prefabName;
		// Sprites are recorded before the shadow is created, so shadow sprites are not in the list
		// and are skipped by layer registration and Alpha.
		foreach (exSprite sprite in _gameObject.GetComponentsInChildren<exSprite> ()) {
			_spriteList.Add (new InternalSprite (sprite));
		}
		if (_hasShadow) {
			Object shadowPrefab = Resources.Load (ShadowPrefab);
			if (shadowPrefab != null) {
				_shadowObj = Object.Instantiate (shadowPrefab) as GameObject;
				if (_shadowObj != null) {
					_shadowObj.transform.parent = _gameObject.transform;
					_shadowObj.transform.localPosition = Vector3.zero;
				}
			}
		}
		_visible = true;
		_alpha = 1f;
		_isFadingOut = false;
		_flashTime = 0f;
		return true;
	}

	public virtual void Unload ()
	{
		RemoveFromCurrentScene ();
		if (_shadowObj != null) {
			Object.Destroy (_shadowObj);
			_shadowObj = null;
		}
		if (_gameObject != null) {
			Object.Destroy (_gameObject);
			_gameObject = null;
		}
		_spriteList.Clear ();
		_prefabName = string.Empty;
		_isFadingOut = false;
		_flashTime = 0f;
	}

	/// <summary>
	/// 加入ex2D渲染的某一层
	/// </summary>
	public void AddToScene (string sceneName)
	{
		// An object sits on one layer at a time, so the old layer is left first. The name is kept
		// even when the layer or the instance is missing, so a later RemoveFromCurrentScene still
		// tries that layer.
		RemoveFromCurrentScene ();
		_currentScene = sceneName;
		exLayer layer = GetLayer (_currentScene);
		if (layer == null || _gameObject == null) {
			return;
		}
		AttachToTransform (layer.transform);
		foreach (InternalSprite item in _spriteList) {
			layer.Add (item.sprite);
		}
	}

	public void RemoveFromCurrentScene ()
	{
		if (string.IsNullOrEmpty (_currentScene)) {
			return;
		}
		exLayer layer = GetLayer (_currentScene);
		// The name is cleared before the layer check, so a missing layer still leaves the object
		// in no scene.
		_currentScene = string.Empty;
		if (layer == null) {
			return;
		}
		foreach (InternalSprite item in _spriteList) {
			layer.Remove (item.sprite);
		}
		// The object is unparented only while it sits directly under this layer, so a parent set
		// through AttachToTransform stays.
		if (_gameObject != null && _gameObject.transform.parent == layer.transform) {
			_gameObject.transform.parent = null;
		}
	}

	//挂到指定节点下,保持局部坐标
	public void AttachToTransform (Transform parent)
	{
		if (_gameObject == null) {
			return;
		}
		Vector3 localPosition = _gameObject.transform.localPosition;
		_gameObject.transform.parent = parent;
		_gameObject.transform.localPosition = localPosition;
	}

	public Vector3 Position {
		get {
			if (_gameObject != null) {
				return _gameObject.transform.localPosition;
			}
			return _position;
		}
		set {
			_position = value;
			if (_gameObject != null) {
				_gameObject.transform.localPosition = value;
			}
		}
	}

	public Vector3 WorldPosition {
		get {
			if (_gameObject != null) {
				return _gameObject.transform.position;
			}
			return _position;
		}
	}

	public float Scale {
		get { return _scale; }
		set {
			_scale = value;
			if (_gameObject != null) {
				Vector3 scale = _gameObject.transform.localScale;
				// The sign of x is kept so the facing survives a scale change; for example, x at
				// -1 with Scale 2 gives x -2 and y 2.
				scale.x = scale.x < 0 ? -_scale : _scale;
				scale.y = _scale;
				_gameObject.transform.localScale = scale;
			}
		}
	}

	//朝向:向左时水平翻转
	public virtual bool IsForwardRight {
		get { return _isForwardRight; }
		set {
			_isForwardRight = value;
			if (_gameObject != null) {
				Vector3 scale = _gameObject.transform.localScale;
				scale.x = _isForwardRight ? Mathf.Abs (scale.x) : -Mathf.Abs (scale.x);
				_gameObject.transform.localScale = scale;
			}
		}
	}

	public virtual void SetVisible (bool visible)
	{
		_visible = visible;
		if (_gameObject != null) {
			_gameObject.SetActive (visible);
		}
	}

	public bool GetVisible ()
	{
		return _visible;
	}

	public virtual float Alpha {
		get {
			return _alpha;
		}
		set {
			// Values outside 0..1 are clamped, so 1.4 becomes 1; only sprites recorded by Load are
			// recolored.
			_alpha = Mathf.Clamp01 (value);
			foreach (InternalSprite item in _spriteList) {
				Color color = item.sprite.color;
				color.a = _alpha;
				item.sprite.color = color;
			}
		}
	}

	public virtual void AdjustDepth ()
	{
	}

	public virtual void Update ()
	{
		UpdateFlash ();
	}

	//受击闪烁
	public void Flash ()
	{
		_flashTime = FlashTime;
	}

	private void UpdateFlash ()
	{
		if (_flashTime <= 0f) {
			return;
		}
		_flashTime -= Time.deltaTime;
		if (_flashTime <= 0f) {
			_flashTime = 0f;
			// When the flash ends, alpha goes back to 1, or to 0 while hidden, and this replaces
			// any partial fade value.
			Alpha = _visible ? 1f : 0f;
			return;
		}
		// The alpha flips every FlashInterval: 0.27 s left gives int(5.4)=5, which is odd, so 0.3;
		// 0.22 s gives 4, which is even, so 1.
		Alpha = ((int)(_flashTime / FlashInterval)) % 2 == 0 ? 1f : 0.3f;
	}

	//开始淡出,淡出结束后隐藏
	public void FadeOut ()
	{
		_isFadingOut = true;
	}

	public void UpdateFadeOut ()
	{
		if (!_isFadingOut) {
			return;
		}
		// Alpha drops by a share of full opacity each frame, so a fade from 1 takes FadeOutTime
		// seconds and a lower start ends sooner.
		float alpha = Alpha - Time.deltaTime / FadeOutTime;
		if (alpha <= 0f) {
			_isFadingOut = false;
			SetVisible (false);
			return;
		}
		Alpha = alpha;
	}

	//点击用的数据
	public UserInfo GetUserInfo ()
	{
		if (_gameObject == null) {
			return null;
		}
		return CommonUtility.AddComponent<UserInfo> (_gameObject);
	}

	private exLayer GetLayer (string name)
	{
		ex2DRenderer renderer = ex2DRenderer.instance;
		if (renderer == null || string.IsNullOrEmpty (name)) {
			return null;
		}
		return renderer.GetLayer (name);
	}
}
