/*
 * Fires a straight-line effect from StartPos to EndPos at Speed, aimed at the target position. It
 * ignores Role and does nothing when EffectID is zero.
 */
using UnityEngine;

public class RagdollMissileEffectCommand : RagdollBattleCommand
{
	public RagdollMissileEffectCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public int EffectID
	{
		get;
		set;
	}

	public Vector3 StartPos
	{
		get;
		set;
	}

	public Vector3 EndPos 
	{
		get;
		set;
	}

	public float Speed 
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if (EffectID != 0)
		{
			EffectEmit data = new EffectEmit();
			data.StartPos = StartPos;
			data.EndPos = EndPos;
			// The effect faces right when the target lies further along x and left when it lies
			// behind. Equal x defaults to right, so a start x of 3 and an end x of 3 face right.
			if (EndPos.x > StartPos.x)
			{
				data.IsForwardRight = true;
			}
			else if(EndPos.x < StartPos.x)
			{
				data.IsForwardRight = false;
			}
			else
			{
				data.IsForwardRight = true;
			}

			data.IsUseTargetPos = true;
            data.OrbitType = OrbitType.Line;
            data.Speed = Speed;

            Singleton<EffectManager>.Instance.PlayEffect(EffectID, data);
		}
	}
}
