/*
 * Shows text over the role, using the role's position at execute time.
 */
using UnityEngine;

public class RagdollFloatingTextCommand : RagdollBattleCommand
{
	public RagdollFloatingTextCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public string Text
	{
		get;
		set;
	}

	public StringNumberType Type
	{
		get;
		set;
	}

	public float StartHeightRatio
	{
		get;
		set;
	}

	public float PersistHeightRatio
	{
		get;
		set;
	}

	public float EndHeightRatio
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			// Each point copies that position and only raises y by the parent's Height times a
			// ratio. For example, a height of 2 with ratios 0.5, 1 and 1.5 gives points 1, 2 and 3
			// units up.
			Vector3 pos = Role.Position;
			float height = Role.Parent.Height;

			Vector3 startPos = pos;
			startPos.y += height * StartHeightRatio;

			Vector3 persistPos = pos;
			persistPos.y += height * PersistHeightRatio;

			Vector3 endPos = pos;
			endPos.y += height * EndHeightRatio;

			Singleton< FloatingBloodManager >.Instance.AddFloatingText( Text, Type,
				startPos, persistPos, endPos );
		}
	}
}
