/*
 * Shows a guide conversation: the dialogue text comes from GuideTalkManager.curGuideTalk, while
 * the optional arrow is placed from GuideManager.curGuide. The arrow is hidden unless SetArrowPos
 * resolves a target. A click on the full-screen mask or on NextStep asks GuideTalkManager to end
 * the talk and closes the window only if that succeeds. Skipping closes the window and lets a
 * confirmation either skip the guide or reopen it.
 */
using UnityEngine;

/// <summary>
/// 新手引导系统
/// 对话面板
/// </summary>
public class GuideTalkUILogic : UILogic
{
	protected UISprite guideNpc;
	protected UILabel guideDialogue;

	protected UIPlaySound globalMask;

	protected UIImageButton skipGuide;
	protected UIImageButton nextStep;

	protected static GameObject parent;
	protected static Vector3 pos = Vector3.zero;
	protected static Vector2 offPos = Vector3.zero;

	protected static Guide guide;

	public override void OnInitEvent( Window _win )
	{
		base.OnInitEvent( _win );

		guideNpc = _win.GetComponent<UISprite>( "GuideNpc" );
		guideDialogue = _win.GetComponent<UILabel>( "GuideNpc/ChatBubble/Label" );

		globalMask = _win.GetComponent<UIPlaySound>( "GlobalMask" );

		skipGuide = _win.GetComponent<UIImageButton>( "Skip" );
		nextStep = _win.GetComponent<UIImageButton>( "NextStep" );
		parent = _win.GetGameObject( "Arrow" );

		UIEventListener.Get( skipGuide.gameObject ).onClick = OnSkipGuide;
		UIEventListener.Get( globalMask.gameObject ).onClick = OnNextStep;
		UIEventListener.Get( nextStep.gameObject ).onClick = OnNextStep;

		_win.GroupID = 10;
	}

	public override void OnOpen( Window _win )
	{
		base.OnOpen( _win );

		// The text comes from the current talk record, a separate source from the guide
		// SetArrowPos reads.
		guideDialogue.text = GuideTalkManager.curGuideTalk.content;

		SetArrowPos();
	}

	public static void SetArrowPos()
	{
		// Reads GuideManager.curGuide, unlike the arrow panels, which use
		// GuideFormManager.curGuide.
		if ( GuideManager.curGuide == null )
		{
			return;
		}
		guide = GuideManager.curGuide;

		offPos = new Vector2( guide.offsetPosX, guide.offsetPosY );

		// Hide the arrow first; each branch that handles a target shows it again. A guide with no
		// control target and no positive anchor therefore keeps the arrow hidden, though it is
		// still moved below.
		parent.gameObject.SetActive( false );

		if ( guide.TargetControl != string.Empty )
		{
			if ( guide.TargetControl.Contains( SPLITFLAG.SEMICOLON_FLAG ) )
			{
				string[] strList = guide.TargetControl.Split( SPLITFLAG.SEMICOLON_FLAG [ 0 ] );
				if ( strList.Length > 0 )
				{
					int fromIndex = 0;
					FindUIControlType toType = ( FindUIControlType ) System.Enum.Parse( typeof( FindUIControlType ),
						strList [ 0 ], true );
					if ( strList.Length > 1 )
					{
						switch ( toType )
						{
							case FindUIControlType.Item:
								fromIndex = 0;
								fromIndex = System.Convert.ToInt32( strList [ 1 ] );
								pos = BackpackUIWindow.GetStoragePos( fromIndex );
								break;
							case FindUIControlType.RandomItem:
								string[] splitList = strList [ 1 ].Split( SPLITFLAG.UNDERLINE_FLAG [ 0 ] );
								System.Collections.Generic.List<int> orderIndex = new System.Collections.Generic.List<int>();
								for ( int i = 0; i < splitList.Length; i++ )
								{
									orderIndex.Add( System.Convert.ToInt32( splitList [ i ] ) );
								}
								pos = BackpackUIWindow.GetStoragePos( orderIndex );
								break;
							case FindUIControlType.Skill:
								fromIndex = System.Convert.ToInt32( strList [ 1 ] );
								pos = SkillUIWindow.GetSkillPos( fromIndex );
								break;
							case FindUIControlType.Train:
								fromIndex = System.Convert.ToInt32( strList [ 1 ] );
								pos = TrainingUIWindow.GetTrainPos( fromIndex );
								break;
							case FindUIControlType.BattleSettlement:
								fromIndex = System.Convert.ToInt32( strList [ 1 ] );
								pos = BattleSettlementUILogic.GetBattleSettlementPos( fromIndex );
								break;
						}
					}
				}
				// Shown even when the type matched no case; pos is not reset in this method, so it
				// then keeps the previous call's value.
				parent.gameObject.SetActive( true );
			}
			else if ( guide.TargetWindow != string.Empty )
			{
				// 先获取窗口的transform
				Transform winOne = StageManager.myStageManager.uiRoot.transform.FindChild( guide.TargetWindow );
				Transform winTwo = winOne.FindChild( guide.TargetControl );
				pos = winOne.InverseTransformPoint( winTwo.transform.position );
				parent.gameObject.SetActive( true );
			}
			else
			{
				Transform winOne = StageManager.myStageManager.uiRoot.transform.FindChild( guide.TargetControl );
				pos = winOne.transform.localPosition;
				parent.gameObject.SetActive( true );
			}
		}
		else if ( guide.scene_AncherFormID > 0 )
		{
			pos = MainSceneUtility.GetCityPosition( guide.scene_AncherFormID );
			parent.gameObject.SetActive( true );
		}

		// For example, pos (200, 100) with offset (-30, 0) gives the arrow (170, 100, 0).
		parent.transform.localPosition = new Vector3( pos.x + offPos.x, pos.y + offPos.y, 0 );
	}

	public override void OnClose( Window _win )
	{
		base.OnClose( _win );
	}

	protected  void OnNextStep( GameObject _obj )
	{
		// The && skips EndTalk when there is no current talk. When EndTalk returns false, the
		// window stays open.
		if ( GuideTalkManager.curGuideTalk != null && GuideTalkManager.EndTalk( GuideTalkManager.curGuideTalk.talkID ) )
		{
			OnClose( myWindow );
		}
	}

	protected void OnClickGoals( GameObject _obj )
	{
	}

	protected static void OnSkipGuide( GameObject _obj )
	{
		MessageUtility.ModifyMessage( 10001, OnShowTipSkip );
		Singleton<WindowManager>.Instance.CloseWindow( "GuideTalk" );
	}

	protected static void OnShowTipSkip( bool _show )
	{
		if ( _show )
		{
			GuideManager.SkipGuide();
			// A confirmed skip also sets sceneData.isShowExit back to true.
			GameData.globalData.sceneData.isShowExit = true;
		}
		else
		{
			Singleton<WindowManager>.Instance.OpenWindow( "GuideTalk" );
		}
	}
}
