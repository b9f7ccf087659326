/*
 * Holds the PvP ranking reward widgets. They are bound from a Window by fixed paths under
 * "Window/RankingsReward": a rank label, a reward button with its label, and gold and gem value
 * labels.
 */
using UnityEngine;
/// <summary>
/// UI控制 Pvp Ranking 
/// </summary>
public class PvpRankingUIControl : UIControl {
    public int                                  playerRankRost;                     
    public UILabel                              playerRank;
    public string receiveRandking_Reward_Text;
    public UILabel                              receiveRandking_Reward_Label;
    public UIImageButton                        receiveRandking_Reward;
    public UILabel                              goldValue_Label;
    public UILabel                              gemValue_Label;

    public void CreatePvpRankingUIControl( Window _win ){
        // Window.GetComponent is called with full paths here, rather than CommonUtility lookups
        // under parent.
        playerRank                  = _win.GetComponent<UILabel>( "Window/RankingsReward/UILabel_Rank" );
        receiveRandking_Reward      = _win.GetComponent< UIImageButton >( "Window/RankingsReward/UIButton_Get_RankingReward" );
        receiveRandking_Reward_Label = _win.GetComponent<UILabel>( "Window/RankingsReward/UIButton_Get_RankingReward/UILabel_Text" );
        goldValue_Label             = _win.GetComponent<UILabel>( "Window/RankingsReward/UISprite_Gold/UILabel_Value" );
        gemValue_Label              = _win.GetComponent<UILabel>( "Window/RankingsReward/UISprite_Gem/UILabel_Value" );
        // This keeps a copy of the reward button label's text as it stands when the control is
        // created.
        receiveRandking_Reward_Text = receiveRandking_Reward_Label.text ;
    }
}
