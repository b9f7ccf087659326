/*
 * Holds a battle's two camps, each slot's timed behaviors and the outcome. AddBehavior files
 * behaviors by gpos and then by start_time, in ascending order. IsValid checks the camps and then
 * every stored behavior, stopping at the first failure. Clone rebuilds the behavior tables by
 * passing copies through AddBehavior.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleInfo
{
	//阵营信息
	public CampInfo camp = new CampInfo();
	
	//角色行为信息列表
	public Dictionary<int, SortedDictionary<int, BehaviorInfo>> behaviors = new Dictionary<int, SortedDictionary<int, BehaviorInfo>>();
	
	//战斗结果
	public BattleResultsType result;
	
	public BattleInfo()
	{
	}
	
	public void AddBehavior(BehaviorInfo behavior)
	{
		if (behavior == null) 
		{
			return;
		}
		
		if (!behaviors.ContainsKey(behavior.gpos))
		{
			behaviors[behavior.gpos] = new SortedDictionary<int,BehaviorInfo>();
		}
		
		SortedDictionary<int, BehaviorInfo> behaviorsDictionary = behaviors[behavior.gpos];
		
		// A slot holds one behavior per start time: a second one with the same start_time is
		// logged and dropped, and the first stays.
		if (behaviorsDictionary.ContainsKey(behavior.start_time)) 
		{
			Debug.LogError("Duplicate Start Time");
			return;
		}
		
		behaviorsDictionary[behavior.start_time] = behavior;
	}
	
	public bool IsValid()
	{
		if (!camp.IsValid())
		{
			return false;
		}
		
		foreach (KeyValuePair<int, SortedDictionary<int, BehaviorInfo>> roleBehaviors in behaviors)
		{
			foreach (KeyValuePair<int, BehaviorInfo> behavior in roleBehaviors.Value)
			{
				if (!behavior.Value.IsValid())
				{
					return false;
				}
			}
		}
		
		return true;
	}
	
	public BattleInfo Clone()
	{
		BattleInfo battle = new BattleInfo();
		battle.camp = camp.Clone();
		
		foreach (KeyValuePair<int, SortedDictionary<int, BehaviorInfo>> roleBehaviors in behaviors)
		{
			foreach (KeyValuePair<int, BehaviorInfo> behavior in roleBehaviors.Value)
			{
				// Each copy is re-added, so the clone gets new dictionaries, while its camp comes
				// from CampInfo.Clone.
				battle.AddBehavior(behavior.Value.Clone());
			}
		}
		
		battle.result = result;
		
		return battle;
	}
}
