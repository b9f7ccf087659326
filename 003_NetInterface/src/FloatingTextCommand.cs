/*
 * Zero-duration command that passes its text, number type and three absolute world positions to
 * the floating-text manager when executed. It needs no ragdoll.
 */
using System;
using UnityEngine;

public class FloatingTextCommand : BattleCommand
{
	public FloatingTextCommand( int startTime )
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

	public Vector3 startPos { get; set; }

	public Vector3 persistPos { get; set; }

	public Vector3 endPos { get; set; }

	public override void OnExecute()
	{
		Singleton<FloatingBloodManager>.Instance.AddFloatingText( Text, Type,
			startPos, persistPos, endPos );
	}
}
