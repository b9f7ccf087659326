/*
 * Drives the loading screen. It sends the first player and daily data requests, shows a tip and a
 * running model rendered to a texture, and starts LoadManager.LoadAll as a coroutine. Progress
 * comes in through the loadUIData event as a target value. Each update moves the slider one step
 * towards it, and once the bar passes the target, the window closes and switches to the main
 * scene.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 游戏加载界面的逻辑
/// </summary>
public class LoadUILogic : UILogic
{
	private UISlider progressBar;
	private float curValue;
	/// <summary>
	/// -1 means no progress has been reported yet; OnUpdateEvent does nothing until the event sets
	/// a value.
	/// </summary>
	private float targetValue = -1;
	private Queue loadQueue = new Queue();
	protected UILabel tip;
	protected UITexture cavalry;
	protected UITexture background;
	protected ModelPreview modelPreview;

	public override void OnInitEvent( Window _win )
	{
		base.OnInitEvent( _win );

		background = _win.GetComponent<UITexture>( "Background" );
		progressBar = _win.GetComponent<UISlider>( "ProgressBar" );
		cavalry = _win.GetComponent<UITexture>( "Cavalry" );
		tip = _win.GetComponent<UILabel>( "mask/Label" );
		progressBar.value = 0;

		LoadData loadUIData = GameData.globalData.windowData.loadUIData;
		// Subscribed once at init, so each later progress report only updates targetValue.
		loadUIData.RefreshDataProgressBarEvent += RefreshDataProgressBarEvent;

		_win.Ative = false;
	}

	public override void OnOpen( Window _win )
	{
		base.OnOpen( _win );

		GameData.globalData.sceneData.isShowExit = false;

		OnRequestPlayerBaseInfo();
		OnRequestDailyData();

		GuideManager.RequestGetAssistClientData( 1 );

		tip.text = TableManager.GetLoadTipText();

		modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview( "奔跑的骑士" );
		item_soldier_model model = TableManager.GetSoldierModelConfig( 10217 );
		modelPreview.SetModelPreview( model.id, CharacterType.SOLIDER );
		modelPreview.PlayerModelAnimation( AnimationName.Move_01, true );
		cavalry.mainTexture = modelPreview.GetRenderTexture;

		// Started on StageManager, so the coroutine does not depend on this window's object.
		StageManager.myStageManager.StartCoroutine( Singleton<LoadManager>.Instance.LoadAll() );
	}
	
    public void RefreshDataProgressBarEvent(float _value)
    {
        targetValue = _value;
    }
	
	public override void OnClose( Window _win )
	{
		base.OnClose( _win );
		// Closing restores isShowExit, which OnOpen cleared, and always switches to MainScene.
		GameData.globalData.sceneData.isShowExit = true;

		Singleton<ModelPreviewManager>.Instance.DestroyModelPreview( modelPreview.tag );
				
		SceneManager.Instance.SwitchToScene( SceneType.MainScene );
	}

	public override void OnUpdateEvent( Window _win )
	{
		base.OnUpdateEvent( _win );
		// curValue rises by 1 per update and the slider shows curValue / 100. With a target of
		// 100, the slider reaches 1.0 on the 100th update and the window closes on the 101st, once
		// curValue is 101. A lower target closes the window as soon as curValue passes it.
		if ( _win.Ative && targetValue != -1 )
		{
			if ( curValue > targetValue )
			{
				targetValue = -1;
				OnClose( myWindow );
			}
			else
			{
				curValue++;
				progressBar.value = curValue * 0.01f;
			}
		}
	}

	protected void OnRequestPlayerBaseInfo()
	{
		NetInterface.client2game.p0131_askPlayerBaseInfo.Request();
	}

	protected void OnRequestDailyData()
	{
		NetInterface.client2game.p0801_askAllDailyValue.Request();
	}
}
