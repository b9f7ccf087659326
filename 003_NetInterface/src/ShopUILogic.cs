/*
 * Runs a two-tab shop window: initialisation wires the close and tab buttons, subscribes to
 * hero-info and shop-data changes, and then asks the server for shop info. Opening the window
 * shows whichever tab the shared shop data's pageType names. When shop data changes, each tab's
 * grid is rebuilt from its can-buy list: existing item objects are matched by their
 * UserInfo.userID and reused, missing ones are instantiated from a prefab, and leftovers are
 * destroyed. A hero level change refills the tab-two can-buy list by unlock level. Purchases go
 * through a confirmation box, and the chosen id and timestamp wait in _cacheID and _cacheTime
 * until its callback fires.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using core;

public class ShopUILogic :UILogic 
{

 #region Variables 

	protected GameObject btnQuit 			= null;		// close button

	protected GameObject btnTabOne 			= null;		// tab-one
	protected GameObject btnTabTwo 			= null;		// tab-two

	protected GameObject winTabOne			= null;		// Tab-One-Window
	protected GameObject winTabTwo			= null;		// Tab-Two-Window
	
	/// <summary>
	/// Tab window made active by ShowCurrentWindow; it is only reassigned when pageType matches one
	/// of the two tab cases.
	/// </summary>
	protected GameObject winCurr			= null;
	
	protected UIGrid gridTabOne				= null;
	protected UIGrid gridTabTwo				= null;
	/// <summary>
	/// Grid of the tab now shown. HideAllWindows sets it to null and ShowCurrentWindow sets it
	/// again; OnShopItemInfoButtonClick does nothing while it is null.
	/// </summary>
	protected UIGrid gridCurr				= null;

	private GameObject _cacheGo				= null;
#endregion


	#region  Methods

	/// <summary>
	/// Finds each control by its path under the window, so renaming a child in the prefab breaks
	/// the lookup here. Both data delegates are registered before the shop info request goes out,
	/// and OnFiniEvent removes the same two handlers.
	/// </summary>
	public override void OnInitEvent( Window _win )
	{
		base.OnInitEvent( _win );
		btnQuit 		= _win.GetGameObject("Window/UIImageButton_Close");
		UIEventListener.Get( btnQuit ).onClick = OnCloseWindowClick;

		btnTabOne		= _win.GetGameObject("Window/ImageButton_Currency");
		UIEventListener.Get( btnTabOne ).onClick = OnTabOneButtonClick;

		btnTabTwo		= _win.GetGameObject("Window/ImageButton_Goods");
		UIEventListener.Get( btnTabTwo ).onClick = OnTabTwoButtonClick;
		
		winTabOne 		= _win.GetGameObject("Window/Tab_Currency");
		gridTabOne		= _win.GetGameObject("Window/Tab_Currency/UIGrid").GetComponent<UIGrid>();

		winTabTwo		= _win.GetGameObject("Window/Tab_Goods");
		gridTabTwo		= _win.GetGameObject("Window/Tab_Goods/UIGrid").GetComponent<UIGrid>();

		GameData.globalData.playerData.heroInfoData.AddDelegate( OnHeroLevelUp );
		GameData.globalData.windowData.shopData.AddDelegate( OnRefreshShopData );


		NetInterface.client2game.p1001_askShopInfo.Request();

		_win.GroupID = 1;
	}

	public override void OnFiniEvent( Window _win )
	{
		base.OnFiniEvent( _win );
		GameData.globalData.windowData.shopData.RemoveDelegate( OnRefreshShopData );
		GameData.globalData.playerData.heroInfoData.RemoveDelegate( OnHeroLevelUp );

	}

	/// <summary>
	/// pageType lives in the shared shop data rather than in this object, so reopening the window
	/// returns to the last tab chosen.
	/// </summary>
	public override void OnOpen( Window _win )
	{
		
		base.OnOpen( _win );
		TweenUtil.PlayerTweenScale( _win.GetComponent<TweenScale>() );
		ShowCurrentWindow();
	}

	public override void OnClose( Window _win )
	{
		base.OnClose( _win );
	}
	
	/// <summary>
	/// Hides all windows.
	/// </summary>
	private void HideAllWindows()
	{
		UIToggle toggleTabOne = btnTabOne.GetComponent<UIToggle>();
		toggleTabOne.value = false;
		UIToggle toggleTabTwo = btnTabTwo.GetComponent<UIToggle>();
		toggleTabTwo.value = false;
		winTabOne.SetActive( false );
		winTabTwo.SetActive( false );
		
		gridCurr = null;
	}
	
	/// <summary>
	/// Shows the current window.
	/// </summary>
	private void ShowCurrentWindow()
	{
		HideAllWindows();
		ShopData shopData = GameData.globalData.windowData.shopData;
		switch( shopData.pageType )
		{ 
		case PageType.TabOne:
			gridCurr = gridTabOne;
			winCurr = winTabOne;
			btnTabOne.GetComponent<UIToggle>().value = true;
			break;
		
		case PageType.TabTwo:
			gridCurr = gridTabTwo;
			winCurr = winTabTwo;
			btnTabTwo.GetComponent<UIToggle>().value = true;
			break;
		
		default:
			break;
		}
		
		winCurr.SetActive( true );
	}
	
	/// <summary>
	/// Shows the tab one window.
	/// </summary>
	private void ShowTabOneWindow()
	{
		ShopData shopData = GameData.globalData.windowData.shopData;
		shopData.pageType = PageType.TabOne;
		ShowCurrentWindow();
	}
	
	/// <summary>
	/// Shows the tab two window.
	/// </summary>
	private void ShowTabTwoWindow()
	{
		ShopData shopData = GameData.globalData.windowData.shopData;
		shopData.pageType = PageType.TabTwo;
		ShowCurrentWindow();
	}
	
	protected void OnCloseWindowClick( GameObject _obj )
	{
		// myWindow is the window held by the base class; after closing, the main function bar is
		// given the Shop state.
		OnClose( myWindow );
		MainGameUILogic_MainFunction.SetMainFunctionState( MainFunctionType.Shop );
	}

	protected void OnTabOneButtonClick( GameObject gameObj )
	{
		ShowTabOneWindow();
	}

	protected void OnTabTwoButtonClick( GameObject gameObj )
	{
		ShowTabTwoWindow();
	}

	/// <summary>
	/// The argument is cast to ShopData. Both grids are rebuilt on every call, whichever tab is
	/// showing.
	/// </summary>
	protected void OnRefreshShopData( GameData gameData )
	{
		ShopData shopData = gameData as ShopData;
		RefreshGridItemInfos( gridTabOne, shopData.tabOneCanBuyItemInfos );
		RefreshGridItemInfos( gridTabTwo, shopData.tabTwoCanBuyItemInfos );
	}

	/// <summary>
	/// Ignores its argument and reads the current hero level from global data. Unlock is inclusive:
	/// at level 10, items unlocking at 5, 10 and 12 leave the first two in the can-buy list. Only
	/// the tab-two list is rebuilt.
	/// </summary>
	protected void OnHeroLevelUp( GameData gameData )
	{
		int level = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv;
		ShopData shopData = GameData.globalData.windowData.shopData;
		shopData.tabTwoCanBuyItemInfos.Clear();
		foreach( core.shopItemInfo.data itemData in shopData.tabTwoItemInfos )
		{
			if( itemData.unlockLevel <= level )
			{
				shopData.tabTwoCanBuyItemInfos.Add( itemData );
			}
		}
		shopData.Refresh();
	}
	
	/// <summary>
	/// Scratch state shared by ReleaseAllShopItems and the rebuild methods. The map holds existing
	/// grid items by userID, and the list holds the objects to parent back, in display order. Both
	/// end each rebuild cleared.
	/// </summary>
	private Dictionary<int,GameObject> _dictItems = new Dictionary<int, GameObject>();
	private List<GameObject> _listItems = new List<GameObject>();
	
	/// <summary>
	/// Every grid child needs a UserInfo component for the keyed lookup. Children are detached in a
	/// second loop because changing the parent inside the first loop would shift the child indices
	/// it walks.
	/// </summary>
	private void ReleaseAllShopItems( UIGrid grid )
	{
		_listItems.Clear();
		_dictItems.Clear();
		GameObject itemObj = null;
		UserInfo itemUserInfo = null;
		for( int i=0; i<grid.transform.childCount; ++i )
		{
			itemObj = grid.transform.GetChild(i).gameObject;
			itemUserInfo = itemObj.GetComponent<UserInfo>();
			_dictItems[itemUserInfo.userID] = itemObj;
		}
		
		foreach( KeyValuePair<int,GameObject> kvp in _dictItems )
		{
			kvp.Value.transform.parent = null;
		}
	}
	
	/// <summary>
	/// Example: the grid holds ids 1, 2 and 3 and the list is 2, 4. Item 2 is reused and refilled,
	/// 4 is instantiated, and 1 and 3 are destroyed, so the grid ends with 2 then 4. Child order
	/// always follows itemInfos.
	/// </summary>
	private void RefreshGridItemInfos( UIGrid grid, List<core.shopItemInfo.data> itemInfos )
	{
		ReleaseAllShopItems( grid );

		// Loaded again on every rebuild; every new item in this pass is instantiated from this one
		// object.
		UnityEngine.Object res = Resources.Load("Data/GUI/Prefab/DynamicTemplates/Shop/ShopItem");
		if( res == null )
		{
			Debug.LogError("Resource does not Exists !!");
			return;
		}
	

		GameObject itemObject = null;
		UserInfo itemUserInfo = null;	
		foreach( core.shopItemInfo.data _data in itemInfos )
		{
			if( _dictItems.ContainsKey( _data.id ) )
			{
				itemObject = _dictItems[_data.id];
				_dictItems.Remove( _data.id );
				AssignGoodsItemInfo( itemObject, _data );
				_listItems.Add( itemObject );
			}
			else
			{
				itemObject = UnityEngine.Object.Instantiate( res ) as GameObject;
				itemUserInfo = itemObject.GetComponent<UserInfo>();
				// The prefab may lack UserInfo. The userID set here is what lets the next
				// ReleaseAllShopItems match this object to its data id.
				if( itemUserInfo == null )
				{
					itemUserInfo = itemObject.AddComponent<UserInfo>();
				}
				itemUserInfo.userID = _data.id;
				AssignGoodsItemInfo( itemObject, _data );
				_listItems.Add( itemObject );	
			}	
		}
		
		foreach( KeyValuePair<int,GameObject> kvp in _dictItems )
		{
			// What remains in the map are items whose ids no longer appear in the list.
			// DestroyImmediate removes them within this call, before the survivors are parented.
			GameObject.DestroyImmediate( kvp.Value );
		}
		_dictItems.Clear();
		
		foreach( GameObject itemObj in _listItems )
		{
			// Reparenting can carry over a scale and offset from the detached state, so scale and
			// position are reset and the grid then lays the items out when repositionNow is set.
			itemObj.transform.parent = grid.transform;
			itemObj.transform.localScale = new Vector3( 1f,1f,1f );
			itemObj.transform.localPosition = Vector3.zero;
		} 
		_listItems.Clear();

		
		grid.repositionNow = true;
	}
	
	/// <summary>
	/// Walks every item in the current grid and compares the clicked object with each item's
	/// Front/ImageButton_Info. The matching item flips between front and back according to
	/// NguiExRotation.isBack, and every other item is forced to its front face, so at most one card
	/// shows its back.
	/// </summary>
	private void OnShopItemInfoButtonClick( GameObject gameObj )
	{
		if( gridCurr != null )
		{
			GameObject goodsObj = null;
			GameObject goodsInfoButtonObj = null;
			NguiExRotation itemRotation = null;
			Debug.Log( gameObj.name );
			
			for( int i=0; i<gridCurr.transform.childCount; ++i )
			{
				goodsObj = gridCurr.transform.GetChild( i ).gameObject;
				goodsInfoButtonObj = goodsObj.transform.FindChild("Front/ImageButton_Info").gameObject;
				itemRotation = goodsObj.GetComponent<NguiExRotation>();
				if( itemRotation == null )
				{
					Debug.LogWarning("Missing NguiExRotation Component");
					itemRotation = goodsObj.AddComponent<NguiExRotation>();
				}
				Debug.Log( goodsObj.name );
				Debug.Log( goodsInfoButtonObj.name );
				
				if( goodsInfoButtonObj == gameObj )
				{
					Debug.Log("same:" + goodsInfoButtonObj.name );
				
					if( itemRotation.isBack == false )
					{
						// The info button sits under Front, which sits under the item root, so two
						// parent steps reach the item holding both the Front and Back children.
						goodsInfoButtonObj.transform.parent.transform.parent.FindChild("Front").gameObject.SetActive( false );
						goodsInfoButtonObj.transform.parent.transform.parent.FindChild("Back").gameObject.SetActive( true );
						itemRotation.OnFrontToBack();
					} 
					else
					{
						goodsInfoButtonObj.transform.parent.transform.parent.FindChild("Front").gameObject.SetActive( true );
						goodsInfoButtonObj.transform.parent.transform.parent.FindChild("Back").gameObject.SetActive( false );
						itemRotation.OnBackToFront();
					}
				}
				else
				{
					Debug.Log ( "diff:" + goodsInfoButtonObj.name );
					goodsInfoButtonObj.transform.parent.transform.parent.FindChild("Front").gameObject.SetActive( true );
					goodsInfoButtonObj.transform.parent.transform.parent.FindChild("Back").gameObject.SetActive( false );
					itemRotation.OnBackToFront();
				}
			}
		}
	}
	
	/// <summary>
	/// Forwards the press down and release to NguiExScale when the item has one; items without it
	/// are left unchanged.
	/// </summary>
	private void OnShopItemButtonPressed( GameObject gameObj, bool state )
	{
		Debug.Log( "OnShopItemButtonPressed" );	
		if( state )
		{
			NguiExScale script = gameObj.GetComponent<NguiExScale>();
			if( script != null )
			{
				script.OnPressDown();
			}	
		}
		else
		{
			NguiExScale script = gameObj.GetComponent<NguiExScale>();
			if( script != null )
			{
				script.OnPressUp();
			}	
		}
	}
	
	/// <summary>
	/// Raises the buy currency button click event.
	/// </summary>
	private void OnBuyCurrencyButtonClick( GameObject gameObj )
	{
		ShopData shopData = GameData.globalData.windowData.shopData;
		
		if ( shopData.timeStamp != 0 )
		{		
			UserInfo itemUserInfo = gameObj.GetComponent<UserInfo>();
			ShowBuyCurrencyConfirm( itemUserInfo.userID, shopData.timeStamp);
		}
	}
	
	/// <summary>
	/// Same reconcile as RefreshGridItemInfos but fixed to gridTabTwo, and only newly created items
	/// are filled; reused items keep their earlier contents.
	/// </summary>
	private void RefreshGoodsInfos( List<core.shopItemInfo.data> itemInfos )
	{
		ReleaseAllShopItems( gridTabTwo );
		
		UnityEngine.Object res = Resources.Load("Data/GUI/Prefab/DynamicTemplates/Shop/ShopItem");
		if( res == null )
		{
			Debug.LogError("Resource does not Exists !!");
			return;
		}
		
		GameObject itemObject = null;
		UserInfo itemUserInfo = null;	
		foreach( core.shopItemInfo.data _data in itemInfos )
		{
			if( _dictItems.ContainsKey( _data.id ) )
			{
				itemObject = _dictItems[_data.id];
				_dictItems.Remove( _data.id );
				_listItems.Add( itemObject );
			}
			else
			{
				itemObject = UnityEngine.Object.Instantiate( res ) as GameObject;
				itemUserInfo = itemObject.GetComponent<UserInfo>();
				if( itemUserInfo == null )
				{
					itemUserInfo = itemObject.AddComponent<UserInfo>();
				}
				itemUserInfo.userID = _data.id;
				AssignGoodsItemInfo( itemObject, _data );
				_listItems.Add( itemObject );	
			}	
		}
		
		foreach( KeyValuePair<int,GameObject> kvp in _dictItems )
		{
			GameObject.DestroyImmediate( kvp.Value );
		}
		_dictItems.Clear();
		
		foreach( GameObject itemObj in _listItems )
		{
			itemObj.transform.parent = gridTabTwo.transform;
			itemObj.transform.localScale = new Vector3( 1f,1f,1f );
			itemObj.transform.localPosition = Vector3.zero;
		} 
		_listItems.Clear();
		
		
		gridTabTwo.repositionNow = true;
	}
	
	
	/// <summary>
	/// Fills one item from the shop and reward tables. If either entry is missing it returns after
	/// setting only the press listener, and the item's labels keep their earlier values.
	/// </summary>
	private void AssignItemInfo( GameObject gameObj, core.shopItemInfo.data data )
	{
		
		UIEventListener.Get( gameObj ).onPress = OnShopItemButtonPressed;
		
		item_shopitem itemConfig = TableManager.GetShopItemConfig( data.id );
		if( itemConfig == null )
		{
			Debug.LogError(string.Format("Shop Item {0} Does not Exists !", data.id ));
			return;
		}
		
		item_reward itemReward = TableManager.GetRewardTableConfig( data.rewardID );
		if( itemReward == null )
		{
			Debug.LogError(string.Format("Reward {0} does not Exists !!", data.rewardID));
			return;
		}

		// name
		UILabel itemName = gameObj.transform.FindChild( "Front/Name" ).GetComponent<UILabel>();
		itemName.text = data.shopName;
		
		// reward
		UISprite rewardType 	= gameObj.transform.FindChild( "Front/Diamond" ).GetComponent<UISprite>();
		UILabel rewardNum		= gameObj.transform.FindChild( "Front/Value" ).GetComponent<UILabel>();
		UISprite itemIcon		= gameObj.transform.FindChild( "Front/Icon" ).GetComponent<UISprite>();
		// The reward type comes from the type name stored as text in the reward table, and
		// Enum.Parse throws if that name is not a RewardType member. Gold and Gems use the shop
		// config icon, SP, Food and Exp use the reward icon, and Item and Material hide the
		// amount.
		RewardType _rewardType 	= (RewardType)((int)System.Enum.Parse( typeof( RewardType ), itemReward.Type ));
		switch( _rewardType )
		{
			case RewardType.Gold:
			case RewardType.Gems:
				rewardType.transform.gameObject.SetActive( true );
				rewardType.spriteName	= UIUtil.GetRewardIconName( data.rewardID );
				rewardNum.text			= itemReward.Num.ToString();
				rewardNum.transform.gameObject.SetActive( true );
				itemIcon.spriteName		= itemConfig.Icon;
				break;
				
			case RewardType.SP:
			case RewardType.Food:
			case RewardType.Exp:
				rewardType.transform.gameObject.SetActive( true );
				rewardType.spriteName	= UIUtil.GetRewardIconName( data.rewardID );
				rewardNum.text			= itemReward.Num.ToString();
				rewardNum.transform.gameObject.SetActive( true );
				itemIcon.spriteName		= UIUtil.GetRewardIconName( data.rewardID );
				break;
				
			case RewardType.Item:
			case RewardType.Material:
				rewardType.transform.gameObject.SetActive( false );
				rewardNum.text			= string.Empty;
				rewardNum.transform.gameObject.SetActive( false );
				itemIcon.spriteName		= UIUtil.GetRewardIconName( data.rewardID );
				break;
			
		}
		
		// money
		MoneyType moneyType				= (MoneyType)data.moneyType;
		UISprite currencyType 			= gameObj.transform.FindChild( "Front/Money/Type" ).GetComponent<UISprite>();
		currencyType.spriteName			= UIUtil.GetCurrencyTypeIcon( moneyType );
		
		UILabel currencyPrice			= gameObj.transform.FindChild( "Front/Money/Prize" ).GetComponent<UILabel>();
		currencyPrice.text				= data.prize.ToString();
		// The price turns red when DataUtil reports the player cannot afford the configured price
		// in that currency; other money types stay white.
		switch( moneyType )
		{
			case MoneyType.Gold:
				if( DataUtil.GoldAdequacy( itemConfig.Prize ) )
				{
					currencyPrice.color		= Color.white;
				}
				else
				{
					currencyPrice.color		= Color.red;
				}
				break;
			case MoneyType.Gems:
				if( DataUtil.GemAdequacy( itemConfig.Prize ) )
				{
					currencyPrice.color		= Color.white;
				}
				else
				{
					currencyPrice.color		= Color.red;
				}
				break;
			default:
				currencyPrice.color 	= Color.white;
				break;
		}
		
		
		
		// buy button
		UserInfo itemUserInfo 					= null;
		// Both buy buttons carry the item id in UserInfo and share OnBuyItemButtonClick. The money
		// type then picks which one is visible: Gems shows the gem button, while Gold and
		// RealMoney show the gold button.
		GameObject goBuyUseGold 				= gameObj.transform.FindChild( "Front/BuyUseGold" ).gameObject;
		itemUserInfo							= goBuyUseGold.GetComponent<UserInfo>();
		if( itemUserInfo == null )
		{
			itemUserInfo						= goBuyUseGold.AddComponent<UserInfo>();
		}
		itemUserInfo.userID						= data.id;
		UIEventListener.Get(goBuyUseGold).onClick	= this.OnBuyItemButtonClick;
		
		GameObject goBuyUseGem 					= gameObj.transform.FindChild( "Front/BuyUseGem" ).gameObject;
		itemUserInfo							= goBuyUseGem.GetComponent<UserInfo>();
		if( itemUserInfo == null )
		{
			itemUserInfo						= goBuyUseGem.AddComponent<UserInfo>();
		}
		itemUserInfo.userID						= data.id;
		UIEventListener.Get(goBuyUseGem).onClick	= this.OnBuyItemButtonClick;
		
		switch( moneyType )
		{
			case MoneyType.Gems:
				goBuyUseGem.SetActive( true );
				goBuyUseGold.SetActive( false );
				break;
			
			case MoneyType.Gold:
			case MoneyType.RealMoney:
				goBuyUseGem.SetActive( false );
				goBuyUseGold.SetActive( true );
				break;
		}
		
		
		
		// info button
		GameObject goInfoButtonFront 			= gameObj.transform.FindChild( "Front/ImageButton_Info" ).gameObject;
		UIEventListener.Get( goInfoButtonFront ).onClick = OnShopItemInfoButtonClick;
		goInfoButtonFront.SetActive( false );
		
		GameObject goInfoButtonBack 			= gameObj.transform.FindChild( "Back/ImageButton_Info" ).gameObject;
		UIEventListener.Get( goInfoButtonBack ).onClick = OnShopItemInfoButtonClick;
		goInfoButtonBack.SetActive( false );
		
		GameObject goBackLabel					= gameObj.transform.FindChild( "Back/Label" ).gameObject;
		UILabel lblBackLabel					= goBackLabel.GetComponent<UILabel>();
		lblBackLabel.text						= itemConfig.Description;
		
	}
	
	/// <summary>
	/// Fills the item only when moneyType casts to Gems, Gold or RealMoney; any other value leaves
	/// the object as instantiated or reused.
	/// </summary>
	private void AssignGoodsItemInfo( GameObject gameObj, core.shopItemInfo.data data )
	{
		MoneyType moneyType 					= (MoneyType)data.moneyType;
		
		switch( moneyType )
		{
			case MoneyType.Gems:
			case MoneyType.Gold:
			case MoneyType.RealMoney:
				AssignItemInfo( gameObj, data );
				break;
	
		}
	}
	
	/// <summary>
	/// Needs a nonzero timeStamp and the UserInfo that AssignItemInfo put on the buy button.
	/// </summary>
	private void OnBuyItemButtonClick( GameObject gameObj )
	{
		ShopData shopData = GameData.globalData.windowData.shopData;
		
		if ( shopData.timeStamp != 0 )
		{		
			UserInfo itemUserInfo = gameObj.GetComponent<UserInfo>();
			Debug.Log( itemUserInfo == null );
			if( itemUserInfo != null )
			{
				ShowBuyItemConfirm( itemUserInfo.userID, shopData.timeStamp);
			}
		}
	}
	
	/// <summary>
	/// Pending purchase, held between showing a confirmation box and its callback. Each new
	/// confirmation overwrites both values, so the request uses whichever pair was set last.
	/// </summary>
	int _cacheID		 	= 0;
	int _cacheTime		 	= 0;

	/// <summary>
	/// The money type here is parsed from the config's text field, not taken from data.moneyType.
	/// For Gold and Gems the box appears only when DataUtil reports enough funds, and otherwise
	/// nothing is shown. RealMoney always shows the box, and debug mode adds the item ID to the
	/// message.
	/// </summary>
	private void ShowBuyItemConfirm( int id, int time )
	{
		// For p 1003		
		_cacheID 		= id;
		_cacheTime 		= time;
		
		item_shopitem itemConfig = TableManager.GetShopItemConfig( _cacheID );
		if( itemConfig == null )
		{
			Debug.LogError(string.Format("Shop Item {0} Does not Exists !", _cacheID ));
			return;
		}

		MoneyType moneyType = (MoneyType)((int)System.Enum.Parse( typeof( MoneyType ), itemConfig.MoneyType ));
		Debug.LogError( "MoneyType---" + moneyType);
		switch( moneyType )
		{
			case MoneyType.Gold:			
				if( DataUtil.IsEnoughGold( itemConfig.Prize, 0 ) )
				{
					if( DebugMonitor.IsDebugMode() )
					{
						Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
							string.Format("Buy Shop Item: {0}", itemConfig.ShopName ),
							string.Format("你确定购买物品: {0}({1})", itemConfig.ShopName, itemConfig.ID ),
							OnBuyItemConfirm );
					}
					else
					{
						Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
							string.Format("Buy Shop Item: {0}", itemConfig.ShopName ),
							string.Format("你确定购买物品: {0}", itemConfig.ShopName ),
							OnBuyItemConfirm);
					}
				}
				break;
			
			case MoneyType.Gems:				
				if( DataUtil.IsEnoughGem( itemConfig.Prize, 0 ) )
				{
					if( DebugMonitor.IsDebugMode() )
					{
						Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
							string.Format("Buy Shop Item: {0}", itemConfig.ShopName ),
							string.Format("你确定购买物品: {0}({1})", itemConfig.ShopName, itemConfig.ID ),
							OnBuyItemConfirm );
					}
					else
					{
						Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
							string.Format("Buy Shop Item: {0}", itemConfig.ShopName ),
							string.Format("你确定购买物品: {0}", itemConfig.ShopName ),
							OnBuyItemConfirm );
					}
				}
				break;
			
			case MoneyType.RealMoney:
				if( DebugMonitor.IsDebugMode() )
				{
					Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
						string.Format("Buy Shop Item: {0}", itemConfig.ShopName ),
						string.Format("你确定购买物品: {0}({1})", itemConfig.ShopName, itemConfig.ID ),
						OnBuyItemConfirm );
				}
				else
				{
					Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
						string.Format("Buy Shop Item: {0}", itemConfig.ShopName ),
						string.Format("你确定购买物品: {0}", itemConfig.ShopName ),
						OnBuyItemConfirm );
				}
				break;
			
		}
	}
	
	/// <summary>
	/// Caches the id and stamp in the same fields used by item purchases.
	/// </summary>
	private void ShowBuyCurrencyConfirm( int id, int time )
	{

		// For p 1003
		_cacheID 		= id;
		_cacheTime 		= time;
		
		Singleton<TipBoxManager>.Instance.ShowConfirmationBox(
			"Buy Currency",
			string.Format("Confirm Buy Currency: {0}", id ),
			OnBuyCurrencyConfirm );
		
	}
	
	/// <summary>
	/// Sends the p1003 buy request with the cached id and timestamp only when the box was accepted.
	/// </summary>
	public void OnBuyItemConfirm( bool isOK )
	{
		if( isOK )
		{
			NetInterface.client2game.p1003_buyShopItem.Request( _cacheID, _cacheTime );
		}
	}

	/// <summary>
	/// On acceptance only the cached id and timestamp are logged to ScreenLog.
	/// </summary>
	public void OnBuyCurrencyConfirm(bool isOK )
	{
		if( isOK )
		{
			ScreenLog.LogMessage( string.Format("[Buy Currency] id={0}, time={1}", _cacheID, _cacheTime ) );
		}
	}
#endregion
	
}
