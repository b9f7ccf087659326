/*
 * Binds the PvP main window's buttons, countdown label and rival grid. It then fills the grid with
 * MAX_PVPTARGET_NUM entries built by PvpUtility, kept in pvpTargetList in creation order.
 */
using UnityEngine;
using System.Collections.Generic;

public class PvpUIControl:UIControl
{
	public const int MAX_PVPTARGET_NUM = 10;
	public UIImageButton quit;
	public UIGrid targetUIGrid;
	public UIImageButton refreshFightTarget;

	public string refreshFightTargetGemValueStr;
	public UILabel refreshFightTargetGemValue;

	public UILabel refreshTime;
	public UIImageButton moreFightTargetInfo;

	public List<GameObject> pvpTargetList = new List<GameObject>();

	public void CreatePvpUIControl(Window _win)
	{
		quit = _win.GetComponent<UIImageButton>("BackGroup/UIImageButton_Close");
		moreFightTargetInfo = _win.GetComponent<UIImageButton>("UIButton_GetRivalInfo");
		refreshFightTarget = _win.GetComponent<UIImageButton>("UIButton_Refresh");

		refreshTime = _win.GetComponent<UILabel>("Window/UILabel_CountDown");

		targetUIGrid = _win.GetComponent<UIGrid>("Window/ScrollView_Rival/Layout/UIGrid");
		refreshFightTargetGemValue = _win.GetComponent<UILabel>("UIButton_Refresh/UISprite_Gem/UILabel_Value");

		// Keeps the gem label's text as it is in the window at bind time.
		refreshFightTargetGemValueStr = refreshFightTargetGemValue.text;

		for(int i=0;MAX_PVPTARGET_NUM>i;i++)
		{
			pvpTargetList.Add(PvpUtility.CreatePvpTarget(targetUIGrid,i));
		}

		// Asks the grid to lay out the newly added entries.
		targetUIGrid.repositionNow = true;


	}
}
