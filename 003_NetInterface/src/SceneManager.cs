/*
 * Keeps one Scene per SceneType and lets callers create, fetch, destroy and switch between them.
 * Update ticks every stored scene in SceneType order, while touches, received through the
 * InputManager registration made in the constructor, go only to the current scene. A scene must
 * exist via CreateScene before SwitchToScene can make it current.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneManager : TouchEventHandler
{
	/// <summary>
	/// Each constructed instance, including the one Instance builds lazily, is registered to
	/// receive OnTouch.
	/// </summary>
	public SceneManager()
	{
		Singleton<InputManager>.Instance.AddTouchEventHandler(this);
	}
	
    private static SceneManager _instance = null;
    public static SceneManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SceneManager();
            }
            return _instance;
        }
    }

    #region scenes container
    private Scene _currentScene;
    public Scene CurrentScene
    {
        get
        {
            return _currentScene;
        }
    }
    private SortedDictionary<SceneType, Scene> _sceneBuckets = new SortedDictionary<SceneType, Scene>();

    public bool IsSceneExists(SceneType type)
    {
        return _sceneBuckets.ContainsKey(type);
    }

    public Scene GetScene(SceneType type)
    {
        if (_sceneBuckets.ContainsKey(type))
        {
            return _sceneBuckets[type];
        }
        return null;
    }

    /// <summary>
    /// An existing entry is returned unchanged; if it is not a T, the as cast yields null and no
    /// new scene is created.
    /// </summary>
    public T CreateScene<T>(SceneType type) where T : Scene, new()
    {
        if (IsSceneExists(type))
        {
            return GetScene(type) as T;
        }
        T scene = new T();
        _sceneBuckets[type] = scene;
        return scene;
    }

    public void DestroyScene(SceneType type)
    {
        if (IsSceneExists(type))
        {
            Scene sc = GetScene(type);
            // Current is cleared before unloading, and OnExit is not called on this path.
            if (sc == _currentScene)
            {
                _currentScene = null;
            }
            sc.UnloadScene();
            _sceneBuckets.Remove(type);
        }
    }

    public void DestroyAllScenes()
    {
        foreach (var p in _sceneBuckets)
        {
            p.Value.UnloadScene();
        }
        _sceneBuckets.Clear();
        _currentScene = null;
    }
    #endregion

    public bool SwitchToScene(SceneType type)
    {
        Scene scene = GetScene(type);
        if (scene == null)
        {
            return false;
        }

        // Re-selecting the current scene returns true without repeating OnExit and OnEnter.
        if (_currentScene != null && _currentScene == scene)
        {
            return true;
        }

        if (_currentScene != null)
        {
            _currentScene.OnExit();
            _currentScene = null;
        }

        _currentScene = scene;
        if (_currentScene != null)
        {
            _currentScene.OnEnter();
        }
        return true;
    }

    public void Update()
    {
        // All stored scenes are updated, not only the current one.
        foreach (var p in _sceneBuckets)
        {
            p.Value.OnUpdate();
        }
    }

    override public void OnTouch()
    {
        if (_currentScene != null)
        {
            _currentScene.OnTouch();
        }
    }
}
