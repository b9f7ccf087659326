/*
 * Builds and maintains one country's page of the world map: a prefab instantiated under the Scene
 * layer, plus pooled flag, road and waypoint objects placed on it from table data. LoadCountry
 * runs its steps in a fixed order because of what each step needs. CreateHeadTransform sets
 * _countryObj and _bg, which every Create method attaches to or checks. AdjustCityVisibility then
 * restyles what the Create methods stored in the three dictionaries. Table positions are left-top
 * offsets, converted through GetAnyPosition and each object's CalcCenterPosition, and
 * UnloadCountry hands the pooled objects back to CountryPageScheduler before destroying the prefab
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class CountryPage
{
	/// <summary>
	/// Set only by LoadCountry; every table lookup in this class uses it, so nothing here works
	/// before LoadCountry has run.
	/// </summary>
	private int _countryId;
	/// <summary>
	/// The instantiated prefab that flags, roads and waypoints are parented to; destroyed and
	/// nulled by DestroyHeadTransform.
	/// </summary>
	private GameObject _countryObj;
	/// <summary>
	/// The prefab's "bg" child, whose sprite size gives Width and Height; CreateFlags returns early
	/// and Width/Height read zero while it is null.
	/// </summary>
	protected GameObject _bg = null;
	private Rect _region = new Rect();
	public Rect Region {
		get { return _region; }
	}
	/// <summary>
	/// No code in this class assigns it, so it stays at Vector2.zero and GetAnyPosition measures
	/// from the origin.
	/// </summary>
	private Vector2 _position = Vector2.zero;
	public Vector2 Position {
		get { return _position; }
	}
	/// <summary>
	/// Name DestroyHeadTransform searches for under the Scene layer; LoadCountry sets Country_{id}
	/// and CreateHeadTransform then replaces it with the instance's actual name.
	/// </summary>
	private string _headName = string.Empty;
	
	/// <summary>
	/// Keyed by city point Seq and sorted, so AdjustCityVisibility visits cities in Seq order. The
	/// same key is used to look up roads and waypoint lists, so a city's Seq doubles as the road ID
	/// it owns.
	/// </summary>
	private SortedDictionary<int, FlagObject> _flagObjects = new SortedDictionary<int, FlagObject>();
	private Dictionary<int, RoadObject> _roadObjects = new Dictionary<int, RoadObject>();
	/// <summary>
	/// Scene waypoints per road ID, appended in the order of TableManager.GetMapWaypointList, so
	/// index i here matches index i in that table list.
	/// </summary>
	private Dictionary<int, List<WaypointObject> > _waypointsDict = new Dictionary<int, List<WaypointObject> >();
	
	/// <summary>
	/// Direct prefab children named CityBook, collected by CreateHeadTransform and restyled by
	/// AdjustUnlockMoviePlayVisibility.
	/// </summary>
	List<GameObject> unlockMoviePlayList = new List<GameObject> ();
	
	public CountryPage ()
	{
	}
	
	/// <summary>
	/// Maps a city point's Seq in this country to its CityID and asks MainSceneUtility for that
	/// city's status; a Seq with no table row counts as Disable.
	/// </summary>
	public CityStatus GetCityStatus(int seq)
	{
		item_map_citypoint cityPt = TableManager.GetMapCityPoint(_countryId, seq);
		if (cityPt == null) {
			return CityStatus.Disable;
		}
		CityStatus status = MainSceneUtility.GetCityStatus(cityPt.CityID);
		return status;
	}
	
	/// <summary>
	/// Linear scan for the CityID that CreateFlags stored in each flag's UserInfo.intValue; returns
	/// null when no flag carries it. FindFlagObject looks up by Seq instead.
	/// </summary>
	public FlagObject GetFlagObject(int cityID)
	{		
		UserInfo info = null;
		foreach (FlagObject flagObject in _flagObjects.Values) {
			info = flagObject.GetUserInfo();
			if (info.intValue == cityID) {
				return flagObject;
			}
		}
		return null;
	}
	
	/// <summary>
	/// waypointSeq is 1-based, so 1 reads the first table entry. Returns the trimmed active icon
	/// name, or empty when the road has no waypoint list.
	/// </summary>
	public string GetWaypointMenuUnlockIconName(int roadID, int waypointSeq)
	{
		List<item_map_waypoint> wayPointList = TableManager.GetMapWaypointList(_countryId, roadID);
		if (wayPointList == null) {
			Debug.LogError( string.Format("There is no waypoints") );
			return string.Empty;
		}
		item_map_waypoint waypoint = wayPointList[waypointSeq - 1];
		if (waypoint == null) {
			Debug.LogError( string.Format("Waypoint {0} does not Exists !", waypointSeq) );
			return string.Empty;
		}
		
		string icon = waypoint.Icon_Active.Trim();
		return icon;
	}
	
	/// <summary>
	/// waypointSeq is 1-based, and the scene object and the table row at waypointSeq - 1 describe
	/// the same waypoint. Unknown roads and out-of-range sequences are ignored without logging.
	/// </summary>
	public void SetWaypointVisibility(int roadID, int waypointSeq, bool visible)
	{
		if (!_waypointsDict.ContainsKey(roadID)) {
			return;
		}
		List<WaypointObject> waypointList = _waypointsDict[roadID];
		if (waypointSeq < 1 || waypointSeq > waypointList.Count) {
			return;
		}
		WaypointObject waypoint = waypointList[waypointSeq - 1];
		
		List<item_map_waypoint> wayPointList = TableManager.GetMapWaypointList(_countryId, roadID);
		if (wayPointList == null) {
			Debug.LogError( string.Format("There is no waypoints") );
			return;
		}
		item_map_waypoint staticWaypoint = wayPointList[waypointSeq - 1];
		if (staticWaypoint == null) {
			Debug.LogError( string.Format("Waypoint {0} does not Exists !", waypointSeq) );
			return;
		}
		string iconFileName = staticWaypoint.Icon_Active.Trim();
		
		// Only showing changes the texture: the row's active icon if it has one, otherwise the
		// country's ActiveRoadPoint. Hiding leaves the current texture as it is.
		if (visible) {
			if (iconFileName == string.Empty) {
				item_country country = TableManager.GetCountry( _countryId );
				if (country == null) {
					Debug.LogError( string.Format("Country {0} Does not Exists !", _countryId));
					return;
				}
				waypoint.SetTexture(country.ActiveRoadPoint);
			}
			else {
				waypoint.SetTexture(iconFileName);
			}
		}
		waypoint.SetVisible(visible);
	}
	
	/// <summary>
	/// An unknown Seq is ignored; only the texture changes, visibility is untouched.
	/// </summary>
	public void SetFlagActive(int seq)
	{
		if (!_flagObjects.ContainsKey(seq)) {
			return;
		}
		FlagObject flag = _flagObjects[seq];
		flag.SetTexture(flag.ActiveTexture);
	}
	
	public void SetRoadVisibility(int roadID, bool visible)
	{
		if (!_roadObjects.ContainsKey(roadID)) {
			return;
		}
		RoadObject roadObj = _roadObjects[roadID];
		roadObj.SetVisible(visible);
	}
	
	/// <summary>
	/// Restyles every flag, plus the road and waypoints keyed by the same Seq, from the city's
	/// current status. It runs at the end of LoadCountry and again for every page via
	/// CountryPageScheduler.AdjustAllCitiesVisiblity, so it sets textures and visibility outright
	/// rather than building on earlier state.
	/// </summary>
	public void AdjustCityVisibility()
	{
		MainGameData gameData = GameData.globalData.windowData.mainGameData;
		item_country countryData = TableManager.GetCountry( _countryId );
	
		FlagObject flagObj = null;
		CityStatus status = CityStatus.Disable;
		bool needPlayReachRoadEndPoint = false;
		
		foreach (KeyValuePair<int, FlagObject> pair in _flagObjects) {
			// At the begininning
			needPlayReachRoadEndPoint = false;
			flagObj = pair.Value;
			status = GetCityStatus(pair.Key);
			
			// Marks the city whose Seq equals the road ID in mainGameData, or the next Seq, when
			// that road belongs to this country and an animation is pending.
			if (gameData.roadID != 0) {
				if (pair.Key == gameData.roadID || pair.Key == gameData.roadID + 1) {
					if (gameData.roadCountryID == CountryID && gameData.NeedPlayAnimation) {
						needPlayReachRoadEndPoint = true;
					}
				}
			}
			
			switch (status) {
			// Locked city: flag disabled, road hidden, and every waypoint reset to the country's
			// plain RoadPoint texture and hidden.
			case CityStatus.Disable:
				flagObj.SetTexture(flagObj.DisableTexture);
				if (_roadObjects.ContainsKey(pair.Key)) {
					SetRoadVisibility(pair.Key, false);
				}
				if (_waypointsDict.ContainsKey(pair.Key)) {
					List<WaypointObject> waypoints = _waypointsDict[pair.Key];
					foreach (WaypointObject wayPt in waypoints) {
						wayPt.SetTexture(countryData.RoadPoint);
						wayPt.SetVisible(false);
					}
				}
				break;
			// Current city: road stays hidden, and waypoints show active up to the furthest one
			// whose dungeon is finished and grey after it.
			case CityStatus.Active:
				flagObj.SetTexture(flagObj.ActiveTexture);
				if (_roadObjects.ContainsKey(pair.Key)) {
					SetRoadVisibility(pair.Key, false);
				}
				if (_waypointsDict.ContainsKey(pair.Key)) {
					item_map_waypoint wayPtStatic = null;
					List<item_map_waypoint> wayPts = TableManager.GetMapWaypointList( _countryId, pair.Key );
					int activeWayPointSeq = 0;
					// Scans from the last waypoint backwards, skipping rows with DungeonID 0, and
					// stops at the first whose dungeon is finished in main or elite mode. With 5
					// waypoints and only index 2 finished, activeWayPointSeq becomes 3; if none is
					// finished it stays 0 and all are grey.
					for (int idx = wayPts.Count - 1; idx >= 0; --idx ) {
						wayPtStatic = wayPts[idx];
						if (wayPtStatic.DungeonID == 0) {
							continue;
						}
						if (MainSceneUtility.IsFinishedMainThreadFB(wayPtStatic.DungeonID) ||
						    MainSceneUtility.IsFinishedEliteFB(wayPtStatic.DungeonID)) {
							activeWayPointSeq = idx + 1;
							break;
						}
					}
					
					WaypointObject wayPt = null;
					List<WaypointObject> wayPts2 = _waypointsDict[pair.Key];
					string activeIconName = string.Empty;
					string greyIconName = string.Empty;
					// Walks the table list and the scene list in parallel. With activeWayPointSeq
					// 3, indices 0 to 2 get the active icon (ActiveRoadPoint when blank) and index
					// 3 onward gets the grey icon (RoadPoint when blank). All are made visible
					// either way.
					for (int idx = 0; idx < wayPts.Count; ++idx) {
						wayPt = wayPts2[idx];
						wayPtStatic = wayPts[idx];
						
						if (idx < activeWayPointSeq) {
							activeIconName = wayPtStatic.Icon_Active.Trim();
							if (activeIconName == string.Empty) {
								wayPt.SetTexture(countryData.ActiveRoadPoint);
								wayPt.SetVisible(true);
							}
							else {
								wayPt.SetTexture(activeIconName);
								wayPt.SetVisible(true);
							}
						}
						else {
							greyIconName = wayPtStatic.Icon_Grey.Trim();
							if (greyIconName == string.Empty) {
								wayPt.SetTexture(countryData.RoadPoint);
								wayPt.SetVisible(true);
							}
							else {
								wayPt.SetTexture(greyIconName);
								wayPt.SetVisible(true);
							}
						}
					}
				}
				break;
			// Cleared city: road shown and every waypoint shown with its active icon, falling back
			// to ActiveRoadPoint when the icon is blank.
			case CityStatus.Finished:
				flagObj.SetTexture(flagObj.FinishTexture);
				if (_roadObjects.ContainsKey(pair.Key)) {
					SetRoadVisibility(pair.Key, true);
				}
				if (_waypointsDict.ContainsKey(pair.Key)) {
					item_map_waypoint wayPtStatic = null;
					List<item_map_waypoint> wayPts = TableManager.GetMapWaypointList( _countryId, pair.Key );
					string activeIconName = string.Empty;
					
					WaypointObject wayPt = null;
					List<WaypointObject> wayPts2 = _waypointsDict[pair.Key];
					for (int idx = 0; idx < wayPts.Count; ++idx) {
						wayPt = wayPts2[idx];
						wayPtStatic = wayPts[idx];
						activeIconName = wayPtStatic.Icon_Active.Trim();
						if (activeIconName == string.Empty) {
							wayPt.SetTexture(countryData.ActiveRoadPoint);
							wayPt.SetVisible(true);
						}
						else {
							wayPt.SetTexture(activeIconName);
							wayPt.SetVisible(true);
						}
					}
				}
				break;
			// Any other status only gets the disabled flag texture; road and waypoint state is
			// left as it was.
			default:
				flagObj.SetTexture(flagObj.DisableTexture);
				break;
			}
		}
	}
	
	/// <summary>
	/// Instantiates the country's MapName prefab from Resources under the Scene layer, registers
	/// all its sprites with that layer, and stacks it vertically by country ID. When the table row
	/// or prefab is missing it logs an error and leaves _countryObj and _bg unset.
	/// </summary>
	public void CreateHeadTransform()
	{
		item_country country = TableManager.GetCountry( _countryId );
		if (country == null) {
			Debug.LogError( string.Format("Country {0} Does not Exists !", _countryId));
			return;
		}
		
		Object objPre = Resources.Load(country.MapName);
		if (objPre == null) {
			Debug.LogError( string.Format("Country({0} Map {1} Does not Exists !", _countryId, country.MapName) );
			return;
		}
		ex2DRenderer renderer = Camera.mainCamera.GetComponent<ex2DRenderer>();
		exLayer layer = renderer.GetLayer("Scene");
		GameObject obj = Object.Instantiate(objPre) as GameObject;
		obj.transform.parent = layer.transform;
		// Object.Instantiate names the copy after the prefab with a (Clone) suffix, so this name,
		// not Country_{id}, is what DestroyHeadTransform must search for.
		_headName = obj.name;
		_countryObj = obj;
		exSprite[] sprtList = obj.GetComponentsInChildren<exSprite>();
		for (int i = 0; i < sprtList.Length; ++i) {
			layer.Add(sprtList[i]);
		}
		_bg = obj.transform.Find("bg").gameObject;
		
		Vector3 scenerootPos = GameObject.Find("SceneRoot").transform.localPosition;
		Vector3 countryPos = obj.transform.localPosition;
		
		countryPos.x = 0;
		// Pages are stacked top to bottom one background height apart. Country 1 is centred half a
		// height below GetMaxY(), and country 3 sits two heights further down at GetMaxY() - 2 *
		// bgHeight - halfBgHeight.
		countryPos.y = MainSceneUtility.GetMaxY() - (_countryId - 1) * MainSceneUtility.GetBgHeight() - MainSceneUtility.GetHalfBgHeight();
		
		obj.transform.localPosition = countryPos;
		
		GameObject childGO = null;
		unlockMoviePlayList.Clear ();
		// Only direct children are checked, so CityBook objects nested deeper are not collected.
		for (int i = 0; i < obj.transform.childCount; ++i) {
			childGO = obj.transform.GetChild( i ).gameObject;
			if (childGO.name != "CityBook") {
				continue;
			}
			unlockMoviePlayList.Add( childGO );
		}
	}
	
	/// <summary>
	/// Unregisters the prefab's sprites from the Scene layer before destroying the instance. If no
	/// child named _headName is found under the layer, it returns without destroying anything.
	/// </summary>
	public void DestroyHeadTransform()
	{
		ex2DRenderer renderer = Camera.mainCamera.GetComponent<ex2DRenderer>();
		exLayer layer = renderer.GetLayer("Scene");
		if (layer.transform.FindChild(_headName) == null) {
			return;
		}
		GameObject obj = layer.transform.FindChild(_headName).gameObject;
		if (obj == null) {
			return ;
		}
		exSprite[] sprtList = obj.GetComponentsInChildren<exSprite>();
		for (int i = 0; i < sprtList.Length; ++i) {
			layer.Remove(sprtList[i]);
		}
		
		if (_countryObj != null) {
			GameObject.Destroy(_countryObj);
			_countryObj = null;
		}
	}
	
	/// <summary>
	/// Reparents every flag, waypoint and road to the Scene layer so none remains a child of
	/// _countryObj; CountryPageScheduler.UnloadCountryPage calls this before UnloadCountry.
	/// </summary>
	public void DetachFromScene()
	{
		ex2DRenderer renderer = ex2DRenderer.instance;
		exLayer layer = renderer.GetLayer("Scene");
		foreach (FlagObject obj in _flagObjects.Values) {
			obj.AttachToTransform(layer.transform);
		}
		foreach (List<WaypointObject> objlist in _waypointsDict.Values) {
			foreach (WaypointObject obj in objlist) {
				obj.AttachToTransform(layer.transform);
			}
		}
		foreach (RoadObject obj in _roadObjects.Values) {
			obj.AttachToTransform(layer.transform);
		}
	}
	
/*
//	CountryPage切换流程
// 	 加载：
//		1.CreateHeadTransform():创建缓存对象	
//		2.CreateBackground(countryId):制作格子背景
//		3.CreateRoads(countryId):修正道路
//		4.CreateWayPoints(countryId):修正路点
//		5.CreateFlags(countryId):修正地标
// 	 删除:
//		1.DestroyAllFlags()
//		2.DestroyWayPoints()
//		3.DestroyAllRoads()
//		4.DestroyBackground()
//		5.DestroyHeadTransform()
*/

	// The corresponding country's index
	public int CountryID {
		get { return _countryId; }
	}
	
	/// <summary>
	/// Each Create step needs the prefab instance from CreateHeadTransform, and the two Adjust
	/// steps restyle what the Create steps built, so this order has to be kept.
	/// </summary>
	public void LoadCountry(int countryId)
	{
		_countryId = countryId;
		_headName = string.Format("Country_{0}", _countryId);
		CreateHeadTransform();
		CreateBackground(countryId);
		CreateRoads(countryId);
		CreateWayPoints(countryId);
		CreateFlags(countryId);
		AdjustCityVisibility();
		AdjustUnlockMoviePlayVisibility ();
	}
	
	/// <summary>
	/// Pooled objects go back to CountryPageScheduler while the prefab instance still exists; the
	/// page can afterwards be loaded again with LoadCountry.
	/// </summary>
	public void UnloadCountry()
	{
		DestroyAllFlags();
		DestroyWayPoints();
		DestroyAllRoads();
		DestroyBackground();
		DestroyHeadTransform();
	}

	public void CreateBackground(int countryId)
	{
	}
	public void DestroyBackground()
	{
	}
	
	/// <summary>
	/// Lookup by city point Seq; null when absent.
	/// </summary>
	public FlagObject FindFlagObject(int _id)
	{
		if (_flagObjects.ContainsKey(_id)) {
			return _flagObjects[_id];
		}
		return null;
	}

	/// <summary>
	/// Creates one pooled flag per city point, keyed by Seq; a later point with the same Seq
	/// replaces the earlier dictionary entry. Does nothing if CreateHeadTransform left _bg unset or
	/// the country has no city points.
	/// </summary>
	public void CreateFlags(int countryId)
	{
		if(_bg == null)return;

		SortedDictionary<int, item_map_citypoint> points = TableManager.GetMapCityPointsDic(countryId);
		if(points == null)return;
		
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		FlagObject flag = null;
		UserInfo info = null;
		Vector2 centerPos = Vector2.zero;
		Vector2 leftTopPos = Vector2.zero;
		foreach (item_map_citypoint point in points.Values) {
			if (point == null) {
				Debug.LogError( string.Format("item_map_citypoint Null") );
				continue;
			}
			flag = CountryPageScheduler.Instance.AllocFlagObject();
			// Flags start with their normal texture; AdjustCityVisibility later swaps in the
			// status texture.
			flag.AttachToTransform( _countryObj.transform );
			flag.SetVisible( true );
			flag.Depth = 5.0f;
			flag.NormalTexture = point.Normal_prefab;
			flag.ActiveTexture = point.Active_prefab;
			flag.DisableTexture = point.Disable_prefab;
			flag.FinishTexture = point.Finish_prefab;
			flag.SetTexture(flag.NormalTexture);
			leftTopPos.x = point.PosX;
			leftTopPos.y = point.PosY;
			// PosX/PosY are the flag's left-top offset inside the page. GetAnyPosition converts
			// that offset to layer coordinates, and CalcCenterPosition shifts it to the flag's
			// centre. Z 16970 for flags, 16980 for waypoints and 16990 for roads keeps the three
			// kinds in a fixed order along the z axis.
			centerPos = flag.CalcCenterPosition(GetAnyPosition(leftTopPos));
			flag.Position = new Vector3(centerPos.x, centerPos.y, 16970.0f);
			info = flag.GetUserInfo();
			// GetFlagObject relies on this CityID tag.
			info.intValue = point.CityID;
			_flagObjects[point.Seq] = flag;
		}
	}
	
	/// <summary>
	/// Returns every flag to the pool, which reparents and hides it, then forgets them.
	/// </summary>
	public void DestroyAllFlags()
	{
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		foreach(KeyValuePair<int, FlagObject> pair in _flagObjects) {
			CountryPageScheduler.Instance.FreeFlagObject( pair.Value );
		}
		_flagObjects.Clear();
	}
	
	/// <summary>
	/// Creates one pooled road per row of the country's road list, keyed by RoadID; rows with no
	/// GetMapRoad entry are skipped. Roads start visible, and AdjustCityVisibility decides their
	/// final state.
	/// </summary>
	public void CreateRoads(int countryId)
	{
		RoadObject newRoad = null;
		Dictionary<int, item_map> roads = TableManager.GetCountryRoadList(countryId);
		
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		Vector2 centerPos = Vector2.zero;
		Vector2 leftTopPos = Vector2.zero;
		foreach (item_map road in roads.Values) {
			item_map county = TableManager.GetMapRoad(road.CountryID, road.RoadID);
			if (county == null) {
				continue;
			}
			newRoad = CountryPageScheduler.Instance.AllocRoadObject();
			newRoad.Depth = 3.0f;
			newRoad.AttachToTransform( _countryObj.transform );
			newRoad.SetVisible( true );
			newRoad.RoadTexture = county.Road_prefab;
			leftTopPos.x = road.PosX;
			leftTopPos.y = road.PosY;
			centerPos = newRoad.CalcCenterPosition(GetAnyPosition(leftTopPos));
			newRoad.Position = new Vector3(centerPos.x, centerPos.y, 16990.0f);
			_roadObjects[road.RoadID] = newRoad;
		}
	}
	
	// Destroy the roads created in CreateRoads()
	public void DestroyAllRoads()
	{
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		foreach(KeyValuePair<int, RoadObject> pair in _roadObjects) {
			CountryPageScheduler.Instance.FreeRoadObject( pair.Value );
		}
		_roadObjects.Clear();
	}
	
	/// <summary>
	/// Creates one pooled waypoint per table row for each road, appended in table order so each
	/// per-road list lines up index for index with GetMapWaypointList. Each starts visible with the
	/// country's RoadPoint texture. Returns at once if the country row is missing.
	/// </summary>
	public void CreateWayPoints(int countryId)
	{
		item_country countryItem = TableManager.GetCountry(countryId);
		if (countryItem == null) {
			return;
		}
		
		WaypointObject waypoint = null;
		
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		Dictionary<int, item_map> roads = TableManager.GetCountryRoadList(countryId);
		Vector2 centerPos = Vector2.zero;
		Vector2 leftTopPos = Vector2.zero;
		// Iterate all roads
		foreach (item_map road in roads.Values) {
			List<item_map_waypoint> wayPts = TableManager.GetMapWaypointList( countryId, road.RoadID );
		
			// Iterate all waypoints of current road
			foreach (item_map_waypoint wayPt in wayPts) {
				waypoint = CountryPageScheduler.Instance.AllocWaypointObject();
				waypoint.AttachToTransform (_countryObj.transform);
				waypoint.Depth = 4.0f;
				waypoint.SetVisible (true);
				waypoint.SetTexture (countryItem.RoadPoint);
				waypoint.TextureName = countryItem.RoadPoint;
				leftTopPos.x = wayPt.PosX;
				leftTopPos.y = wayPt.PosY;
				centerPos = waypoint.CalcCenterPosition (GetAnyPosition (leftTopPos));
				waypoint.Position = new Vector3 (centerPos.x, centerPos.y, 16980.0f);
				if (!_waypointsDict.ContainsKey (road.RoadID)) {
					_waypointsDict [road.RoadID] = new List<WaypointObject> ();
				}
				_waypointsDict [road.RoadID].Add (waypoint);
			}
		}
	}
	
	/// <summary>
	/// Frees every waypoint of every road, then clears the per-road lists.
	/// </summary>
	public void DestroyWayPoints()
	{
		SceneObjectManager sceneMgr = SceneObjectManager.Instance;
		foreach (List<WaypointObject> objs in _waypointsDict.Values) {
			foreach (WaypointObject obj in objs) {
				CountryPageScheduler.Instance.FreeWaypointObject( obj );
			}
		}
		_waypointsDict.Clear();
	}

	/// <summary>
	/// Size of the bg sprite; zero when there is no bg object or it has no exSprite.
	/// </summary>
	public float Width {
		get {
			if (_bg == null) {
				return 0.0f;
			}
			exSprite renderer = _bg.GetComponent<exSprite>();
			if (renderer == null) {
				return 0.0f;
			}
			return renderer.width;
		}
	}
	
	public float Height {
		get {
			if (_bg == null) {
				return 0.0f;
			}
			exSprite renderer = _bg.GetComponent<exSprite>();
			if (renderer == null) {
				return 0.0f;
			}
			return renderer.height;
		}
	}
	
	public float HalfWidth {
		get {
			return Width * 0.5f;
		}
	}
	
	public float HalfHeight {
		get {
			return Height * 0.5f;
		}
	}
	
	/// <summary>
	/// Converts a left-top corner to a centre with y pointing up: x moves right by half the width
	/// and y moves down by half the height. On a 1000 by 800 page, (0, 0) becomes (500, -400).
	/// </summary>
	public Vector2 CalcCenterPosition(Vector2 leftTopPos)
	{
		Vector2 leftTopTmpPos = leftTopPos;
		leftTopTmpPos.x += HalfWidth;
		leftTopTmpPos.y -= HalfHeight;
		return leftTopTmpPos;
	}
	
	/// <summary>
	/// Inverse of CalcCenterPosition: on a 1000 by 800 page, centre (500, -400) gives back (0, 0).
	/// </summary>
	public Vector2 CalcLeftTopPosition(Vector2 centerPos)
	{
		Vector2 tmpPos = centerPos;
		tmpPos.x -= HalfWidth;
		tmpPos.y += HalfHeight;
		return tmpPos;
	}
	
	/// <summary>
	/// Turns an offset measured right and downward from the page's left-top corner into layer
	/// coordinates. With Position at zero and a 1000 by 800 page, the corner is (-500, 400), so
	/// offset (100, 50) maps to (-400, 350).
	/// </summary>
	public Vector2 GetAnyPosition(Vector2 relativePos)
	{
		Vector2 countryCenterPos = Vector2.zero;
		countryCenterPos.x = Position.x;
		countryCenterPos.y = Position.y;
		Vector2 countryLeftTopPos = CalcLeftTopPosition(countryCenterPos);
		countryLeftTopPos.x += relativePos.x;
		countryLeftTopPos.y -= relativePos.y;
		return countryLeftTopPos;
	}

	/// <summary>
	/// Sets each CityBook's column sprite and its CityFlag child's sprite to the active or disabled
	/// icons from its unlock-movie row. Objects without UserInfo, or with userID 0, are skipped.
	/// </summary>
	public void AdjustUnlockMoviePlayVisibility ()
	{
		UserInfo userInfo = null;
		item_unlockmovieplay unlockMovieItem = null;
		
		exSprite columnObjSprite = null;
		exSprite flagObjSprite = null;
		
		item_country countryData = TableManager.GetCountry( _countryId );
			
		foreach (GameObject obj in unlockMoviePlayList) {
			userInfo = obj.GetComponent<UserInfo>();
			if (userInfo == null) {
				continue;
			}
			if (userInfo.userID == 0) {
				continue;
			}
			unlockMovieItem = TableManager.GetUnlockMoviePlay( userInfo.userID );
			columnObjSprite = obj.GetComponent<exSprite>();
			flagObjSprite =  obj.transform.FindChild("CityFlag").GetComponent<exSprite>();
				
			// UnlockLevel 0 means no requirement; otherwise the icons are active only once that
			// main dungeon is active.
			if (unlockMovieItem.UnlockLevel == 0 || 
			    MainSceneUtility.IsActiveMainThreadFB( unlockMovieItem.UnlockLevel )) {
				columnObjSprite.textureInfo = Resources.Load( unlockMovieItem.ColumnActiveIcon ) as exTextureInfo;
				flagObjSprite.textureInfo = Resources.Load( unlockMovieItem.BookActiveIcon ) as exTextureInfo;
			} else {
				columnObjSprite.textureInfo = Resources.Load( unlockMovieItem.ColumnDisableIcon ) as exTextureInfo;
				flagObjSprite.textureInfo = Resources.Load( unlockMovieItem.BookDisableIcon ) as exTextureInfo;
			}
		}
	}
}
