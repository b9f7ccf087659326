/*
 * Fills the PvP reward-info popup. CreatePvpRewardUIControl binds the popup, its close button,
 * three gold/gem label pairs for ranks 1 to 3 and the military-rank block, and must run before
 * RefreshPvpRewardUIControl. The refresh derives the three reward rows from the first
 * integral-reward table row and shows the next military rank the player can reach, or Max at the
 * top.
 */
using UnityEngine;
using System.Collections.Generic;

public class PvpRewardUIControl:UIControl
{

	public TweenAlpha windowAlpha;
	public UIImageButton close;
	public List<UILabel> goldList = new List<UILabel>();
	public	List<UILabel> gemList = new List<UILabel>();

	public UILabel militaryRankTitle;
	public GameObject militaryRank;
	public UILabel militaryRankName;
	public UILabel militaryRankNeedIntegral;
	public UIGrid militaryRankRewardUIGrid;

	public void CreatePvpRewardUIControl(Window _win)
	{
		parent = _win.GetGameObject("RewardInfoWindow");
		windowAlpha = _win.GetComponent<TweenAlpha>("RewardInfoWindow");

		close = _win.GetComponent<UIImageButton>("RewardInfoWindow/UIImageButton_Close");

		// The loop runs 1 to 3 to match the child objects No.1 to No.3, so list index i holds rank
		// i+1.
		for(int i=1;i<4;i++)
		{
			UILabel _goldUILabel = _win.GetComponent<UILabel>("RewardInfoWindow/UIGrid_Rank/No."+i+"/Gold/UILabel_Value");
			UILabel _gemUILEabel = _win.GetComponent<UILabel>("RewardInfoWindow/UIGrid_Rank/No."+i+"/Gem/UILabel_Value");

			goldList.Add(_goldUILabel);
			gemList.Add(_gemUILEabel);
		}


		militaryRankTitle = _win.GetComponent<UILabel>("RewardInfoWindow/MilitaryRankTitle");
		militaryRank = _win.GetGameObject("RewardInfoWindow/MilitaryRank");
		militaryRankName = _win.GetComponent<UILabel>("RewardInfoWindow/MilitaryRank/UILabel_Name");
		militaryRankNeedIntegral = _win.GetComponent<UILabel>("RewardInfoWindow/MilitaryRank/NeedIntegral/UILabel_Value");
		militaryRankRewardUIGrid = _win.GetComponent<UIGrid>("RewardInfoWindow/MilitaryRank/UIGrid_MilitaryRank");

	}

	public void RefreshPvpRewardUIControl()
	{
		PvpData _pvpData = GameData.globalData.windowData.pvpData;

		item_arena_integralreward _itemArena_IntegralReward = TableManager.GetItem_Arena_IntegralrewardTableConfig(1);
		for(int i=0;i<goldList.Count;i++)
		{

			// Each rank loses one degression step per place after Rank_Start. With Gold 1000,
			// Rank_Start 1 and GoldDegression 100, ranks 1, 2 and 3 show 1000, 900 and 800; gems
			// follow the same rule.
			int _goldValue = _itemArena_IntegralReward.Gold - ((i+1) - _itemArena_IntegralReward.Rank_Start)*_itemArena_IntegralReward.GoldDegression;
			int _gemValue = _itemArena_IntegralReward.Gem - ((i+1) - _itemArena_IntegralReward.Rank_Start)*_itemArena_IntegralReward.GemDegression;

			goldList[i].text = _goldValue.ToString();
			gemList[i].text = _gemValue.ToString();

		}

		// Rank IDs count down toward 1 at the top, so the next rank is the current ID minus one.
		// At ID 1 there is none, so the block is hidden and the title reads Max.
		int _nowRank = TableManager.GetRankID(_pvpData.militaryRankInfo.integralOrSort);
		int _nextItemRank = _nowRank - 1;
		militaryRank.SetActive(_nextItemRank >= 1);
		if(_nextItemRank < 1)
		{
			militaryRankTitle.text = "Max";
		}
		else
		{
			militaryRankTitle.text = "Next";
			item_arena_rankreward _itemArena_RankReward = TableManager.GetItem_Arena_RankrewardTableConfig_RankID(_nextItemRank);
			militaryRankName.text = _itemArena_RankReward.RankName;
			militaryRankNeedIntegral.text = _itemArena_RankReward.IntegralLimited.ToString();

			// Old reward items are destroyed first, so repeated refreshes do not pile up entries
			// in the grid.
			CommonUtility.DestroyAllChildControls(militaryRankRewardUIGrid.gameObject);
			PvpUtility.CreateMilitaryRankRewarItem(militaryRankRewardUIGrid,_itemArena_RankReward);
		}
	}

}
