/*
 * Battle command that plays a scene effect at a set position when executed. The effect id,
 * position and caster size are plain stored properties.
 */
using UnityEngine;

public class SceneEffectCommand : BattleCommand
{
	private int 	_effectId 		= 0;
	private Vector3	_position 		= Vector3.zero;
	
	private int		_casterRadius	= 0;
	private int		_casterHeight 	= 0;
	
	public SceneEffectCommand(int startTime) : base(startTime)
	{
	}
	
	public int EffectId
	{
		get { return _effectId; }
		set { _effectId = value; }
	}
	
	public Vector3 Position
	{
		get { return _position; }
		set { _position = value; }
	}
	
	public int CasterRadius
	{
		get { return _casterRadius; }
		set { _casterRadius = value; }
	}
	
	public int CasterHeight
	{
		get { return _casterHeight; }
		set { _casterHeight = value; }
	}
	
	public override void OnExecute()
	{
		// An EffectId of 0 plays nothing. Otherwise start and end are the same point, with a
		// static orbit and zero speed, so the effect stays where it appears, facing right.
		if (EffectId != 0)
		{
			EffectEmit emit = new EffectEmit();
			emit.StartPos = Position;
			emit.EndPos = Position;
			emit.IsForwardRight = true;
			emit.OrbitType = OrbitType.Static;
			emit.Speed = 0;
			Singleton<EffectManager>.Instance.PlayEffect(EffectId, emit);
		}
	}
}
