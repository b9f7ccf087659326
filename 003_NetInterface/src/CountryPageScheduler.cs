/*
 * Singleton that owns the pools of flag, road and waypoint scene objects and the loaded
 * CountryPage instances keyed by country ID. Pages take objects through the Alloc methods while
 * loading and return them through the Free methods while unloading, so scene objects are reused
 * instead of recreated. PreLoad fills the pools ahead of time; without it the Alloc methods create
 * objects on demand. LoadCountryPage and UnloadCountryPage keep the dictionary in step with what
 * is built in the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CountryPageScheduler : Singleton<CountryPageScheduler>
{
	private Queue<FlagObject> _flagPool = new Queue<FlagObject>();
	private Queue<RoadObject> _roadPool = new Queue<RoadObject>();
	private Queue<WaypointObject> _wayPtPool = new Queue<WaypointObject>();
	/// <summary>
	/// Loaded pages by country ID, sorted so range unloading and visibility passes visit countries
	/// in ID order.
	/// </summary>
	private SortedDictionary<int, CountryPage> _countryPageDict = new SortedDictionary<int, CountryPage>();
	/// <summary>
	/// Scratch list reused by UnloadCountriesExceptWithinRange.
	/// </summary>
	private List<CountryPage> _tempList = new List<CountryPage> ();
	
	public CountryPageScheduler ()
	{
	}
	
	/// <summary>
	/// Creates 32 flags, 32 roads and 64 waypoints, taking each out of the current scene before
	/// queuing it.
	/// </summary>
	public void PreLoad()
	{
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		FlagObject flag = null;
		for (int i = 0; i < 32; ++i) {
			flag = sceneMgr.CreateSceneObject<FlagObject>("Data/Scene/SceneObject/Country/CityFlag", false, 0);
			flag.RemoveFromCurrentScene();
			_flagPool.Enqueue( flag );
		}
		RoadObject road = null;
		for (int i = 0; i < 32; ++i) {
			road = sceneMgr.CreateSceneObject<RoadObject>("Data/Scene/SceneObject/Country/Road", false, 0);
			road.RemoveFromCurrentScene();
			_roadPool.Enqueue( road );
		}
		WaypointObject wayPt = null;
		for (int i = 0; i < 64; ++i) {
			wayPt = sceneMgr.CreateSceneObject<WaypointObject>("Data/Scene/SceneObject/Country/Waypoint", false, 0);
			wayPt.RemoveFromCurrentScene();
			_wayPtPool.Enqueue( wayPt );
		}
	}
	
	/// <summary>
	/// When the pool is empty it first grows by 16 hidden flags, so the dequeue always has an
	/// object to take.
	/// </summary>
	public FlagObject AllocFlagObject()
	{
		if (_flagPool.Count == 0) {
			FlagObject flag = null;
			SceneObjectManager sceneMgr = SceneObjectManager.Instance;
			for (int i = 0; i < 16; ++i) {
				flag = sceneMgr.CreateSceneObject<FlagObject>("Data/Scene/SceneObject/Country/CityFlag", false, 0);
				flag.SetVisible(false);
				_flagPool.Enqueue( flag );
			}
		}
		FlagObject ret = _flagPool.Dequeue();
		return ret;
	}
	
	/// <summary>
	/// Reparents the flag to the Scene layer and hides it before pooling; if that layer is not
	/// found, the flag is not returned to the pool.
	/// </summary>
	public void FreeFlagObject(FlagObject flagObject)
	{
		ex2DRenderer renderer = ex2DRenderer.instance;
		exLayer layer = renderer.GetLayer( "Scene" );
		if (layer != null) {
			flagObject.AttachToTransform( layer.transform );
			flagObject.SetVisible( false );
			_flagPool.Enqueue( flagObject );
		}
	}
	
	public RoadObject AllocRoadObject()
	{
		if (_roadPool.Count == 0) {
			RoadObject road = null;
			SceneObjectManager sceneMgr = SceneObjectManager.Instance;
			for (int i = 0; i < 16; ++i) {
				road = sceneMgr.CreateSceneObject<RoadObject>("Data/Scene/SceneObject/Country/Road", false, 0);
				road.SetVisible(false);
				_roadPool.Enqueue( road );
			}
		}
		RoadObject ret = _roadPool.Dequeue();
		return ret;
	}
	
	public void FreeRoadObject(RoadObject roadObject)
	{
		ex2DRenderer renderer = ex2DRenderer.instance;
		exLayer layer = renderer.GetLayer( "Scene" );
		
		roadObject.AttachToTransform( layer.transform );
		roadObject.SetVisible( false );
		_roadPool.Enqueue( roadObject );
	}
	
	/// <summary>
	/// Grows by 32 waypoints when empty, twice the step used for flags and roads.
	/// </summary>
	public WaypointObject AllocWaypointObject()
	{
		if (_wayPtPool.Count == 0) {
			WaypointObject wayPt = null;
			SceneObjectManager sceneMgr = SceneObjectManager.Instance;
			for (int i = 0; i < 32; ++i) {
				wayPt = sceneMgr.CreateSceneObject<WaypointObject>("Data/Scene/SceneObject/Country/Waypoint", false, 0);
				wayPt.SetVisible(false);
				_wayPtPool.Enqueue( wayPt );
			}
		}
		WaypointObject ret = _wayPtPool.Dequeue();
		return ret;
	}
	
	public void FreeWaypointObject(WaypointObject waypointObject)
	{
		ex2DRenderer renderer = ex2DRenderer.instance;
		exLayer layer = renderer.GetLayer( "Scene" );
		if (layer != null) {
			waypointObject.AttachToTransform( layer.transform );
			waypointObject.SetVisible( false );
			_wayPtPool.Enqueue( waypointObject );
		}
	}
	
	/// <summary>
	/// Only empties the queues; the pooled objects themselves are not touched here.
	/// </summary>
	public void ClearPool()
	{
		_flagPool.Clear();
		_roadPool.Clear();
		_wayPtPool.Clear();
	}
	
	// Unload unwanted countries
	public void UnloadCountriesExceptWithinRange(int minId, int maxId)
	{
		// Pages are collected first and removed afterwards because a SortedDictionary cannot be
		// modified while it is being enumerated. The range is inclusive: with pages 1 to 5 loaded
		// and a range of 2 to 3, pages 1, 4 and 5 are unloaded.
		_tempList.Clear();
		foreach (KeyValuePair<int, CountryPage> pair in _countryPageDict) {
			// CountryPage object with index of ~id~ attached in scene
			if (pair.Key < minId || pair.Key > maxId) {
				_tempList.Add( pair.Value );
			}
		}
		foreach (CountryPage obj in _tempList) {
			obj.UnloadCountry();
			_countryPageDict.Remove( obj.CountryID );
		}
	}
	
	public bool IsLoadedCountry(int countryId)
	{
		return _countryPageDict.ContainsKey(countryId);
	}
	
	public CountryPage GetCountryPage(int countryId)
	{
		if (! _countryPageDict.ContainsKey( countryId )) {
			return null;
		}
		return _countryPageDict[countryId];
	}
	
	/// <summary>
	/// Returns the already loaded page if there is one; otherwise builds a new page and registers
	/// it only after LoadCountry finishes.
	/// </summary>
	public CountryPage LoadCountryPage(int countryId)
	{
		if (_countryPageDict.ContainsKey( countryId )) {
			return _countryPageDict[countryId];
		}
		
		CountryPage ret = new CountryPage();
		ret.LoadCountry( countryId );
		_countryPageDict[countryId] = ret;
		return ret;
	}

	/// <summary>
	/// Unknown IDs are ignored.
	/// </summary>
	public void UnloadCountryPage(int countryId)
	{
		if (! _countryPageDict.ContainsKey( countryId )) {
			return; 
		}
		CountryPage countryPage = _countryPageDict[countryId];
		
		// Detach from scene
		countryPage.DetachFromScene();
		_countryPageDict.Remove( countryId );
		countryPage.UnloadCountry();
	}

	/// <summary>
	/// Unloads every page, which returns their objects to the pools, then empties the pools as
	/// well.
	/// </summary>
	public void UnloadAllCountryPages()
	{
		foreach (CountryPage countryPage in _countryPageDict.Values) {
			countryPage.UnloadCountry();
		}
		_countryPageDict.Clear();
		ClearPool();
	}
	
	public void AdjustAllCitiesVisiblity()
	{
		foreach (CountryPage countryPage in _countryPageDict.Values) {
			countryPage.AdjustCityVisibility();
		}
	}
	
	public void Clear()
	{
		UnloadAllCountryPages();
	}
}
