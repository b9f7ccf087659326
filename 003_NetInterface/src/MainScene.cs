/*
 * Drives a scrolling map scene: country pages are stacked vertically under the SceneRoot object,
 * and moving that object scrolls the map. OnEnter positions SceneRoot from MainGameData, loads the
 * visible pages through CountryPageScheduler, registers a packet handler and opens the main
 * windows. While isEnter is set, OnUpdate keeps paging countries around the screen, and OnExit
 * reverses the setup. Drags move SceneRoot within the Region that AdjustCountryVisibility sets,
 * taps hit-test city objects, and a scheduled callback reveals a road's waypoints one at a time.
 * CountryInfo separately loads one country's background and waypoint objects from table data.
 */
using System.Collections.Generic;

using UnityEngine;
using client2game.s2c.p0232_fbInfo;
public class CountryInfo
{
	public int countryId;
	public exTextureInfo background;
	public List<FlagObject> flags = new List<FlagObject>();
	/// <summary>
	/// Keyed by road id; SortedDictionary makes Adjust visit roads in ascending id order, which
	/// matters because positions accumulate across roads.
	/// </summary>
	public System.Collections.Generic.SortedDictionary<int, List<WaypointObject>> waypoints = new SortedDictionary<int, List<WaypointObject>>();
	public Vector3 position = Vector3.zero;
	public int StartCountryID { get; set; }
	public int CountryCount {get; set;}
	
	/// <summary>
	/// If either the country row or the texture resource is missing, an error is logged and
	/// background is left unchanged.
	/// </summary>
	public void LoadBackground()
	{
		item_country targetCountry = TableManager.GetCountry(countryId);
		if(targetCountry == null)
		{
			Debug.LogError(string.Format("Country {0} Not Exists", countryId));
			return;
		}
		exTextureInfo targetBk = Resources.Load(targetCountry.Background) as exTextureInfo;
		if(targetBk == null)
		{
			Debug.LogError(string.Format("Country Background Texture Info {0} Not Exists", targetCountry.Background));
			return;
		}
		background = targetBk;			
	}
	
	public void LoadLevels()
	{
	}
	
	/// <summary>
	/// Creates one WaypointObject per configured waypoint of each road, in table order, so list
	/// index i matches config entry i in Adjust. A second call appends a second set.
	/// </summary>
	public void LoadWaypoints()
	{
		Dictionary<int, item_map> roads = TableManager.GetCountryRoadList(countryId);
		foreach(KeyValuePair<int,item_map> road in roads)
		{
			List<item_map_waypoint> wps = TableManager.GetMapWaypointList(countryId,road.Value.RoadID);
			foreach(item_map_waypoint item in wps)
			{
				WaypointObject waypoint = Singleton<SceneObjectManager>.Instance.CreateSceneObject<WaypointObject>("Data/Scene/SceneObject/Waypoint/Waypoint", false);
				if(!waypoints.ContainsKey(road.Value.RoadID))
				{
					waypoints[road.Value.RoadID] = new List<WaypointObject>();
				}
				waypoints[road.Value.RoadID].Add(waypoint);
			}
		}
	}
	
	/// <summary>
	/// PosX and PosY act as offsets from the previous waypoint because wpPosition is never reset:
	/// entries with PosX 10 then 5 give x 10 and 15, and the next road continues from the last
	/// point of the previous one. Each object keeps its z, and pairing stops at the shorter of the
	/// two lists.
	/// </summary>
	public void Adjust(int cityId)
	{
		Vector3 wpPosition = Vector3.zero;
		foreach(KeyValuePair<int,List<WaypointObject>> road in this.waypoints)
		{
			List<WaypointObject> wps = road.Value;
			List<item_map_waypoint> cfgs = TableManager.GetMapWaypointList(countryId,road.Key);
			for(int i=0 ; i<wps.Count && i<cfgs.Count ; ++i)
			{
				WaypointObject waypoint = wps[i];
				item_map_waypoint item = cfgs[i]; 
				wpPosition.x += item.PosX;
				wpPosition.y += item.PosY;
				wpPosition.z = waypoint.Position.z;
				waypoint.Position = wpPosition;
			}
		}
	}
}

