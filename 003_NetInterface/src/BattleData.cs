/*
 * Holds one battle's client-side state: replay and completion flags, the server fight report, an
 * end callback, score counters and a HeroBattleInfo summary for each side, with the result type
 * behind a property.
 */
using UnityEngine;
using System.Collections.Generic;
using client2game.s2c;
using p0211_fightReportInfo = client2game.s2c.p0211_fightReportInfo;

public class BattleData : GameData {
    
	public delegate void BattleEndEvent();
	
	public bool isReplay = false;
	public bool completionBattle = false;	
	public p0211_fightReportInfo.data _report = null;
	
	/// <summary>
	/// Stays null until a handler is assigned, and invoking it while null throws.
	/// </summary>
	public BattleEndEvent battleEndEvent = null;

	//统计类
	private BattleResultsType battleResultsType;
	/// <summary>
	/// Entries stay ordered by the enum value of the key.
	/// </summary>
	public SortedDictionary<BallteScoreType, int> scoreDict = new SortedDictionary<BallteScoreType, int>();	
	public int dieCount;	
	public int soldierCount;		
	public int heroCount;	
	public int skillCount;		
	public class HeroBattleInfo
	{
		private string _heroName = string.Empty;
		public string HeroName 
		{
			get{return _heroName;}
			set{_heroName = value;}
		}
		
		private string _heroIcon = string.Empty;
		public string HeroIcon 
		{
			get{return _heroIcon;}
			set{_heroIcon = value;}
		}	

		public int HeroSTR {get;set;}
		public int HeroDEX {get;set;}
		public int HeroSTA {get;set;}		
		public int HeroINT {get;set;}
		
		public float HeroTotalHp {get;set;}
		
		public List<int> SkillIDList = new List<int>();
	}
	
	public HeroBattleInfo ourArmy = new HeroBattleInfo();
	public HeroBattleInfo enemy = new HeroBattleInfo();
			
	//属性
	public BattleResultsType BattleResults {
		get {
			return battleResultsType;
		}
		set {
			battleResultsType = value;
		}
	}
	
	/// <summary>
	/// Recomputed on every read from the four counters and ignores scoreDict; counts of 3, 2, 1 and
	/// 0 give 6.
	/// </summary>
	public int TotalScore
	{
		get
		{
			int total =  dieCount + soldierCount + heroCount + skillCount;
			return total;
		}
	}
}
