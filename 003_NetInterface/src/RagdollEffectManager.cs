/*
 * Tracks the effects attached to one ragdoll. They are created and updated through EffectManager
 * and are also listed here; this Update only moves them. Missiles and summons keep their own x and
 * y, while other types follow the ragdoll plus a config offset scaled by its parent's radius and
 * height. Stopping by id, or stopping all, destroys the effects directly, and EffectManager then
 * discards them on its next Update because IsDestroyed is set.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Ragdoll特效管理类
/// </summary>
public class RagdollEffectManager
{
	/// <summary>
	/// Ragdoll对象
	/// </summary>
	private Ragdoll _ragdoll = null;

	/// <summary>
	/// 特效列表
	/// </summary>
	private List<Effect> _effectList = new List<Effect>();

	/// <summary>
	/// 构造函数
	/// </summary>
	public RagdollEffectManager (Ragdoll ragdoll)
	{
		_ragdoll = ragdoll;
	}

	/// <summary>
	/// 播放特效
	/// </summary>
	public Effect PlayEffect(int effectId, EffectEmit emit)
	{
		return PlayEffect (effectId, emit, false);
	}

	public Effect PlayEffect(int effectId, EffectEmit emit, bool loop)
	{
		Effect effect = EffectManager.Instance.PlayEffect (effectId, emit, loop);
		_effectList.Add (effect);
		return effect;
	}

	public Effect PlayEffect(int effectId, EffectEmit emit, int elapsedTime)
	{
		return PlayEffect (effectId, emit, elapsedTime, false);
	}

	public Effect PlayEffect(int effectId, EffectEmit emit, int elapsedTime, bool loop)
	{
		Effect effect = EffectManager.Instance.PlayEffect (effectId, emit, elapsedTime, loop);
		_effectList.Add (effect);
		return effect;
	}

	/// <summary>
	/// 停止特效
	/// </summary>
	public void StopEffect(Effect effect)
	{
		if (_effectList.Contains (effect)) {
			_effectList.Remove (effect);
			EffectManager.Instance.StopEffect (effect);
		}
	}

	/// <summary>
	/// 停止所有同一个id的特效
	/// </summary>
	public void StopAllEffectsById(int effectId)
	{
		List<Effect> stopList = new List<Effect> ();
		foreach(Effect effect in _effectList)
		{
			if(effect.IsDestroyed)
			{
				continue;
			}
			if(effect.Config == null)
			{
				continue;
			}
			if(effect.Config.id == effectId)
			{
				stopList.Add(effect);
			}
		}

		foreach(Effect effect in stopList)
		{
			// Destroy fires neither StopEvent nor EndEvent.
			effect.Destroy();
			_effectList.Remove(effect);
		}
	}

	/// <summary>
	/// 停止特效
	/// </summary>
	public void StopAllEffects()
	{
		foreach (Effect effect in _effectList) 
		{
			effect.Destroy();
		}
		_effectList.Clear ();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update ()
	{
		List<Effect> deleteList = new List<Effect> ();
		foreach(Effect effect in _effectList)
		{
			// A destroyed effect has had its config cleared, so its type reads None here.
			EffectType type = effect.Type;
			if(effect.IsDestroyed)
			{
				deleteList.Add(effect);
			}
			else
			{
				if(type == EffectType.None)
				{
					continue;
				}
				else if(type == EffectType.MISSILE || type == EffectType.Summon)
				{
					Vector3 position = effect.Position;
					position.z = 10000.0f;
					effect.Position = position;
				}
				else
				{
					if(_ragdoll.IsForwardRight)
					{
						// For example, a ragdoll at (100, 0) with offset_x 0.5, offsex_y 1, parent
						// radius 40 and height 80 gives (120, 80) facing right and (80, 80) facing
						// left, and z is then fixed at 10000.
						Vector3 position = _ragdoll.Position + new Vector3(effect.Config.offset_x * _ragdoll.Parent.Radius, effect.Config.offsex_y * _ragdoll.Parent.Height, effect.Position.z);
						//确保特效始终在Model有方向正面
						position.z = 10000.0f;
						effect.Position = position;
					}
					else
					{
						Vector3 position = _ragdoll.Position + new Vector3(-effect.Config.offset_x * _ragdoll.Parent.Radius, effect.Config.offsex_y * _ragdoll.Parent.Height, effect.Position.z);
						position.z = 10000.0f;
						effect.Position = position;
					}
				}
			}
		}
		foreach(Effect effect in deleteList)
		{
			// Only the reference is dropped here; EffectManager removes the effect from its own
			// list.
			_effectList.Remove(effect);
		}
	}
}