public class MainScene : Scene
{
    protected const int LEVELCOUNT = 12;
    protected FlagObject lastFlagObject;
    protected System.Collections.Generic.Dictionary<string, FlagObject> _flagDict = new System.Collections.Generic.Dictionary<string, FlagObject>();
    
    private System.Collections.Generic.Dictionary<int, CountryInfo> _countries = new System.Collections.Generic.Dictionary<int, CountryInfo>();
    private bool isEnter = false;
	private int scheduleId = 0;
	private int _callTimes 		= 0; // 已经返回次数
	private int _maxCallTimes 	= 0; // 最大返回次数
	private int _wpStart		= 0; // 发光起始位置(waypoint idx)
	private int _wpCount		= 0; // 发光waypoint数量
	private int _wpTotalCount	= 0; // 发光地图点
    
    /// <summary>
    /// Minimum number of countries that GetVisibleCountryRange returns; the range is padded when
    /// fewer are on screen.
    /// </summary>
    private int MaxVisibleCount = 2;
    
    public MainScene() : base(SceneType.MainScene)
	{
		AllowDrag = true;
	}
	
	/// <summary>
	/// Takes a zero-based index. A country counts as visible when its vertical span, shifted by
	/// SceneRoot's y, overlaps the band from -HalfHeight to HalfHeight.
	/// </summary>
	private bool IsCountryVisible(int countryIndex)
	{
		Vector3 positionOffset = GameObject.Find("SceneRoot").transform.localPosition;
		float topY = MainSceneUtility.GetCountryMinY(countryIndex) + positionOffset.y;
		float botY = MainSceneUtility.GetCountryMaxY(countryIndex) + positionOffset.y;
		if(botY < -HotScreen.HalfHeight)
		{
			return false;
		}
		if(topY > HotScreen.HalfHeight)
		{
			return false;
		}
		return true;
	}
	
	// return (topIndex, visibleCount)
	private System.Collections.Generic.KeyValuePair<int,int> GetVisibleCountryRange()
	{
		// topIndex is a zero-based country index derived from the scroll offset and truncated
		// toward zero; countries are then counted downward until the first invisible one.
		Vector3 offset = GameObject.Find("SceneRoot").transform.localPosition;
		float maxY = offset.y + MainSceneUtility.GetMaxY();
		float minY = maxY - MainSceneUtility.GetCountryHeightSpan();
		int topIndex = (int)((maxY - HotScreen.HalfHeight)/MainSceneUtility.GetBgHeight());
		int countryCount = MainSceneUtility.GetCountryCount();
		
		int visibleCount = 0;
		for(int i=topIndex ; i<countryCount ; ++i)
		{
			if(!IsCountryVisible(i))
			{
				break;
			}
			visibleCount++;
		}
		
		if(visibleCount >= MaxVisibleCount)
		{
			return new System.Collections.Generic.KeyValuePair<int,int>(topIndex,visibleCount);
		}
		
		// Pads up to MaxVisibleCount: half of the shortfall, rounded down, goes above and the rest
		// below, and slots that cannot go above index 0 move below. With none visible at topIndex
		// 0, fillCount is 2 and the one slot above fails, so stopFillAdv becomes 2 and up to two
		// countries below are added, limited by countryCount.
		int fillCount = MaxVisibleCount - visibleCount;
		int startFill = fillCount >> 1;
		int stopFill = fillCount >> 1;
		int stopFillAdv = (fillCount >> 1) + (fillCount%2);
		fillCount = stopFill;
		for(int i=0 ; i<stopFill ; ++i)
		{
			if(topIndex-1 < 0)
			{
				break;
			}
			topIndex -= 1;
			visibleCount += 1;
			fillCount -= 1;
		}
		stopFillAdv += fillCount;
		for(int i=0 ; i<stopFillAdv ; ++i)
		{
			if(topIndex + visibleCount >= countryCount)
			{
				break;
			}
			visibleCount += 1;
		}
		return new System.Collections.Generic.KeyValuePair<int,int>(topIndex, visibleCount);
	}

