/*
 * Keeps every effect started through PlayEffect in one list, updates the live ones each frame and
 * drops the ones marked destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 特效管理
/// </summary>
public class EffectManager : Singleton<EffectManager> 
{
	/// <summary>
	/// Effect列表
	/// </summary>
	private List<Effect> _effects = new List<Effect>();

	/// <summary>
	/// 构造函数
	/// </summary>
	public EffectManager ()
	{
	}

	/// <summary>
	/// 播放
	/// </summary>
	public Effect PlayEffect(int id, EffectEmit emit)
	{
		return PlayEffect (id, emit, false);
	}

	/// <summary>
	/// 播放
	/// </summary>
	public Effect PlayEffect(int id, EffectEmit emit, bool loop)
	{
		item_effect_model model = TableManager.GetEffectModel (id);
		if (model == null) 
		{
			return null;
		}
		// Returns null when the id has no table row; otherwise the lifetime is the configured time
		// in milliseconds.
		return PlayEffect (id, emit, BattleUtility.GetTimeInMillsecond (model.time), loop);
	}

	/// <summary>
	/// 播放
	/// </summary>
	public Effect PlayEffect(int id, EffectEmit emit, int elapsedTime)
	{
		return PlayEffect (id, emit, elapsedTime, false);
	}

	/// <summary>
	/// 播放
	/// </summary>
	public Effect PlayEffect(int id, EffectEmit emit, int elapsedTime, bool loop)
	{
		item_effect_model model = TableManager.GetEffectModel (id);
		Effect effect = new Effect ();
		effect.Load (id);
		effect.Play  (emit, elapsedTime, loop);
		// The effect is listed whatever Load and Play did, so Update still visits it.
		_effects.Add (effect);
		return effect;
	}

	/// <summary>
	/// 停止播放
	/// </summary>
	public void StopEffect(Effect effect)
	{
		if (_effects.Contains (effect)) 
		{
			effect.Stop();
			_effects.Remove (effect);
		}
	}

	/// <summary>
	/// 清除特效
	/// </summary>
	public void ClearAllEffects()
	{
		// Destroys the effects without calling Stop, so StopEvent does not fire.
		foreach(Effect effect in _effects)
		{
			effect.Destroy();
		}
		_effects.Clear();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		// Destroyed effects are gathered first and removed after the loop, because removing from a
		// List while enumerating it throws.
		List<Effect> deleteList = new List<Effect> ();
		foreach(Effect effect in _effects)
		{
			if(effect.IsDestroyed)
			{
				deleteList.Add(effect);
			}
			else
			{
				effect.Update();
			}			
		}
		foreach(Effect effect in deleteList)
		{
			effect.Destroy();
			_effects.Remove(effect);
		}
	}
}
