/*
 * Handles server-to-client packets by copying their contents into the shared GameData.globalData
 * model and then calling Refresh on each data object it changed. RegisterHandlerCommonDataProtocol
 * binds each handler to a numeric (group, id) code through NetworkProtocol, and
 * UnregisterHandlerCommonDataProtocol removes those bindings with the same delegates. The handlers
 * cover daily counters, hero level and currencies, dungeon progress, battle reports and their
 * rewards, quests, the shop and purchase plugin calls, server list selection, server result codes
 * and guide state. Several handlers also drive other singletons, such as TaskManager, StageManager
 * and SceneManager, after the data is written.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Reached through Singleton&lt;CommonDataProtocol&gt;. Most handlers are instance methods and read
/// or write only global state, not fields of this class. OnDealResult, ResetRewardData and
/// GetReportReward are static.
/// </summary>
public class CommonDataProtocol : Singleton<CommonDataProtocol>
{
	public CommonDataProtocol ()
	{
	
	}
	
	/// <summary>
	/// Each call pairs a group number and an id number with one handler. The matching unregister
	/// call must pass the same group, id and method so that the binding it removes is the one added
	/// here.
	/// </summary>
	public void RegisterHandlerCommonDataProtocol ()
	{
		//daily refresh
		NetworkProtocol.RegisterHandler(8, 2, OnReceiveDailyDataRefresh);
		NetworkProtocol.RegisterHandler(8, 4, OnReceiveDailyData);
		NetworkProtocol.RegisterHandler(1, 50, OnGetPlayerBaseInfo);
		NetworkProtocol.RegisterHandler(1, 51, OnReceivePlayerMoney);
		NetworkProtocol.RegisterHandler(1, 52, OnReceivePlayerExp);
		NetworkProtocol.RegisterHandler(1, 54, OnReceivePlayerPowerPoint);
		NetworkProtocol.RegisterHandler(1, 55, OnGetPlayerBaseInfo_Material);
		NetworkProtocol.RegisterHandler(1, 56, OnReceivePlayerSkillPoint);
		
		
		NetworkProtocol.RegisterHandler(2, 50, OnReceiveFBProgress);
		NetworkProtocol.RegisterHandler(2, 17, OnReceiveBattleReport);
		
		NetworkProtocol.RegisterHandler(7, 5, OnProcess_QuestAdd);
		NetworkProtocol.RegisterHandler(7, 6, OnProcess_QuestDel);
		
	   	NetworkProtocol.RegisterHandler(1, 2, OnProcess_ServerList);
		
		//任务
		NetworkProtocol.RegisterHandler(7, 2, OnProcess_AllQuest);
		NetworkProtocol.RegisterHandler(7, 5, OnProcess_QuestAdd);
		NetworkProtocol.RegisterHandler(7, 6, OnProcess_QuestDel);
		NetworkProtocol.RegisterHandler(7, 7, OnProcess_QuestDone);
		NetworkProtocol.RegisterHandler(7, 8, OnProcess_QuestRefresh);
		NetworkProtocol.RegisterHandler(7, 18, OnProcess_DayAcceptQuest);
		
	
		//shop Info
		NetworkProtocol.RegisterHandler(16, 2, OnProcess_ShopInfo);
		
		//purchase gem
		NetworkProtocol.RegisterHandler(16, 18, OnProcess_PayLoad);
		
		//consume google order
		NetworkProtocol.RegisterHandler(16, 20, OnProcess_ConsumPayload);		
		
		//辅助客户端数据
		NetworkProtocol.RegisterHandler (21, 3, OnProcess_NotifyAssistClientData);
		
		NetworkProtocol.RegisterHandler(1, 0, OnDealResult);
		
		NetworkProtocol.RegisterHandler(1, 33, OnReceiveMessageText_int);
		
		NetworkProtocol.RegisterHandler(1, 34, OnReceiveMessageText_string);
		
	}
	
	/// <summary>
	/// Mirrors the registrations above. A method-group delegate compares equal to one made from the
	/// same instance and method, so these calls match the ones made at registration.
	/// </summary>
	public void UnregisterHandlerCommonDataProtocol()
	{
		//daily refresh
		NetworkProtocol.UnregisterHandler(8, 2, OnReceiveDailyDataRefresh);
		NetworkProtocol.UnregisterHandler(8, 4, OnReceiveDailyData);
		NetworkProtocol.UnregisterHandler(1, 50, OnGetPlayerBaseInfo);
		NetworkProtocol.UnregisterHandler(1, 51, OnReceivePlayerMoney);
		NetworkProtocol.UnregisterHandler(1, 52, OnReceivePlayerExp);
		NetworkProtocol.UnregisterHandler(1, 54, OnReceivePlayerPowerPoint);
		NetworkProtocol.UnregisterHandler(1, 55, OnGetPlayerBaseInfo_Material);		
		NetworkProtocol.UnregisterHandler(1, 56, OnReceivePlayerSkillPoint);
		
		NetworkProtocol.UnregisterHandler(2, 50, OnReceiveFBProgress);
		NetworkProtocol.UnregisterHandler(2, 17, OnReceiveBattleReport);
		
		NetworkProtocol.UnregisterHandler(7, 2, OnProcess_AllQuest);
		NetworkProtocol.UnregisterHandler(7, 5, OnProcess_QuestAdd);
		NetworkProtocol.UnregisterHandler(7, 6, OnProcess_QuestDel);
		NetworkProtocol.UnregisterHandler(7, 7, OnProcess_QuestDone);
		NetworkProtocol.UnregisterHandler(7, 8, OnProcess_QuestRefresh);
		NetworkProtocol.UnregisterHandler(1, 2, OnProcess_ServerList);
		NetworkProtocol.UnregisterHandler(16, 2, OnProcess_ShopInfo);
		NetworkProtocol.UnregisterHandler(16, 18, OnProcess_PayLoad);
		NetworkProtocol.UnregisterHandler(16, 20, OnProcess_ConsumPayload);
		NetworkProtocol.UnregisterHandler(21, 3, OnProcess_NotifyAssistClientData);
		NetworkProtocol.UnregisterHandler(1, 0, OnDealResult);
		NetworkProtocol.UnregisterHandler(1, 33, OnReceiveMessageText_int);
		NetworkProtocol.UnregisterHandler(1, 34, OnReceiveMessageText_string);
		NetworkProtocol.UnregisterHandler(7, 18, OnProcess_DayAcceptQuest);		
				
	}
	
	/// <summary>
	/// The values list is positional. Element i is treated as DailyRefreshValueType (i + 1):
	/// values[0] becomes the member with value 1, values[1] the member with value 2, and so on.
	/// Positions that match no case are read but change nothing. Refresh runs once, after all
	/// positions have been applied.
	/// </summary>
	protected void OnReceiveDailyDataRefresh (NetworkPacket _packet)
	{
		var msg = _packet.GetPacketData<client2game.s2c.p0802_dailyRefreshValue.data>();
		
		DailyRefreshData dailyData = GameData.globalData.dailyRefreshData;
		
		DailyRefreshValueType index = DailyRefreshValueType.None;
		int value = 0;
		
		for (int i = 0; i<msg.values.Count; i++)
		{
			
			index = (DailyRefreshValueType)(i+1);
			value = msg.values[i];
			
			switch(index)
			{
			case DailyRefreshValueType.Quest_Refresh:
				
				dailyData.quest_Refresh = value;
				break;
				
			case DailyRefreshValueType.Exchange_Time:
				
				dailyData.exchange_Times = value;
				break;
				
			case DailyRefreshValueType.Arena_Refresh_Times:
				
				dailyData.arena_Refresh_Times = value;
				break;
			
			case DailyRefreshValueType.DailyQuest_Accept_Times:
				
				dailyData.dailyquest_accept_times = value;
				break;
				
			case DailyRefreshValueType.Buy_Power_Time:
				dailyData.foodBuy_Times = value;
				break;
			default:
				
				break;
			}
		}
		
		dailyData.Refresh();
	}
	
	/// <summary>
	/// Single-counter form of the list update above. msg.index names one counter by its raw number:
	/// 1, 2, 3 and 5 write the same fields as enum positions 1, 2, 3 and 5. Index 4 and any other
	/// number leave the counters unchanged, but Refresh still runs.
	/// </summary>
	protected void OnReceiveDailyData (NetworkPacket _packet)
	{
		var msg = _packet.GetPacketData<client2game.s2c.p0804_dailyValue.data>();
		
		DailyRefreshData dailyData = GameData.globalData.dailyRefreshData;
		
		int index = (int)msg.index;
		int value = msg.value;
		
		switch(index)
		{
			case 1:
			{
				dailyData.quest_Refresh = value;
			}
			break;
			
			case 2:
			{
				dailyData.exchange_Times = value;
				
			}
			break;
			
			case 3:
			{
				dailyData.arena_Refresh_Times = value;
				
			}
			break;
			
			case 4:
			{
				
			}
			break;
			
			case 5:
			{
				dailyData.foodBuy_Times = value;
			}
			break;

			default:
				
				break;
		}
		
		
		dailyData.Refresh();	
	}
	
	
	
	
	//获取玩家基本信息
	protected void OnGetPlayerBaseInfo(NetworkPacket _packet)
	{
		// A full snapshot that overwrites every hero stat and currency. LastToFBLv is set to the
		// same level, so after a snapshot the two levels match. OnReceivePlayerExp instead keeps
		// the previous level there.
		var packet = _packet.GetPacketData<client2game.s2c.p0132_playerBaseInfo.data>();
		
		HeroInfoData heroData = GameData.globalData.playerData.heroInfoData;
		heroData.CurHeroInfo.Lv 	= packet.playerBaseInfo.lv;
		heroData.CurHeroInfo.LastToFBLv = heroData.CurHeroInfo.Lv;
		heroData.CurHeroInfo.exp 	= packet.playerBaseInfo.exp;
		heroData.CurHeroInfo.powerPoint = packet.playerBaseInfo.powerPoint;
		heroData.CurHeroInfo.gold 	= packet.playerBaseInfo.gold;
		heroData.CurHeroInfo.gem 	= packet.playerBaseInfo.gem;
		heroData.CurHeroInfo.skillPoint = packet.playerBaseInfo.skillPoint;
		// material_1 to material_4 map in order to ore, crystal, mithril and thorium.
		// OnGetPlayerBaseInfo_Material uses the same order for m1 to m4.
		heroData.CurHeroInfo.ore = packet.playerBaseInfo.material_1;
		heroData.CurHeroInfo.crystal = packet.playerBaseInfo.material_2;
		heroData.CurHeroInfo.mithril = packet.playerBaseInfo.material_3;
		heroData.CurHeroInfo.thorium = packet.playerBaseInfo.material_4;
		// Hero data is written and refreshed first. A snapshot can change level and gold, so city
		// visibility and shop data are refreshed after it.
		heroData.Refresh();
		
		//set AdvanceCity visibility
		Singleton<CountryPageScheduler>.Instance.AdjustAllCitiesVisiblity();
		
		GameData.globalData.windowData.shopData.Refresh();
	}	
	
	
	protected void OnGetPlayerBaseInfo_Material(NetworkPacket _packet)
	{
		// Updates only the four material counts, in the same order as the full snapshot. It does
		// not touch cities or the shop.
		var packet = _packet.GetPacketData<client2game.s2c.p0137_playerMaterial.data>();
		
		HeroInfoData heroData = GameData.globalData.playerData.heroInfoData;
		heroData.CurHeroInfo.ore = packet.m1;
		heroData.CurHeroInfo.crystal = packet.m2;
		heroData.CurHeroInfo.mithril = packet.m3;
		heroData.CurHeroInfo.thorium = packet.m4;
		heroData.Refresh();
	}
	
	//接受金钱信息
	protected void OnReceivePlayerMoney (NetworkPacket _packet)
	{
		// Gold and gem arrive together and both are overwritten. The shop is refreshed as well as
		// the hero data.
		var packet = _packet.GetPacketData<client2game.s2c.p0133_playerMoney.data>();
		
		HeroInfoData heroData = GameData.globalData.playerData.heroInfoData;
		
		heroData.CurHeroInfo.gold = packet.gold;
		heroData.CurHeroInfo.gem = packet.gem;
		
		heroData.Refresh();
		
		GameData.globalData.windowData.shopData.Refresh();
	}
	
	
	//接受经验信息
	protected void OnReceivePlayerExp (NetworkPacket _packet)
	{
		// The level held before this packet is kept in LastToFBLv before Lv is overwritten, so
		// code that compares the two can detect a level-up. For example, Lv 5 with packet lv 6
		// leaves LastToFBLv 5 and Lv 6.
		var packet = _packet.GetPacketData<client2game.s2c.p0134_playerExp.data>();
		
		HeroInfoData heroData = GameData.globalData.playerData.heroInfoData;
		heroData.CurHeroInfo.exp = packet.exp;
		
		heroData.CurHeroInfo.LastToFBLv = heroData.CurHeroInfo.Lv;
		heroData.CurHeroInfo.Lv = packet.lv;
		// Leadership comes from the hero table row for the new level. If that row is missing, an
		// error is logged and CurMaxLeaderShip keeps its old value.
		item_hero heroConfig = TableManager.GetHeroDicConfig(heroData.CurHeroInfo.Lv);
		if (heroConfig == null) {			
			Debug.LogError(string.Format("没有 这个{0}等级的英雄表数据...", heroData.CurHeroInfo.Lv));
		}
		if (heroConfig != null) {
			heroData.CurHeroInfo.CurMaxLeaderShip = heroConfig.SoldierNumber;
		}
		// maxExp is read from the next level's row. When no row exists for Lv + 1, only a message
		// is logged and maxExp keeps its previous value.
		item_hero heroNextConfig = TableManager.GetHeroDicConfig(heroData.CurHeroInfo.Lv + 1);
		if (heroNextConfig != null) {
			heroData.CurHeroInfo.maxExp = heroNextConfig.HeroExp;
		} else {
			Debug.Log("Table：Hero is null");
		}

		
		heroData.Refresh();
		
		//set AdvanceCity visibility
		Singleton<CountryPageScheduler>.Instance.AdjustAllCitiesVisiblity();
		
		GameData.globalData.windowData.shopData.Refresh();
	}
	
	
	//接受体力信息
	protected void OnReceivePlayerPowerPoint (NetworkPacket _packet)
	{
		// The current points and the time left until they refresh are stored together, as sent by
		// the server.
		var packet = _packet.GetPacketData<client2game.s2c.p0136_playerPowerPoint.data>();
		
		HeroInfoData heroData = GameData.globalData.playerData.heroInfoData;
		
		heroData.CurHeroInfo.powerPoint = packet.curPoint;
		heroData.CurHeroInfo.powerPointleftRefreshTime = packet.leftRefreshTime;
		
		heroData.Refresh();
	}
	
	//接受技能点信息
	protected void OnReceivePlayerSkillPoint (NetworkPacket _packet)
	{
		
		// Overwrites the skill point count only.
		var packet = _packet.GetPacketData<client2game.s2c.p0138_skillPoint.data>();
		
		HeroInfoData heroData = GameData.globalData.playerData.heroInfoData;
		
		heroData.CurHeroInfo.skillPoint = packet.point;

		heroData.Refresh();
	}

 
	//接受副本进度信息
	protected void OnReceiveFBProgress (NetworkPacket _packet)
	{
		// The previous country, city and main IDs are captured before they are overwritten.
		// Country and city are not sent; MainSceneUtility derives them from mainId.
		var packet = _packet.GetPacketData<client2game.s2c.p0232_fbInfo.data>();
		
		MainGameData mainGameData = GameData.globalData.windowData.mainGameData;
		
		int oldCountryID = mainGameData.curCountryID;
		int oldCityID = mainGameData.curCityID;
		int oldMainID = mainGameData.curMainID;

		int newCountryID = MainSceneUtility.GetStageCountry(packet.mainId);
		int newCityID = MainSceneUtility.GetStageCity(packet.mainId);
		
		mainGameData.curCountryID = newCountryID;
		mainGameData.curCityID = newCityID;
		mainGameData.curMainID = packet.mainId;
		mainGameData.curParagonID = packet.paragonId;
		

		mainGameData.Refresh();
		
		
		// data is the same object as mainGameData. The flag and road fields below are set after
		// mainGameData.Refresh has already run.
		MainGameData data = GameData.globalData.windowData.mainGameData;
		// An animation is requested only when the old main ID is non-zero, the main ID has
		// changed, and MainSceneUtility reports the new stage as a finished main-thread dungeon.
		if (oldMainID != 0 && oldMainID != mainGameData.curMainID 
			&& MainSceneUtility.IsFinishedMainThreadFB(mainGameData.curMainID))
		{   
			data.NeedPlayAnimation = true;
			
			// The road target comes from the map city point row for the new city. A missing row
			// sets both road fields to 0.
			item_map_citypoint itemMapCity = TableManager.GetMapCityPointByCityID(newCityID);
			if(itemMapCity == null)
			{
				Debug.Log("null");
				data.roadCountryID = 0;
				data.roadID = 0;
			}
			else
			{
				data.roadCountryID = itemMapCity.CountryID;
				data.roadID = itemMapCity.Seq;
			}
		}
	}
 
	
 	//横刀立马战场显示
	protected void OnReceiveBattleReport (NetworkPacket packet)
	{
		// The whole report packet is stored in battleData. The four judge counts are copied into
		// both their own fields and scoreDict before GetReportReward runs, because that method
		// reads battleData.TotalScore. The scene switch happens last, after all data is in place.
		client2game.s2c.p0211_fightReportInfo.data data = packet.GetPacketData<client2game.s2c.p0211_fightReportInfo.data>();	
		
		//将战报信息填入全局信息
		GameData.globalData.battleData._report = data;
		
		GameData.globalData.battleData.completionBattle = false;
		
		// When dungeonInduge is null, the counts and scoreDict entries from an earlier battle are
		// left as they were.
		if(data.report.dungeonInduge != null)
		{
			GameData.globalData.battleData.dieCount = data.report.dungeonInduge.dieCount;
			GameData.globalData.battleData.scoreDict[BallteScoreType.SoldiersDie] = GameData.globalData.battleData.dieCount;
			
			GameData.globalData.battleData.soldierCount = data.report.dungeonInduge.soldierCount;
			GameData.globalData.battleData.scoreDict[BallteScoreType.SoldiersStrength] = GameData.globalData.battleData.soldierCount;
			
			GameData.globalData.battleData.heroCount = data.report.dungeonInduge.heroCount;
			GameData.globalData.battleData.scoreDict[BallteScoreType.HeroInfo] = GameData.globalData.battleData.heroCount;
			
			GameData.globalData.battleData.skillCount = data.report.dungeonInduge.skillCount;
			GameData.globalData.battleData.scoreDict[BallteScoreType.HeroSkill] = GameData.globalData.battleData.skillCount;
		}

		BattleResultsType type = (BattleResultsType)data.report.result.resultType;
		
		// On failure, reward data is cleared, skipping is turned off and the death window is
		// flagged. GetReportReward still runs below, so a non-null reward block in a failed report
		// fills the reward data again.
		if(type == BattleResultsType.FAILURE)
		{
			
			ResetRewardData();
			StageManager.myStageManager.OpenSkip = false;
			
			StageManager.myStageManager.IsShowDeathWin = true;

		}
		else
		{
			
			// On any other result, OpenSkip simply mirrors IsSkip.
			if(StageManager.myStageManager.IsSkip)
			{
				
				StageManager.myStageManager.OpenSkip = true;
			}
			else
			{
				StageManager.myStageManager.OpenSkip = false;
			}
			
			StageManager.myStageManager.IsShowDeathWin = false;
		}
		
	
		//获取战报奖励
		GetReportReward(data);

		GameData.globalData.battleData.isReplay = false;
		SceneManager.Instance.SwitchToScene(SceneType.BattleScene);

	}
	
	/// <summary>
	/// Zeroes every total and clears both lists on the shared rewardData. It returns that same
	/// object, so GetReportReward can reset and fill it in one step.
	/// </summary>
	public static RewardData ResetRewardData()
	{
		
		RewardData rewardData = GameData.globalData.rewardData;
		
		#region 数据重置功能
		//战报奖励相关
		rewardData.totalGold = 0; //总共奖励的金币
		rewardData.totalGem = 0; //总共奖励的宝石
		rewardData.totalOre = 0; //总共奖励的铁原石
		rewardData.totalCrystal = 0;
		rewardData.totalMithril = 0; //总共奖励的秘银原石
		rewardData.totalThorium = 0;
		
		rewardData.totalExp = 0; //总共奖励的经验
		rewardData.totalFood = 0; //总共奖励的体力
		rewardData.totalSp = 0;  //总共奖励的技能点
		
		rewardData.arenaInteral = 0; //pvp

		rewardData.totalFood = 0;
		rewardData.totalItemList.Clear();

		rewardData.addSoldierIDList.Clear();  
		#endregion

		return rewardData;
	}
	
	/// <summary>
	/// Does nothing when the report has no reward block, which leaves the previous reward data in
	/// place. Otherwise it resets the data and makes three passes: configured reward IDs, then the
	/// explicit item list, then soldier IDs. The gold and gem totals are written last.
	/// </summary>
	static void GetReportReward(client2game.s2c.p0211_fightReportInfo.data data)
	{
		if(data.report.reward != null)
		{
			int getGold = 0,getGem = 0;
	        RewardData rewardData = ResetRewardData();
			rewardData.arenaInteral = data.report.reward.arenaInteral;
	        rewardData.totalItemList.Clear();

			// Each reward ID is looked up in the reward table. Gold and Exp are scaled by the
			// judge bonus; Gems, Material, Food and SP are added at their table amount.
			for (int i = 0; i < data.report.reward.rewardID.Count; i++)
			{
				int rewardid = data.report.reward.rewardID[i];
				item_reward rewardConfig = TableManager.GetRewardTableConfig(rewardid);

				// The judge row is looked up from the same total score for every reward ID. If no
				// row exists, the method returns at once. Totals added so far are kept, totalGold
				// and totalGem stay 0 from the reset, and the item and soldier passes are skipped.
				int score = GameData.globalData.battleData.TotalScore;
				item_dungeonjudgeadd judge = TableManager.GetDungeonjudgeaddItem(score);

				if(judge == null)
				{
					Debug.LogError(string.Format("{0}",score));
					return;
				}

				// The table's Type string is parsed case-insensitively by member name. A string
				// that names no RewardType member makes Enum.Parse throw.
				RewardType type = (RewardType)(Convert.ToInt32(
					Enum.Parse(typeof(RewardType),rewardConfig.Type,true)));
				
				if(type == RewardType.Gold)
				{
					// RewardAdd is a percentage added on top of Num and then rounded. For example,
					// Num 100 with RewardAdd 15 gives round(100 + 100 × 0.15) = 115 gold.
					getGold += (int)(Mathf.Round(rewardConfig.Num + rewardConfig.Num * (judge.RewardAdd * 0.01f)));
				}
				else if(type == RewardType.Gems)
				{
					getGem += rewardConfig.Num;
				}
				else if(type == RewardType.Material)
				{
					
					// For material rewards, ItemID is read as the MaterialType. Kinds outside the
					// four cases add nothing.
					switch((MaterialType)rewardConfig.ItemID)
					{
						case MaterialType.Ore:
							rewardData.totalOre += rewardConfig.Num;
							break;
						case MaterialType.Crystal:
							rewardData.totalCrystal += rewardConfig.Num;
							break;
						case MaterialType.Mithril:
							rewardData.totalMithril += rewardConfig.Num;
							break;
						case MaterialType.Thorium:
							rewardData.totalThorium += rewardConfig.Num;
							break;
					}
					
					
				}
				else if(type == RewardType.Item)
				{
					item_item itemItem = TableManager.GetItemConfig(rewardConfig.ItemID);
					
								
		           // A missing item row skips only that reward entry; the loop continues.
		           if (itemItem == null)
		           {
		               Debug.LogError(" Item_Item id: " + rewardConfig.ItemID + " Table is null ");
		               continue;
		           }
					
					RewardItemInfo info = new RewardItemInfo();
					info.id = rewardConfig.ItemID;
					info.Icon = itemItem.Icon;
					info.Num = rewardConfig.Num;
					info.quality = UIUtil.GetQualityIconName( (ItemQuality)itemItem.Quality);
					
					rewardData.totalItemList.Add(info);
					
					
				}
				else if(type == RewardType.Exp)
				{
 					// Uses the same percentage scaling as gold, for example Num 40 with RewardAdd
 					// 50 gives 60 exp.
 					rewardData.totalExp += (int)(Mathf.Round(rewardConfig.Num + rewardConfig.Num * (judge.RewardAdd * 0.01f)));
				}
				else if(type == RewardType.Food)
				{
					rewardData.totalFood += rewardConfig.Num;
				}
				else if(type == RewardType.SP)
				{
					//获得技能点
					rewardData.totalSp += rewardConfig.Num;
				}
				
			}

			// Items listed directly in the packet use the packet's count as is, with no judge
			// bonus. A missing item row skips that entry.
			for (int i = 0; i < data.report.reward.itemInfo.Count;i++)
			{
				int itemID = data.report.reward.itemInfo[i].itemID;
				int num = data.report.reward.itemInfo[i].cnt;

				item_item itemItem = TableManager.GetItemConfig(itemID);
				
							
	           if (itemItem == null)
	           {
	               Debug.LogError(" Item_Item id: " + itemID + " Table is null ");
	               continue;
	           }
				
				RewardItemInfo info = new RewardItemInfo();
				info.id = itemID;
				info.Icon = itemItem.Icon;
				info.quality = UIUtil.GetQualityIconName( (ItemQuality)itemItem.Quality);
				info.Num = num;
				
				rewardData.totalItemList.Add(info);
			}
			
			// Soldier IDs are appended in packet order; repeated IDs are kept.
			for(int j=0;j < data.report.reward.soldierID.Count;j++)
			{
				int soldierID = data.report.reward.soldierID[j];
				
				rewardData.addSoldierIDList.Add(soldierID);
			}
			
			// The packet's base gold and gem are added to the amounts counted from reward IDs. For
			// example, base 200 plus 115 from the table gives 315.
			rewardData.totalGold = data.report.reward.gold + getGold;
			rewardData.totalGem = data.report.reward.gem + getGem;
			
		}
	}
	
	/// <summary>
	/// Rebuilds the accepted quest state from a full snapshot. Each quest's table row gives its
	/// QuestType, which chooses the dictionary it is stored in, keyed by sid. A task is then
	/// created in the TaskSet for that type. Quests with no table row or another type are skipped.
	/// The completed side quests then replace both the stored list and TaskManager's set.
	/// </summary>
	public void OnProcess_AllQuest (NetworkPacket packet)
	{
		TaskManager manager = Singleton<TaskManager>.Instance;
		TaskSet taskset = null;
		TaskData taskData = GameData.globalData.playerData.taskData;
		AcceptedTaskData acceptedTasks = taskData.acceptedTaskData;
		CompletedTaskData completedTasks = taskData.completedTaskData;
		
		client2game.s2c.p0702_allQuest.data data = packet.GetPacketData<client2game.s2c.p0702_allQuest.data>();
		
		//只将现有的“已接任务”作为数据来源，否则会出现已经被系统删除的任务仍然存在本地数据中的错误。
		acceptedTasks.PrimaryTasks.Clear();
		acceptedTasks.OptionalTasks.Clear();
		acceptedTasks.DailyTasks.Clear();
		acceptedTasks.ActivityTasks.Clear();
		foreach (core.questInfo.data d in data.questInfo)
		{
			item_quest quest = TableManager.GetTask(d.questID);
			if (quest == null)
			{
				continue;
			}
			// This Enum.Parse call is case-sensitive, so the table's QuestType string must match a
			// member name exactly. A name that matches no member throws.
			QuestType type = (QuestType)Convert.ToInt32(Enum.Parse(typeof(QuestType), quest.QuestType));
			Task task = null;
			switch (type)
			{
				case QuestType.Main:
					acceptedTasks.PrimaryTasks[d.sid] = d;
					break;
				case QuestType.Sub:
					acceptedTasks.OptionalTasks[d.sid] = d;
					break;
				case QuestType.Daily:
					acceptedTasks.DailyTasks[d.sid] = d;
					break;
				case QuestType.Time:
					acceptedTasks.ActivityTasks[d.sid] = d;
					break;
				default:
					// continue skips both the dictionary write and CreateTask for types outside
					// the four handled ones.
					continue;
			}
			taskset = manager.GetTaskSet(type);
			task = taskset.CreateTask(d.sid, d.questID);
		}
		acceptedTasks.Refresh();
		
		//将现有的“已完成的支线任务”作为数据来源
		completedTasks.completedTasks.Clear();
		foreach (int d in data.doneSubQuests)
		{
			completedTasks.completedTasks.Add(d);
		}
		
		// TaskManager's completed IDs are cleared and rebuilt from the same packet list, so they
		// match completedTasks. RegenerateCanAcceptTaskList runs only after both the accepted and
		// completed data are rebuilt.
		manager.RemoveAllCompletedTaskIDs();
		foreach (int d in data.doneSubQuests)
		{
			manager.AddCompletedTaskID(d);
		}
		manager.RegenerateCanAcceptTaskList();//更新can和cannotaccept的任务类别
		completedTasks.Refresh();
		
		// Auto-accepting main tasks runs after the can-accept list has been regenerated.
		Singleton<TaskManager>.Instance.AutoAcceptMainTaskInCanAcceptList();
		Singleton<TaskManager>.Instance.UpdateItemInfos();

	}
	
	//接受新的任务    add这个消息包所携带的任务含在all这个消息包里面 分开处理是为了减轻负担
	public void OnProcess_QuestAdd (NetworkPacket packet)
	{
		// Incremental form of the snapshot handler. The first switch returns early for unhandled
		// types. The second stores the quest by sid, so a repeated sid replaces the earlier entry.
		// The task is created before the lists are regenerated and the data is refreshed.
		client2game.s2c.p0705_questAdd.data data = packet.GetPacketData<client2game.s2c.p0705_questAdd.data>();
		item_quest quest = TableManager.GetTask(data.info.questID);
		if (quest == null)
		{
			return;
		}
		QuestType type = (QuestType)Convert.ToInt32(Enum.Parse(typeof(QuestType), quest.QuestType));
		switch (type)
		{
			case QuestType.Main:
			case QuestType.Sub:
			case QuestType.Daily:
			case QuestType.Time:
			break;
			default:
				return;
		}
		AcceptedTaskData acceptedTasks = GameData.globalData.playerData.taskData.acceptedTaskData;
		switch (type)
		{
			case QuestType.Main:
				acceptedTasks.PrimaryTasks[data.info.sid] = data.info;
				break;
			case QuestType.Sub:
				acceptedTasks.OptionalTasks[data.info.sid] = data.info;
				break;
			case QuestType.Daily:
				acceptedTasks.DailyTasks[data.info.sid] = data.info;
				break;
			case QuestType.Time:
				acceptedTasks.ActivityTasks[data.info.sid] = data.info;
				break;
			default:
				break;
		}
		TaskSet taskset = Singleton<TaskManager>.Instance.GetTaskSet(type);
		Task task = taskset.CreateTask(data.info.sid, data.info.questID);
		Singleton<TaskManager>.Instance.RegenerateCanAcceptTaskList();
		Singleton<TaskManager>.Instance.UpdateItemInfos();
		GameData.globalData.playerData.taskData.Refresh();
		
		if (task.IsArchiveCondition() && type == QuestType.Main)
		{
			Debug.Log ("sdfsdfasdfsadf");
		}
	}
	

	/// <summary>
	/// The packet id is a sid. It is used both for the TaskManager lookup and as the dictionary
	/// key. The stored quest must be looked up before removal, because its questID is what gives
	/// the type. An unknown sid or a missing table row ends the handler with nothing changed.
	/// </summary>
	public void OnProcess_QuestDel (NetworkPacket packet)
	{
		client2game.s2c.p0706_questDel.data data = packet.GetPacketData<client2game.s2c.p0706_questDel.data>();
									
		core.questInfo.data quest = Singleton<TaskManager>.Instance.GetQuestInfo(data.id);
		
		if (quest == null)
		{
			return;
		}
		//通过任务ID取得任务类型
		item_quest config = TableManager.GetTask(quest.questID);
		if (config == null)
		{
			return;
		}
		QuestType type = (QuestType)Convert.ToInt32(Enum.Parse(typeof(QuestType), config.QuestType));
		switch (type)
		{
			case QuestType.Main:
			case QuestType.Sub:
			case QuestType.Daily:
			case QuestType.Time:
				break;
			default:
				return;
		}
		AcceptedTaskData acceptedTasks = GameData.globalData.playerData.taskData.acceptedTaskData;
		switch (type)
		{
			case QuestType.Main:
				acceptedTasks.PrimaryTasks.Remove(data.id);
				break;
			case QuestType.Sub:
				acceptedTasks.OptionalTasks.Remove(data.id);
				break;
			case QuestType.Daily:
				acceptedTasks.DailyTasks.Remove(data.id);
				break;
			case QuestType.Time:
				acceptedTasks.ActivityTasks.Remove(data.id);
				break;
			default:
				break;
		}		
		TaskSet taskset = Singleton<TaskManager>.Instance.GetTaskSet(type);
		// Removes the task from its TaskSet, then regenerates the can-accept list so it reflects
		// the removal.
		taskset.DestroyTask(data.id);
		Singleton<TaskManager>.Instance.RegenerateCanAcceptTaskList();
		GameData.globalData.playerData.taskData.Refresh();
	}


	//完成任务
	public void OnProcess_QuestDone (NetworkPacket packet)
	{
		// The id is added to both the stored completed list and TaskManager, then the can-accept
		// list is regenerated.
		client2game.s2c.p0707_questDone.data data = packet.GetPacketData<client2game.s2c.p0707_questDone.data>();
		
		GameData.globalData.playerData.taskData.completedTaskData.completedTasks.Add(data.id);
		Singleton<TaskManager>.Instance.AddCompletedTaskID(data.id);
		Singleton<TaskManager>.Instance.RegenerateCanAcceptTaskList();
		GameData.globalData.playerData.taskData.Refresh();
	}
	
	//商店信息
	public void OnProcess_ShopInfo (NetworkPacket packet)
	{
		// Rebuilds all shop lists from the packet. TabOne and TabTwo items always go into their
		// tab list, and into the can-buy list when unlockLevel is 0 or at most the player's level.
		// For example, at level 10 an item with unlock 12 is listed but not buyable. Items on any
		// other page type are ignored entirely, including real-money ones.
		client2game.s2c.p1002_shopInfo.data data = packet.GetPacketData<client2game.s2c.p1002_shopInfo.data>();

		ShopData shopData = GameData.globalData.windowData.shopData;
		shopData.timeStamp = data.time;
		shopData.tabOneItemInfos.Clear();
		shopData.tabOneCanBuyItemInfos.Clear();
		shopData.tabTwoItemInfos.Clear();
		shopData.tabTwoCanBuyItemInfos.Clear();
		shopData.dictRealMoneyItems.Clear();
		// Owned items are cleared here too, so OnProcess_ConsumPayload finds nothing in
		// dictOwnedItems until it is filled again.
		shopData.dictOwnedItems.Clear();

		GGPShopItem realMoneyItem = null;
		int playerLevel = GameData.globalData.playerData.heroInfoData.CurHeroInfo.lv;
		PageType pageType = PageType.None;
		MoneyType type = MoneyType.None;
		string skus = string.Empty;
		
		foreach (core.shopItemInfo.data d in data.shopItemInfo)
		{
			pageType = (PageType)d.pageType;
			switch(pageType)
			{
			case PageType.TabOne:
			case PageType.TabTwo:
				switch (pageType)
				{
				case PageType.TabOne:
					shopData.tabOneItemInfos.Add(d);
					if(d.unlockLevel == 0 || d.unlockLevel <= playerLevel)
					{
						shopData.tabOneCanBuyItemInfos.Add(d);
					}
					break;
				case PageType.TabTwo:
					shopData.tabTwoItemInfos.Add(d);
					if(d.unlockLevel == 0 || d.unlockLevel <= playerLevel)
					{
						shopData.tabTwoCanBuyItemInfos.Add(d);
					}
					break;
				}
				type = (MoneyType)d.moneyType;
				if(type == MoneyType.RealMoney)
				{
					realMoneyItem = new GGPShopItem();
					realMoneyItem.id = d.id;
					realMoneyItem.itemName = d.shopName;
					realMoneyItem.price = d.prize;
					// The sku is the shop name. Two items with the same name share one dictionary
					// entry, with the later item kept, yet both names are appended to skus.
					realMoneyItem.sku = d.shopName;
					shopData.dictRealMoneyItems[realMoneyItem.sku] = realMoneyItem;
					if(skus == string.Empty)
					{
						skus = realMoneyItem.sku;
					}
					else
					{
						// SKUs are joined with ';', for example "a;b;c" for three real-money
						// items.
						skus += ";" + realMoneyItem.sku;
					}
				}
				break;
			}
		}
		
		if(skus != string.Empty)
		{
			ScreenLog.LogMessage(string.Format("[Currency Sku Info] skus={0}", skus));
			// The billing plugin is initialised only when at least one real-money item exists.
			// This needs Camera.main to carry an AndroidPluginProxy, which supplies the billing
			// key.
			AndroidPluginProxy pluginproxy = Camera.main.GetComponent<AndroidPluginProxy>();
			
			PluginInterface.Instance.CallStatic("InitBilling", pluginproxy.GooglePlayBillingKey, skus);
		}
		
		shopData.Refresh();
	}
	
	//PayLoad
	public void OnProcess_PayLoad (NetworkPacket packet)
	{
		// Matches the packet's shop id against the real-money items gathered by OnProcess_ShopInfo
		// to find its sku. Only then is the plugin's Purchase called with the server payload. An
		// id that is not found produces no call.
		client2game.s2c.p1012_payload.data data = packet.GetPacketData<client2game.s2c.p1012_payload.data>();
		
		ScreenLog.LogMessage(string.Format("[PayLoad] id={0}, payload={1}", data.id, data.payload));
		
		int id = data.id;
		string sku = string.Empty;
		bool flag = false;
		ShopData shopData = GameData.globalData.windowData.shopData;
		foreach(GGPShopItem item in shopData.dictRealMoneyItems.Values)
		{
			if(item.id == data.id)
			{
				sku = item.sku;
				flag = true;
				break;
			}
		}
		
		if(flag)
		{
			ScreenLog.LogMessage(string.Format("[Purchase] payload={0}, sku={1}", data.payload, sku));
			
			PluginInterface.Instance.CallStatic("Purchase", data.payload, sku);
		}
	}
	
	//Consume PayLoad
	public void OnProcess_ConsumPayload (NetworkPacket packet)
	{
		ScreenLog.LogMessage("[OnProcess_ConsumPayload]");
		
		// Finds the owned item whose payload equals the packet's and asks the plugin to consume
		// its sku. The id and payload are only logged. With no match, nothing is called.
		client2game.s2c.p1014_consumePayload.data data = packet.GetPacketData<client2game.s2c.p1014_consumePayload.data>();
		
		ShopData shopData = GameData.globalData.windowData.shopData;
		
		string sku = string.Empty;
		int id = 0;
		string payload = string.Empty;
		
		bool flag = false;
		foreach(GGPShopItem item in shopData.dictOwnedItems.Values)
		{
			if(item.payload == data.payload)
			{
				sku = item.sku;
				id = item.id;
				payload = item.payload;
				flag = true;
				ScreenLog.LogMessage(string.Format("[Found Shop Item] id={0}, sku={1}, payload={2}", id, sku, payload));
				break;
			}
		}
		
		if(flag)
		{
			ScreenLog.LogMessage(string.Format("[Consume] id={0}, sku={1} payload={2}", id, sku, payload));
			PluginInterface.Instance.CallStatic("Consume", sku);
		}	
	}
	
	public void OnProcess_DayAcceptQuest (NetworkPacket packet)
	{
		// Replaces the daily quest list in both TaskManager and dailyTaskData. Zero entries are
		// skipped, so [101, 0, 205] leaves 101 and 205.
		client2game.s2c.p0712_dayAcceptQuest.data data = packet.GetPacketData<client2game.s2c.p0712_dayAcceptQuest.data>();
		
		TaskManager taskmanager = Singleton<TaskManager>.Instance;
		taskmanager.RemoveAllDailyTasks();
		
		DailyTaskData taskdata = GameData.globalData.playerData.taskData.dailyTaskData;
		taskdata.dailyTasks.Clear();
		
		foreach(int id in data.accQuestIDs)
		{
			if(id == 0)
			{
				continue;
			}
			
			taskdata.dailyTasks.Add(id);
			
			taskmanager.AddDailyTask(id);
		}

		GameData.globalData.playerData.taskData.Refresh();
	}
	
	/// <summary>
	/// For each quest, the TaskManager task is found by sid and questID. It is updated with the
	/// config's target ID and the new target value, and its archive condition is checked before and
	/// after the update.
	/// </summary>
	public void OnProcess_QuestRefresh (NetworkPacket packet)
	{
		
		Task task = null;
		TaskManager manager = Singleton<TaskManager>.Instance;
		
		bool precondition = false;
		bool postcondition = false;
		
		client2game.s2c.p0708_questRefresh.data data = packet.GetPacketData<client2game.s2c.p0708_questRefresh.data>();
		foreach (core.questInfo.data d in data.questInfo)
		{

			task = manager.GetTask(d.sid, d.questID);
			
			precondition = task.IsArchiveCondition();
			task.Update(task.Config.TartgetID, d.targetValue);
			postcondition = task.IsArchiveCondition();	
			
			//do not archive main task
			if (!precondition && postcondition && task.Type != QuestType.Main) 
			{
			}
		}
		
		// The notify flag is true when the notify data holds at least one completed task,
		// whichever packet added it.
		CompletedTaskToNotifyData notifyData = GameData.globalData.playerData.taskData.notifyTaskData;
		notifyData.taskNotityFlag = notifyData.completedTasks.Count>0;
		
		GameData.globalData.playerData.taskData.Refresh();
		
	}
	
	/// <summary>
	/// Returns -1 when no server name has been saved. Otherwise it searches the current list by
	/// name and returns the first match's id, whatever its state, or -1 if no server has that name.
	/// </summary>
	public int ChooseLastServer()
	{
		//判断是否是第一次登陆
		string name = PlayerPreference.GameServerName;
		if(name == string.Empty)	//如果是第一次登陆则推荐新服务器为请求战斗服务器
		{
			return -1;
		}
		
		
		//如果不是第一次登陆
		//则推荐上次登陆的服务器
		ServerInfo info = null;
		
		LoginData mLoginData = GameData.globalData.windowData.loginData;
		foreach(KeyValuePair<int,ServerInfo> pair in mLoginData.serverListDic)
		{
			info = pair.Value;
			if(info.name == name)
			{
				return info.id;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Picks the highest id whose state is above -1. For example, ids 3 (state 0), 7 (state -1) and
	/// 5 (state 1) give 5. The result is -1 when every state is -1 or the list is empty.
	/// </summary>
	public int ChooseTheNewestAvailableServer()
	{
		int serverId = -1;
		int serverIdCompare = -1;
		
		ServerInfo info = null;
		
		LoginData mLoginData = GameData.globalData.windowData.loginData;
		foreach(KeyValuePair<int,ServerInfo> pair in mLoginData.serverListDic)
		{
			info = pair.Value;
			serverIdCompare = info.id;
			
			if(serverId == -1 && info.state > -1)
			{
				serverId = serverIdCompare;
			}
			else if(serverIdCompare > serverId && info.state > -1)
			{
				serverId = serverIdCompare;
			}
		}
		
		return serverId;
	}
	
	/// <summary>
	/// Returns the first entry with state above -1 in the dictionary's enumeration order, which is
	/// not sorted by id. The result is -1 when none qualifies.
	/// </summary>
	public int ChooseTheFirstAvailableServer()
	{
		ServerInfo info = null;
		
		LoginData mLoginData = GameData.globalData.windowData.loginData;
		foreach(KeyValuePair<int,ServerInfo> pair in mLoginData.serverListDic)
		{
			info = pair.Value;
			if(info.state > -1)
			{
				return info.id;
			}
		}
			
		return -1;
	}
	
	/// <summary>
	/// Both branches prefer the last used server. When there is none, guest and IsGoogleUser logins
	/// fall back to the newest available server, and all other logins to the first available one.
	/// </summary>
	public int ChooseServer()
	{
		if(LoginUtility.IsGuest() || LoginUtility.IsGoogleUser())
		{	
			int lastServerId = ChooseLastServer();
			if(lastServerId == -1) 
			{
				return ChooseTheNewestAvailableServer();
			}
			return lastServerId;
		}
		else
		{
			int lastServerId = ChooseLastServer();
			if(lastServerId == -1) 
			{
				return ChooseTheFirstAvailableServer();
			}
			return lastServerId;
		}
	}
	
	/// <summary>
	/// Rebuilds serverListDic keyed by gid, so a repeated gid keeps the later entry. It then
	/// selects a server and copies it into curServerInfo. The selected name is saved to
	/// PlayerPreference for ChooseLastServer on the next login. When nothing is selected, an empty
	/// name is saved and the next login is treated as having no last server.
	/// </summary>
	public void OnProcess_ServerList(NetworkPacket packet)
	{
		ScreenLog.LogMessage(string.Format("[5. Receive Server List Packet]"));
		
		client2center.s2c.p0102_serverList.data data = packet.GetPacketData<client2center.s2c.p0102_serverList.data>();
		LoginData mLoginData = GameData.globalData.windowData.loginData;

		ScreenLog.LogMessage(string.Format("[5. Receive Server List] count={0}", data.servers.Count));
		
		mLoginData.serverListDic.Clear();

		for(int i = 0, iMax = data.servers.Count; i < iMax; i++)
		{
			ServerInfo info = new ServerInfo();
			info.id = data.servers[i].gid;
			info.name = data.servers[i].gName;
			info.state = data.servers[i].gState;
			info.serverColor = data.servers[i].gColor;
			info.serverState = data.servers[i].gStatus;
			
			mLoginData.serverListDic[info.id] = info;
		}
		
		int serverId = ChooseServer();
		if(serverId == -1)
		{
			mLoginData.curServerInfo.id = -1;
			mLoginData.curServerInfo.ip = string.Empty;
			mLoginData.curServerInfo.name = string.Empty;
			mLoginData.curServerInfo.port = 0;
			mLoginData.curServerInfo.state = -1;
			mLoginData.curServerInfo.serverColor = string.Empty;
			mLoginData.curServerInfo.serverState = string.Empty;
			
			mLoginData.gameServerName = string.Empty;
		}
		else
		{
			// serverId always comes from a value's id in serverListDic, and each entry is stored
			// under its own id, so this key exists.
			ServerInfo info = mLoginData.serverListDic[serverId];
			mLoginData.curServerInfo.id = info.id;
			mLoginData.curServerInfo.ip = info.ip;
			mLoginData.curServerInfo.name = info.name;
			mLoginData.curServerInfo.port = info.port;
			mLoginData.curServerInfo.state = info.state;
			mLoginData.curServerInfo.serverColor = info.serverColor;
			mLoginData.curServerInfo.serverState = info.serverState;
		
			mLoginData.gameServerName = mLoginData.curServerInfo.name;
		
			ScreenLog.LogMessage(string.Format("[Receive Server List] Select name={0}, id={1}, state={2}", info.name, info.id, info.state));
		}
		
		PlayerPreference.GameServerName = mLoginData.gameServerName;
		PlayerPreference.Save();
		
		GameData.globalData.windowData.loginData.Refresh();
	}
		
	/// <summary>
	/// Static handler for server result codes. With ret equal to 1, certain dealIDs show a message
	/// or increment the daily quest accept counter; other ret values show a different message or
	/// prompt for other dealIDs. dealID 1035 appears in both branches, with a different message id
	/// depending on ret. Unlisted codes do nothing.
	/// </summary>
	public static void OnDealResult (NetworkPacket packet)
	{
		var msg = packet.GetPacketData<client2center.s2c.p0100_dealResult.data>();
		string errId = string.Empty;

		
		if(msg.ret == 1 )
		{
			if(msg.dealID == 1033)
			{
				MessageUtility.ModifyMessage(404);
			}
			else if(msg.dealID == 1035)
			{
				MessageUtility.ModifyMessage(405);
				GuideArrowDragUILogic.SetArrowPos();
			}
			else if(msg.dealID==1795 )
			{
				// The counter is incremented locally and dailyRefreshData.Refresh is not called
				// here.
				GameData.globalData.dailyRefreshData.dailyquest_accept_times+= 1;//1 is the one attach to id
			}

		}
		else if (msg.dealID == 275)
		{
			
			MessageUtility.ModifyMessage(101);
		}
		else if (msg.dealID == 1035)
        {
            MessageUtility.ModifyMessage(406);

        }
		else if(msg.dealID == 513)
		{
			// Shows a fixed prompt text instead of a message id.
			Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("操作有些频繁噢,请慢慢点!");
		}
		else if(msg.dealID==4609)
		{
			Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("还未开启交换功能,再往后打一点点就可以开启了!");
		}
		
	}
	
	protected void OnReceiveMessageText_int(NetworkPacket _packet)
	{
		// Integer parameters are turned into strings so both notify forms reach the same
		// ModifyMessage overload with a string array.
		var msg = _packet.GetPacketData<client2game.s2c.p0121_notify.data>();
		
		MessageUtility.ModifyMessage(msg.notifyID, msg.@params.ToStringArray());

	}
	
	protected void OnReceiveMessageText_string(NetworkPacket _packet)
	{
		var msg = _packet.GetPacketData<client2game.s2c.p0122_notify.data>();
		MessageUtility.ModifyMessage(msg.notifyID, msg.@params.ToArray());
	}
	
	

	//辅助客户端数据
	public void OnProcess_NotifyAssistClientData (NetworkPacket packet)
	{
		// Stores the raw guide string, then parses it as entries joined by '_', each being an id
		// and an optional type separated by ':'. For example, "3:X_4:Y" gives entries 3 and 4. The
		// value "-1" marks all guides finished. An empty string changes neither the flag nor the
		// dictionary.
		client2game.s2c.p1503_notifyAssistClientData.data data = packet.GetPacketData<client2game.s2c.p1503_notifyAssistClientData.data>();
		GuideData guideData = GameData.globalData.guideData;
		guideData.assistClientType = data.assistType;
		guideData.assistData = data.assistData;
		
		Debug.Log(guideData.assistData);
		if(data.assistData != string.Empty)
		{
			if(data.assistData != "-1")
			{
				guideData.finishAllGuide = false;
				
				string[] strGuideInfos = data.assistData.Split('_');
				foreach(string str in strGuideInfos)
				{
					if(str != string.Empty)
					{
						string[] strInfo = str.Split(':');
						
						// An entry with no ':' gets only its guideID and the default type. Entries
						// are stored by guideID, replacing earlier ones with the same id, while
						// ids not in this packet stay in the dictionary.
						GuideInfo info = new GuideInfo();
						if(strInfo.Length > 0)
						{
							info.guideID = Convert.ToInt32(strInfo[0]);
						}
						if(strInfo.Length > 1)
						{
							// The type text is parsed case-insensitively, either as a GuideTye
							// member name or as a number. Non-numeric id text makes
							// Convert.ToInt32 throw.
							info.guideTye = (GuideTye)Convert.ToInt32(Enum.Parse(typeof(GuideTye), strInfo[1], true));
						}

						guideData.guideInfoDict[info.guideID] = info;
						Debug.LogError(string.Format("[新手引导状态] 引导步骤：{0}, 引导状态：{1}", info.guideID, info.guideTye));
					}
				}
			}
			else
			{
				guideData.finishAllGuide = true;
			}
		}
	}
	
}