	public void AdjustCountryVisibility()
	{
		CountryPageScheduler sch = Singleton<CountryPageScheduler>.Instance;
		System.Collections.Generic.KeyValuePair<int,int> range = GetVisibleCountryRange();
		// Range indexes are zero-based and country ids one-based; e.g. Key 2 and Value 2 keep ids
		// 3 and 4. Pages outside the range are unloaded before missing ones are loaded.
		sch.UnloadCountriesExceptWithinRange(range.Key+1, range.Key+range.Value);
		for(int i=0 ; i<range.Value ; ++i)
		{
			int countryId = range.Key+1+i;
			if(sch.IsLoadedCountry(countryId))
			{
				continue;
			}
			
			CountryPage page = sch.LoadCountryPage(countryId);
		}
		
		GameObject root = GameObject.Find("SceneRoot") as GameObject;
		Vector2 oldPos = Vector2.zero;

		// The drag region runs from the origin, one background wide and the whole stacked height
		// tall; OnTouch clamps dragging to it.
		SetRegion(oldPos, MainSceneUtility.GetBgWidth(),
		              MainSceneUtility.GetCountryHeightSpan());
	}
	
	/// <summary>
	/// Returns null when the country row is missing, with an error log, or when the resource does
	/// not load as exTextureInfo, without a log.
	/// </summary>
	public exTextureInfo LoadCountryBackground(int countryId)
	{
		item_country targetCountry = TableManager.GetCountry(countryId);
		if(targetCountry == null)
		{
			Debug.LogError(string.Format("Country {0} Not Exists", countryId));
			return null;
		}
		exTextureInfo targetBk = Resources.Load(targetCountry.Background) as exTextureInfo;
		return targetBk;
	}
	
	public override void OnUpdate()
	{
		// Runs every frame after OnEnter has finished, so pages follow each scroll.
		if(isEnter)
		{
			AdjustCountryVisibility();
		}
		
		CompletedTaskToNotifyData taskData = GameData.globalData.playerData.taskData.notifyTaskData;
		// Opens the tooltip only while it is not already active and only after entering.
		if (taskData.completedTasks.Count > 0 && !Singleton<WindowManager>.Instance.IsActiveWindow("QuestCompletedToolTipBox") && isEnter) {
			Singleton<WindowManager>.Instance.OpenWindow("QuestCompletedToolTipBox");
		}
	}
	
	/// <summary>
	/// countryId is one-based, while GetCountryMaxY takes the zero-based index. The root y becomes
	/// HalfHeight minus the country's MaxY; e.g. MaxY 1200 and HalfHeight 400 give y -800.
	/// </summary>
	public void ScrollToCountry(int countryId)
	{
		float positionY = MainSceneUtility.GetCountryMaxY(countryId-1);
		// scroll to center of the screen
		float screenHeightHalf = HotScreen.HalfHeight;
		positionY -= screenHeightHalf;
		GameObject root = GameObject.Find("SceneRoot") as GameObject;
		Vector3 position = root.transform.localPosition;
		position.y = -positionY;
		root.transform.localPosition = position;
	}
	
	/// <summary>
	/// Positions SceneRoot from the stored MainGameData.CountryOffset and keeps the current z.
	/// </summary>
	public void SetCountryOffset(Vector2 offset)
	{
		GameObject root = GameObject.Find("SceneRoot") as GameObject;
		Vector2 cur = GameData.globalData.windowData.mainGameData.CountryOffset;
		root.transform.localPosition = new Vector3(cur.x, cur.y, root.transform.localPosition.z);
	}
	
