/*
 * Binds the military-rank panel's labels, buttons and reward grid from a window by fixed hierarchy
 * paths. CreatePvpMilitaryRank is the only method, and it must run before any field is used, since
 * every widget field starts unset.
 */
using UnityEngine;

public class PvpMilitaryRankUIControl:UIControl
{
	public UILabel playerMilitaryName;
	public UILabel playerMilitaryNum;

	public UIButton moreRewardInfo;

	public UIGrid militaryRankRewardUIGrid;

	public string receiveMilitaryRank_Reward_Text;
	public UILabel receiveMilitaryRank_Reward_Label;
	public UIImageButton receiveMilitaryRank_Reward;

	public void CreatePvpMilitaryRank(Window _win)
	{
		playerMilitaryName = _win.GetComponent<UILabel>("Window/ScrollView_MilitaryRankReward/UILabel_MilitaryName");
		playerMilitaryNum = _win.GetComponent<UILabel>("Window/ScrollView_MilitaryRankReward/UILabel_MilitaryNum/Value");
		moreRewardInfo = _win.GetComponent<UIButton>("UIButton_MoreRewardInfo");

		militaryRankRewardUIGrid = _win.GetComponent<UIGrid>("Window/ScrollView_MilitaryRankReward/Layout/UIGrid");

		receiveMilitaryRank_Reward = _win.GetComponent<UIImageButton>("Window/ScrollView_MilitaryRankReward/UIButton_Get_MilitaryRankReward");

		receiveMilitaryRank_Reward_Label = _win.GetComponent<UILabel>("Window/ScrollView_MilitaryRankReward/UIButton_Get_MilitaryRankReward/UILabel_Text");
		// Keeps the button label's text as it is laid out in the window at bind time, before
		// anything changes the label.
		receiveMilitaryRank_Reward_Text = receiveMilitaryRank_Reward_Label.text;

		// The reward button is left enabled after every bind, whatever state it had in the window.
		receiveMilitaryRank_Reward.isEnabled = true;
	}
}
