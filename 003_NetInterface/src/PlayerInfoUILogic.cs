/*
 * Binds a player status panel (portrait, level, name, experience bar, power-point bar, gold and
 * gem counts) to the shared hero info data. OnInitEvent finds the widgets by path, wires the two
 * add buttons, registers PlayerInfoDataRefresh as a delegate on the hero info data, and then hides
 * the window. OnOpen asks that data to Refresh, and the registered delegate is the only place the
 * widgets are filled. The gem button opens a confirmation box, and only a confirmed answer sends a
 * cheat command packet.
 */
using UnityEngine;

public class PlayerInfoUILogic : UILogic {
	protected UISprite uISprite_HeroModel;
	protected UILabel uILabel_Lv;
	protected UILabel uILabel_Name;
	
	protected UISlider uISlider_Exp;
	protected UISprite expForeground;
	protected UILabel uILabel_ExpLabel;
	
	protected UISlider uISlider_PowerPoint;
	protected UISprite powerPointForeground;
	protected UILabel uILabel_PowerPointLabel;
	protected UIButton uIImageButton_AddPowerPoint;
	
	protected UILabel uILabel_Gold;
	
	protected UILabel uILabel_gem;
	protected UIButton uIImageButton_AddGem;
	
	protected int curFoodBuyGemValue = 0;
	
	
	/// <summary>
	/// Read from global data when the object is constructed, and replaced by whatever object
	/// PlayerInfoDataRefresh receives.
	/// </summary>
	protected HeroInfoData playerInfoData = GameData.globalData.playerData.heroInfoData;
	
	protected DailyRefreshData dailyRefrshData = GameData.globalData.dailyRefreshData;
	
	
	
	
	
	public override void OnInitEvent(Window _win)
	{
		base.OnInitEvent(_win);
		uISprite_HeroModel = _win.GetComponent<UISprite>("Window/UISprite_HeroModel");
		uILabel_Lv = _win.GetComponent<UILabel>("Window/UILabel_Lv");
		uILabel_Name = _win.GetComponent<UILabel>("Window/UILabel_HeroName");
		uISlider_Exp = _win.GetComponent<UISlider>("Window/UISlider_Exp");
		// The bar's Foreground child is kept so it can be hidden when the value is zero.
		expForeground = CommonUtility.FindInChild<UISprite>(uISlider_Exp.gameObject, "Foreground");
		uILabel_ExpLabel = _win.GetComponent<UILabel>("Window/UISlider_Exp/UILabel_Vale");
		uISlider_PowerPoint = _win.GetComponent<UISlider>("Window/UISlider_Food");
		powerPointForeground = CommonUtility.FindInChild<UISprite>(uISlider_PowerPoint.gameObject, "Foreground");
		uILabel_PowerPointLabel = _win.GetComponent<UILabel>("Window/UISlider_Food/UILabel_Vale");
		uIImageButton_AddPowerPoint = _win.GetComponent<UIButton>("Window/UISlider_Food/UIButton_AddFood");
		uILabel_Gold = _win.GetComponent<UILabel>("Window/UISprite_Gold/UILabel_GoldValue");
		uILabel_gem = _win.GetComponent<UILabel>("Window/UISprite_Gem/UILabel_GemValue");
		uIImageButton_AddGem = _win.GetComponent<UIButton>("Window/UISprite_Gem/UIButton_AddGem");
		
		UIEventListener.Get(uIImageButton_AddPowerPoint.gameObject).onClick = OnAddPowerPointClick;
		UIEventListener.Get(uIImageButton_AddGem.gameObject).onClick = OnAddGemClick;
		// Registers on the same global object the playerInfoData field was initialised from, so
		// its refreshes reach this panel.
		GameData.globalData.playerData.heroInfoData.AddDelegate(PlayerInfoDataRefresh);

		// The panel starts hidden after setup.
		_win.Ative = false;
	}
	
	public override void OnOpen(Window _win)
	{
		base.OnOpen(_win);
		playerInfoData.Refresh();
	}
	
	public	void PlayerInfoDataRefresh(GameData _data)
	{
		// The next line dereferences the result, so _data must be a HeroInfoData.
		playerInfoData = _data as HeroInfoData;
		HeroInfo heroInfo = playerInfoData.CurHeroInfo;
		// With no current hero, every widget keeps its previous contents.
		if(heroInfo !=null) {
			uISprite_HeroModel.spriteName = playerInfoData.CurHeroInfo.iconName;
			uILabel_Lv.text = heroInfo.Lv.ToString();
			// Keyword replacement runs before truncation, so the 14-character limit applies to the
			// replaced text.
			uILabel_Name.text = CommonUtility.StringTruncat(TableManager.ReplaceKeyword(heroInfo.cName), 14, "...");
			// Fraction of the level's experience: for example, exp 30 with maxExp 120 gives 0.25.
			uISlider_Exp.value = (float)(heroInfo.exp) / (float)heroInfo.maxExp;
			// Hiding the foreground at zero stops an empty bar from drawing a sliver.
			expForeground.gameObject.SetActive(heroInfo.exp != 0);
			// The bar and label both use a fixed maximum of 200: powerPoint 50 gives a value of
			// 0.25 and the label "50/200".
			uISlider_PowerPoint.value = (float)(heroInfo.powerPoint) / 200f;
			powerPointForeground.gameObject.SetActive(heroInfo.powerPoint != 0);
			uILabel_PowerPointLabel.text = heroInfo.powerPoint + "/" + 200;
			uILabel_gem.text = UIUtil.CountToString(heroInfo.gem);
			uILabel_Gold.text = UIUtil.CountToString(heroInfo.gold);
		}
	}
	
	
	public override void OnClose(Window _win)
	{
		base.OnClose(_win);
	}
	
	
	protected void OnAddPowerPointClick(GameObject _obj)
	{
		Debug.Log("增加体力值");
		string strMsg = string.Empty;
		// Only when this check passes does it show message 52 and stop. Otherwise the click has no
		// visible effect.
		if(DataUtil.IsEnoughPowerPoint(51, 200)) {
			MessageUtility.ModifyMessage(52, null);
			return;
		}
	}

	
	protected void OnAddGemClick(GameObject _obj)
	{
		Debug.Log("增加钻石值");	
		Singleton<TipBoxManager>.Instance
			.ShowConfirmationBox("System Message", "Add Gem", OnAddGemEvent);
	}
	
	/// <summary>
	/// Callback from the confirmation box. A cancel does nothing, and OK sends the cheat packet
	/// with arguments 1 and 37 and then shows a prompt box.
	/// </summary>
	private void OnAddGemEvent(bool isOK) {
		if(isOK) {
			var packet = new client2game.c2s.p0125_cheatCmd.data();
			packet.cmd = "Player Gem 9999";
			NetworkProtocol.SendPacket<client2game.c2s.p0125_cheatCmd.data>(
				1, 
				37, 
				packet);
			Singleton<TipBoxManager>.Instance
				.ShowSystemPromptBox(" ($_$) ", null);
		}
	}
	
	
	protected void RequestAddGem()
	{
		
	}
	
	
}