	private void LoadCountryData()
	{
		MainGameData mainGameData = GameData.globalData.windowData.mainGameData;
		this.ScrollToCountry(mainGameData.curCountryID);
		// On first entry the offset is computed from the current country; later entries restore
		// the offset that OnTouch saved during the last drag.
		if(mainGameData.FirstEnterMainScene)
		{
			mainGameData.CountryOffset = (Vector2)MainSceneUtility.GetCountryOffset(mainGameData.curCountryID);
		}
		this.SetCountryOffset(mainGameData.CountryOffset);
		
		// Paging has to follow positioning because the visible range is computed from SceneRoot's
		// position.
		AdjustCountryVisibility();

		// On first entry FirstEnterMainScene is still true here, so no waypoint animation plays;
		// OnEnter clears the flag only after this call.
		PlayWaypointAnimation();
	}
	
	public override void OnEnter()
	{
		base.OnEnter();
		Camera.main.orthographicSize = 345f;
		LoadCountryData();
		// OnExit unregisters this handler with the same ids and delegate.
		NetworkProtocol.RegisterHandler(2, 50, OnAdjustCountryVisibility);
		Singleton<WindowManager>.Instance.OpenWindow("PlayerInfo");
		Singleton<WindowManager>.Instance.OpenWindow("MainGame_MainFunction");
		Singleton<WindowManager>.Instance.OpenWindow("MainGame_SubFunction");
		Singleton<WindowManager>.Instance.OpenWindow("ChatWindow");
		// Set only after setup, so OnUpdate neither pages countries nor shows tooltips earlier.
		isEnter = true;
		MainGameData mainGameData = GameData.globalData.windowData.mainGameData;
		if(mainGameData.FirstEnterMainScene)
		{
			mainGameData.FirstEnterMainScene = false;
		}
		// The list is cleared right after the window opens, so a later entry does not open it
		// again for the same ids.
		if(GameData.globalData.rewardData.addSoldierIDList.Count > 0)
		{
			Singleton<WindowManager>.Instance.OpenWindow ("AddNewSoldier");
			GameData.globalData.rewardData.addSoldierIDList.Clear();
		}
	}
	
	public override void OnExit()
	{
		_flagDict.Clear();
		NetworkProtocol.UnregisterHandler(2, 50, OnAdjustCountryVisibility);
		StopWaypointAnimation();
		Singleton<CountryPageScheduler>.Instance.UnloadAllCountryPages();
		
		// Resets SceneRoot's x and y to 0 and keeps z; the main-scene drag offset remains in
		// MainGameData.CountryOffset.
		GameObject root = GameObject.Find("SceneRoot") as GameObject;
		Vector3 newPosition = root.transform.localPosition;
		newPosition.x = 0;
		newPosition.y = 0;
		root.transform.localPosition = newPosition;
		base.OnExit();
		Singleton<WindowManager>.Instance.CloseWindow("MainGame_MainFunction");
		Singleton<WindowManager>.Instance.CloseWindow("MainGame_SubFunction");
		Singleton<WindowManager>.Instance.CloseWindow("PlayerInfo");
		Singleton<WindowManager>.Instance.CloseWindow("FBEntrance");
		Singleton<WindowManager>.Instance.CloseWindow("ChatWindow");
		Singleton<WindowManager>.Instance.CloseWindow("Pvp");
		Singleton<WindowManager>.Instance.CloseWindow("Exchange");
		Singleton<WindowManager>.Instance.CloseWindow("Training");
		Singleton<WindowManager>.Instance.CloseWindow("Task");
		Singleton<WindowManager>.Instance.CloseWindow("Alchemy");
		Singleton<WindowManager>.Instance.CloseWindow("Soldier");
        Singleton<WindowManager>.Instance.CloseWindow("Mining");
		Singleton<WindowManager>.Instance.CloseWindow("System");
		Singleton<WindowManager>.Instance.CloseWindow("TaskNew");
		// Stops OnUpdate paging after the pages have been unloaded.
		isEnter = false;
	}
	
