/*
 * Shows a guide arrow whose tip label carries the guide text, with no skip button, so the step can
 * only end through the mask click. OnInitEvent caches the widgets into static fields. OnOpen reads
 * GuideFormManager.curGuide and calls SetArrowPos, which resolves a bag slot, a control path or a
 * city anchor into the arrow's local position.
 */
using UnityEngine;

/// <summary>
/// 新手引导系统
/// 箭头面板，它会显示提示信息，它会指向自己存在的方向
/// </summary>
public class GuideArrowUpUILogic : UILogic
{
	protected static GameObject parent;
	protected static UISprite arrow;

	protected static UILabel tipText;

	protected static Vector3 pos = Vector3.zero;
	protected static Vector2 offPos = Vector3.zero;

	protected static UIPlaySound partialMask;

	protected static Guide guide;

	// 此面板取消跳过功能
	public override void OnInitEvent( Window _win )
	{
		base.OnInitEvent( _win );

		parent = _win.GetGameObject( "Arrow" );
		arrow = _win.GetComponent<UISprite>( "Arrow/Icon" );
		tipText = _win.GetComponent<UILabel>( "Arrow/Tip" );
		partialMask = _win.GetComponent<UIPlaySound>( "Arrow/PartialMask" );

		UIEventListener.Get( partialMask.gameObject ).onClick = OnNextStep;

		_win.GroupID = 11;
	}

	public override void OnOpen( Window _win )
	{
		base.OnOpen( _win );

		guide = GuideFormManager.curGuide;

		// The guide text goes into the arrow's own tip label, not into an NPC bubble.
		tipText.text = guide.formContent;

		SetArrowPos();
	}

	public override void OnClose( Window _win )
	{
		base.OnClose( _win );
	}

	public override void OnUpdateEvent( Window _win )
	{
	}

	public static void SetArrowPos()
	{
		// Returns early when no guide is current or its id is 0, leaving the arrow where it was.
		if ( GuideFormManager.curGuide == null || GuideFormManager.curGuide.id == 0 )
		{
			return;
		}

		guide = GuideFormManager.curGuide;

		offPos = new Vector2( guide.offsetPosX, guide.offsetPosY );
		pos = Vector3.zero;

		if ( guide.TargetControl != string.Empty )
		{
			if ( guide.TargetControl.Contains( SPLITFLAG.SEMICOLON_FLAG ) )
			{
				string[] strList = guide.TargetControl.Split( SPLITFLAG.SEMICOLON_FLAG [ 0 ] );
				if ( strList.Length > 0 )
				{
					FindUIControlType toType = ( FindUIControlType ) System.Enum.Parse( typeof( FindUIControlType ),
						strList [ 0 ], true );
					if ( strList.Length > 1 )
					{
						// Only Item and RandomItem slots are resolved here; any other parsed type
						// leaves pos at the zero set above.
						switch ( toType )
						{
							case FindUIControlType.Item:
								int fromIndex = 0;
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
						}
					}
				}
			}
			else if ( guide.TargetWindow != string.Empty )
			{
				// 先获取窗口的transform
				Transform winOne = StageManager.myStageManager.uiRoot.transform.FindChild( guide.TargetWindow );
				Transform winTwo = winOne.FindChild( guide.TargetControl );
				pos = winOne.InverseTransformPoint( winTwo.transform.position );
			}
			else
			{
				Transform winOne = StageManager.myStageManager.uiRoot.transform.FindChild( guide.TargetControl );
				pos = winOne.transform.localPosition;
			}
		}
		else if ( guide.scene_AncherFormID > 0 )
		{
			// A positive scene anchor points at that city in the main scene; otherwise pos stays
			// zero and only the offset applies.
			pos = MainSceneUtility.GetCityPosition( GuideFormManager.curGuide.scene_AncherFormID );
		}

		parent.transform.localPosition = new Vector3( pos.x + offPos.x, pos.y + offPos.y, 0 );
	}

	protected static void OnNextStep( GameObject _obj )
	{
		// The only way to end this step from the window, because the panel has no skip button.
		GuideManager.CloseGuide( guide.id );
	}
}
