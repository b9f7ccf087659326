/*
 * When executed, shows a signed amount above the role by passing the formatted text and a start
 * point to the floating-text manager.
 */
using System;
using UnityEngine;

public class RagdollFloatingBloodCommand : RagdollBattleCommand
{
	private int _amount;
	private StringNumberType _type;
	private float _height = 200;

	public RagdollFloatingBloodCommand( int startTime )
		: base( startTime, 0 )
	{
	}

	public int Amount
	{
		get { return _amount; }
		set { _amount = value; }
	}

	public float Height
	{
		get { return _height; }
		set { _height = value; }
	}

	public float StartHeightRatio
	{
		get;
		set;
	}

	public float EndHeightRatio
	{
		get;
		set;
	}

	public StringNumberType Type
	{
		get { return _type; }
		set { _type = value; }
	}

	public bool Negative
	{
		get;
		set;
	}

	public int Gpos
	{
		get;
		set;
	}

	public override void OnExecute()
	{
		if( Role != null )
		{
			float floatingTextMoveDistance = Height;

			// The start point is the role's position raised by the parent's Height times
			// StartHeightRatio. For example, a height of 2 and a ratio of 0.5 lift it by 1 unit.
			Vector3 startPos = Role.Position + Vector3.up * Role.Parent.Height * StartHeightRatio;
			string text = string.Empty;
			// Zero gets an explicit sign from Negative: -0 when it is true, +0 otherwise. Other
			// amounts use ToString, which adds a minus only for negative values.
			if( Amount == 0 )
			{
				if( Negative )
				{
					text = "-0";
				}
				else
				{
					text = "+0";
				}
			}
			else
			{
				text = Amount.ToString();
			}

            ////设置掉血漂浮数字位置
            Vector3 getfloatdir = Vector3.zero;
            Vector3 getfloatstar = startPos;
            Vector3 getfloatend = Vector3.zero;

			// The computed start point goes in the second position slot, between two zero vectors.
			Singleton<FloatingBloodManager>.Instance.AddFloatingText( text, Type,
			getfloatdir, getfloatstar, getfloatend );
		}
	}
}