	/// <summary>
	/// For curFBID below 2000, the country and city come from data.mainId. Otherwise dungeon row
	/// paragonId+1 gives the city, e.g. paragonId 4 reads dungeon 5, and that city's row gives the
	/// country. If either row is missing, an error is logged and the mainId mapping is used.
	/// </summary>
	public void OnAdjustCountryVisibility(NetworkPacket packet)
	{
		StageManager.myStageManager.IsSkip = false;
		client2game.s2c.p0232_fbInfo.data data = packet.GetPacketData<client2game.s2c.p0232_fbInfo.data>();
		MainGameData mainGameData = GameData.globalData.windowData.mainGameData;
		int fbType = mainGameData.curFBID;
		if(fbType < 2000)
		{
			mainGameData.curCountryID = MainSceneUtility.GetStageCountry(data.mainId);    
			mainGameData.curCityID = MainSceneUtility.GetStageCity(data.mainId);      
		}
		else
		{
			item_dungeon dungeon = TableManager.GetDungeonInfoConfig(data.paragonId+1);
			if(dungeon == null)
			{
				Debug.LogError(string.Format("dungeon {0} does not Exists !", data.paragonId+1));
				mainGameData.curCountryID = MainSceneUtility.GetStageCountry(data.mainId);    
				mainGameData.curCityID = MainSceneUtility.GetStageCity(data.mainId);  
			}
			else
			{
				item_city city = TableManager.GetCityInfoConfig(dungeon.CityID);
				if(city == null)
				{
					Debug.LogError(string.Format("City {0} does not Exists !", dungeon.CityID));
					mainGameData.curCountryID = MainSceneUtility.GetStageCountry(data.mainId);    
					mainGameData.curCityID = MainSceneUtility.GetStageCity(data.mainId);  
				}
				else
				{
					mainGameData.curCityID = dungeon.CityID;
					mainGameData.curCountryID = city.CountryID;
				}
			}
		}
		// Both ids are stored whichever branch ran; Refresh and the city visibility pass then use
		// them.
		mainGameData.curMainID = data.mainId;    
		mainGameData.curParagonID =data.paragonId;   
		mainGameData.Refresh();
		Singleton<CountryPageScheduler>.Instance.AdjustAllCitiesVisiblity();
	}
	
	public override void OnTouch()
	{
		if(!AllowDrag)
		{
			return;
		}
		HotSpot hotSpot = Singleton<HotSpot>.Instance;
		// Dragging needs exactly one touch; any other touch state ends a drag.
		if(hotSpot.IsTouched && hotSpot.touchCount == 1)
		{
			
			TouchData td = hotSpot.GetTouch(0);
			if(td.phase == TouchPhase.Moved && !Singleton<MovieManager>.Instance.IsPlaying)
			{
				if(GuideManager.IsGuideState())
					return;
				
				// The first Moved frame only records the finger and SceneRoot positions as
				// anchors; later frames move SceneRoot by the finger's total travel from those
				// anchors.
				if(!draging)
				{
					draging = true;
					firstMousePos = td.position;
					firstScenePos = GameObject.Find("SceneRoot").transform.localPosition;
					GameData.globalData.windowData.mainGameData.CountryOffset =(Vector2)firstScenePos;
				}
				else
				{
					GameObject root = GameObject.Find("SceneRoot") as GameObject;
					Vector3 newPosition = new Vector3();
					newPosition.x = firstScenePos.x + (td.position.x - firstMousePos.x);
					newPosition.y = firstScenePos.y + (td.position.y - firstMousePos.y);
					newPosition.z = root.transform.localPosition.z;
					
                    float cameraHalfWidth = Camera.main.orthographicSize * Camera.main.aspect;
                    float cameraHalfHeight = Camera.main.orthographicSize;

                    // Keeps the camera's half extents inside Region; e.g. Region.xMin 0, half
                    // width 500 and x 300 give x 500. When Region is narrower than the view, the
                    // max-side clamp runs last and wins.
                    if (newPosition.x - cameraHalfWidth < Region.xMin)
                    {
                        newPosition.x = Region.xMin + cameraHalfWidth;
                    }
                    if (newPosition.x + cameraHalfWidth > Region.xMax)
                    {
                        newPosition.x = Region.xMax - cameraHalfWidth;
                    }
                    if (newPosition.y - cameraHalfHeight < Region.yMin)
                    {
                        newPosition.y = Region.yMin + cameraHalfHeight;
                    }
                    if (newPosition.y + cameraHalfHeight > Region.yMax)
                    {
                        newPosition.y = Region.yMax - cameraHalfHeight;
                    }
                    root.transform.localPosition = newPosition;

                    // Saved on every move so LoadCountryData can restore this offset on the next
                    // entry.
                    GameData.globalData.windowData.mainGameData.CountryOffset = (Vector2)newPosition;
				}
			}
			else
			{
				// A tap while a movie is playing only stops the movie.
				if(td.phase == TouchPhase.Began)
				{
					if(Singleton<MovieManager>.Instance.IsPlaying)
					{					
						Singleton<MovieManager>.Instance.StopMovie();
						return;
					}
					
					RaycastHit hit;
					if(Raycast(td.position,out hit))
					{
						GameObject root = hit.collider.gameObject;
						
						if(root != null)
						{						
							// CityBook objects carry a movie id in UserInfo.userID; other hit
							// objects carry a city id in intValue, where 0 means no city.
							if(root.name == "CityBook")
							{
								UserInfo userInfo = root.GetComponent<UserInfo>();
								if(userInfo != null)
								{
									OnPlayMovie(userInfo.userID);
								}
							}
							else
							{
								UserInfo userInfo = root.GetComponent<UserInfo>();
								if(userInfo != null)
								{
	                                if (userInfo.intValue != 0)
	                                {
	                                    Singleton<SoundManager>.Instance.PlaySound(9996);
	                                    CityStatus cityStatus = MainSceneUtility.GetCityStatus(userInfo.intValue);
	                                    // The city opens for every status except UnLock.
	                                    if (cityStatus != CityStatus.UnLock)
	                                    {
	                                        OnCityClick(userInfo.intValue);
	                                    }
	                                }
								}
							}
						}
					}
				}
				// Any phase other than Moved ends the drag, so the next move takes fresh anchors.
				draging = false;
			}
			
		}
		else
		{
			draging = false;
		}
	}
	
	public void OnPlayMovie(int id)
	{		 
		// Logs an error and plays nothing when id has no row.
		item_unlockmovieplay movie = TableManager.GetUnlockMoviePlay(id);
		if(movie == null)
		{
			Debug.LogError(string.Format("UnlockMoviePlay {0} Does Not Exists !", id));
			return;
		}
		Singleton<MovieManager>.Instance.PlayMovie(movie.Movie);
	}
	
	/// <summary>
	/// Sets the current city and its country before opening FBEntrance, then advances the guide
	/// with the city id.
	/// </summary>
	public void OnCityClick(int cityId)
	{		
		item_city city = TableManager.GetCityInfoConfig(cityId);
		if(city == null)
		{
			Debug.LogError(string.Format("City {0} does not Exists !", cityId));
			return;
		}
		MainGameData gameData = GameData.globalData.windowData.mainGameData;
		gameData.curCityID = cityId;
		gameData.curCountryID = city.CountryID;
		Singleton<WindowManager>.Instance.OpenWindow("FBEntrance");
		GuideManager.NextStep(cityId);
	}
	
	public void DestroyScheduler()
	{
		// 0 marks that no schedule is active; it is reset after removal, so repeated calls do
		// nothing.
		if(scheduleId != 0)
		{
			Singleton<ScheduleTimeManager>.Instance.RemoveScheduleTime(scheduleId);
			scheduleId = 0;
		}
	}
	
	/// <summary>
	/// Handles each NeedPlayAnimation request once, because both branches clear the flag.
	/// </summary>
	public void PlayWaypointAnimation()
	{
		MainGameData gameData = GameData.globalData.windowData.mainGameData;
		if(gameData.FirstEnterMainScene)
		{
			return;
		}
		if(gameData.NeedPlayAnimation)
		{
			if(gameData.roadID == 0)
			{
				DestroyScheduler();
				gameData.NeedPlayAnimation = false;	
				
				Debug.LogError("NeedPlayAnimation=false");
			}
			else
			{
				DestroyScheduler();
				item_map_waypoint wpDlg = null;
				// Road ids above 11 are clamped to 11 before the waypoint table lookup.
				if(gameData.roadID > 11)
				{
					gameData.roadID = 11;
				}
				List<item_map_waypoint> wpDlgs = TableManager.GetMapWaypointList(gameData.curCountryID, gameData.roadID);
				int beginIdx = 0;
				// Scans backward from the last waypoint, skipping entries with DungeonID 0, for
				// the last finished dungeon; the animation starts just after it, or at 0 if none
				// is finished. E.g. 6 waypoints with the last finished at index 3 give _wpStart 4,
				// _wpCount 2 and _wpTotalCount 6.
				for(int i=wpDlgs.Count-1 ; i>=0 ; --i)
				{
					wpDlg = wpDlgs[i];
					if(wpDlg.DungeonID == 0)
					{
						continue;
					}
					if(MainSceneUtility.IsFinishedMainThreadFB(wpDlg.DungeonID))
					{
						beginIdx = i+1;
						break;
					}
				}
				_wpStart = beginIdx;
				_wpCount = wpDlgs.Count - _wpStart;
				_wpTotalCount = wpDlgs.Count;
				_callTimes = 0;
				_maxCallTimes = _wpCount;
				// Nothing is scheduled when every waypoint has already been reached.
				if(_maxCallTimes > 0)
				{
					scheduleId = Singleton<ScheduleTimeManager>.Instance.AddScheduleTime(0, 3.0f, _wpCount, OnScheduleTimeCompleteEvent);
				}
				gameData.NeedPlayAnimation = false;	
			}
		}
	}
	
	public void StopWaypointAnimation()
	{
		DestroyScheduler();
		_callTimes = 0;
		_maxCallTimes = 0;
	}
	
	public void OnScheduleTimeCompleteEvent(int id)
	{
		// Ignores calls beyond the planned count.
		if(_callTimes >= _maxCallTimes)
		{
			return;
		}
		_callTimes++;
		
		MainGameData gameData = GameData.globalData.windowData.mainGameData;
		if(Singleton<CountryPageScheduler>.Instance.IsLoadedCountry(gameData.curCountryID))
		{
			CountryPage page = Singleton<CountryPageScheduler>.Instance.LoadCountryPage(gameData.curCountryID);	
			// Reveals index _wpStart plus the new count, so _wpStart 4 reveals 5 and then 6. The
			// count still advances while the country page is not loaded.
			page.SetWaypointVisibility(gameData.roadID, (_wpStart+_callTimes), true);
			string menuUnlockIcon = page.GetWaypointMenuUnlockIconName(gameData.roadID, (_wpStart+_callTimes));
			if(menuUnlockIcon != string.Empty)
			{
				UIUtil.PlayMenuUnlockAnimation("soldierhp", new Vector3(-200,0,100), new Vector3(200,0,100));
			}
		}
		// After the final waypoint (4+2 equals the total of 6 in the example), the counters reset,
		// the road is shown and a sound plays.
		if(_wpStart+_callTimes == _wpTotalCount)
		{
			_callTimes = 0;
			_maxCallTimes = 0;
			_wpTotalCount = 0;
			CountryPage page = Singleton<CountryPageScheduler>.Instance.LoadCountryPage(gameData.curCountryID);
			page.SetRoadVisibility(gameData.roadID, true);
			item_map_citypoint cpDlg = TableManager.GetMapCityPoint(gameData.roadCountryID, gameData.roadID);
			Singleton<SoundManager>.Instance.PlaySound(9998);
		}
	}
}
