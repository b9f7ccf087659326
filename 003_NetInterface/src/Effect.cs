/*
 * Plays one table-driven visual effect. Load reads the effect_model row, loads the prefab hidden
 * and attaches an OrbitControll. Play then offsets the emit positions by the caster's size and
 * either starts a line or Bezier flight or places a Static effect, then shows it. Update is called
 * each frame by EffectManager; it turns line flights toward their end point and counts _time up in
 * milliseconds toward _timeElapsed. When the time runs out, a looping effect is rebuilt and
 * replayed and any other effect ends. End and Stop hide the object, fire their event and Destroy
 * it, which unloads it and sets IsDestroyed so the managers drop it.
 */
using UnityEngine;

public class Effect : SceneObject
{
    /// <summary>
    /// 时间
    /// </summary>
    private int _time = 0;

	/// <summary>
	/// 已经消耗的时间
	/// </summary>
	private int _timeElapsed = 0;

	/// <summary>
	/// 特效配置
	/// </summary>
	private item_effect_model _config = null;
		
	/// <summary>
	/// 是否循环
	/// </summary>
	private bool _loop = false;

	/// <summary>
	/// 效果发射器
	/// </summary>
	private EffectEmit _emit = new EffectEmit();

	/// <summary>
	/// 未加偏移的发射位置
	/// </summary>
	private Vector3 _rawStartPos = Vector3.zero;
	/// <summary>
	/// _rawStartPos and _rawEndPos keep the emit positions before offsets so a looping replay can
	/// start from them, while Play writes the offset results into _emit.
	/// </summary>
	private Vector3 _rawEndPos = Vector3.zero;

	/// <summary>
	/// 是否已经销毁
	/// </summary>
	private bool _isDestroyed = false;

	/// <summary>
	/// 构造函数
	/// </summary>
	public Effect () 
	{
	}

	/// <summary>
	/// 委托
	/// </summary>
	public delegate void EffectEvent(Effect effect);

	/// <summary>
	/// 开始事件
	/// </summary>
	public event EffectEvent StartEvent = null;

	/// <summary>
	/// 结束事件
	/// </summary>
	public event EffectEvent EndEvent = null;

	/// <summary>
	/// 停止事件
	/// </summary>
	public event EffectEvent StopEvent = null;

	/// <summary>
	/// 获取效果发射器
	/// </summary>
	public EffectEmit Emit
	{
		get
		{
			return _emit;
		}
	}

	/// <summary>
	/// 获取类型
	/// </summary>
	public EffectType Type
	{
		get 
		{
			// Type reads None once Unload has cleared _config, and RagdollEffectManager skips
			// effects of that type.
			if(_config == null)
			{
				return EffectType.None;
			}
			return (EffectType)_config.type;
		}
	}

	/// <summary>
	/// 获取配置数据
	/// </summary>
	public item_effect_model Config
	{
		get 
		{
			return _config;
		}
	}

	/// <summary>
	/// 播放
	/// </summary>
	public void Play(EffectEmit emit)
	{
		Play (emit, false);
	}

	public void Play(EffectEmit emit, bool loop)
	{
		// The duration is the configured time converted to milliseconds. _config is dereferenced
		// here, so Load must have succeeded first.
		Play (emit, BattleUtility.GetTimeInMillsecond(_config.time), loop);
	}

	/// <summary>
	/// 播放
	/// </summary>
	public void Play(EffectEmit emit, int elapsedTime)
	{
		Play (emit, elapsedTime, false);
	}

	public void Play(EffectEmit emit, int elapsedTime, bool loop)
	{
		// With no loaded prefab, or without the OrbitControll that Load adds, Play returns without
		// changing any state and StartEvent does not fire.
		if(_gameObject != null)
		{
			//开始飞
			OrbitControll orbitControll = _gameObject.GetComponent<OrbitControll>();
			if(orbitControll == null)
			{
				return;
			}
			_rawStartPos = emit.StartPos;
			_rawEndPos = emit.EndPos;
			switch(emit.OrbitType)
			{
			case OrbitType.Line:
			{
				//保存临时变量
				Vector3 startPos = emit.StartPos;
				Vector3 endPos = emit.EndPos;
				//偏移量
				Vector3 startOffset = new Vector3(_config.offset_x, _config.offsex_y, 0.0f);
				Vector3 endOffset = new Vector3(_config.offset2_x, _config.offset2_y, 0.0f);

				// Facing right adds the scaled x offset and facing left subtracts it, while y is
				// added either way. For example, offset_x 0.5 with CasterRadius 40 moves x by +20
				// or -20, and offsex_y 0.5 with CasterHeight 100 raises y by 50.
				if(emit.IsForwardRight)
				{
					//计算飞行初始位置
					startPos.x += startOffset.x * emit.CasterRadius;
					startPos.y += startOffset.y * emit.CasterHeight;
					startPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					startPos.z = 17000.0f;

					//计算飞行结束位置
					endPos.x += endOffset.x * emit.CasterRadius;
					endPos.y += endOffset.y * emit.CasterHeight;
					endPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					endPos.z = 17000.0f;
				}
				else
				{
					//计算飞行初始位置
					startPos.x -= startOffset.x * emit.CasterRadius;
					startPos.y += startOffset.y * emit.CasterHeight;
					startPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					startPos.z = 17000.0f;

					//计算飞行结束位置
					endPos.x -= endOffset.x * emit.CasterRadius;
					endPos.y += endOffset.y * emit.CasterHeight;
					endPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					endPos.z = 17000.0f;
				}

				//保存
				_emit.StartPos = startPos;
				_emit.EndPos = endPos;

				//开始飞
				orbitControll.MoveInLine(startPos, endPos, _config.time);
				break;
			}
			case OrbitType.Bezier:
			{
				//保存临时变量
				Vector3 startPos = emit.StartPos;
				Vector3 endPos = emit.EndPos;
				//偏移量
				Vector3 startOffset = new Vector3(_config.offset_x, _config.offsex_y, 0.0f);
				Vector3 endOffset = new Vector3(_config.offset2_x, _config.offset2_y, 0.0f);

				if(emit.IsForwardRight)
				{
					//计算飞行初始位置
					startPos.x += startOffset.x * emit.CasterRadius;
					startPos.y += startOffset.y * emit.CasterHeight;
					startPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					startPos.z = 17000.0f;

					//计算飞行结束位置
					endPos.x += endOffset.x * emit.CasterRadius;
					endPos.y += endOffset.y * emit.CasterHeight;
					endPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					endPos.z = 17000.0f;
				}
				else
				{
					//计算飞行初始位置
					startPos.x -= startOffset.x * emit.CasterRadius;
					startPos.y += startOffset.y * emit.CasterHeight;
					startPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					startPos.z = 17000.0f;

					//计算飞行结束位置
					endPos.x -= endOffset.x * emit.CasterRadius;
					endPos.y += endOffset.y * emit.CasterHeight;
					endPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					endPos.z = 17000.0f;
				}

				//保存
				_emit.StartPos = startPos;
				_emit.EndPos = endPos;

				//开始飞
				orbitControll.MoveInBezier(startPos, endPos, 0.4f, _config.time);
				break;
			}
			case OrbitType.Static:
			{
				//保存临时变量
				Vector3 startPos = emit.StartPos;
				Vector3 endPos = emit.EndPos;
				//偏移量
				Vector3 startOffset = new Vector3(_config.offset_x, _config.offsex_y, 0.0f);
				Vector3 endOffset = new Vector3(_config.offset2_x, _config.offset2_y, 0.0f);
				
				if(emit.IsForwardRight)
				{
					//计算飞行初始位置
					startPos.x += startOffset.x * emit.CasterRadius;
					startPos.y += startOffset.y * emit.CasterHeight;
					startPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					startPos.z = 17000.0f;
					
					//计算飞行结束位置
					endPos.x += endOffset.x * emit.CasterRadius;
					endPos.y += endOffset.y * emit.CasterHeight;
					endPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					endPos.z = 17000.0f;
				}
				else
				{
					//计算飞行初始位置
					startPos.x -= startOffset.x * emit.CasterRadius;
					startPos.y += startOffset.y * emit.CasterHeight;
					startPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					startPos.z = 17000.0f;
					
					//计算飞行结束位置
					endPos.x -= endOffset.x * emit.CasterRadius;
					endPos.y += endOffset.y * emit.CasterHeight;
					endPos.z = this.Position.z;
					//对Z赋值一个远大于1的数，保证大于ragdoll
					endPos.z = 17000.0f;
				}

				//保存
				_emit.StartPos = startPos;
				_emit.EndPos = endPos;

				//取哪个位置
				if(emit.IsUseTargetPos == true)
				{
					this.Position = endPos;
				}
				else
				{
					this.Position = startPos;
				}
				break;
			}
			// Any other orbit type keeps the emit positions without offsets and only forces z.
			default:
			{
				//保存临时变量
				Vector3 startPos = emit.StartPos;
				startPos.z = 17000.0f;
				Vector3 endPos = emit.EndPos;
				endPos.z = 17000.0f;
				//保存
				_emit.StartPos = startPos;
				_emit.EndPos = endPos;
				break;
			}
			}

			// _time counts up from zero in milliseconds and elapsedTime becomes the lifetime, so
			// an elapsedTime of 0 ends the effect on its first Update.
			_time = 0;
			_timeElapsed = elapsedTime;
			this.IsForwardRight = emit.IsForwardRight;

			//设置发射器
			_emit.IsForwardRight = emit.IsForwardRight;
			_emit.IsUseTargetPos = emit.IsUseTargetPos;
			_emit.OrbitType = emit.OrbitType;
			_emit.Speed = emit.Speed;

			//循环
			_loop = loop;
			
			// Only x and y are taken from the start point; the transform keeps the z that Load
			// set.
			Vector3 localPosition = _gameObject.transform.localPosition;
			localPosition.x = _emit.StartPos.x;
			localPosition.y = _emit.StartPos.y;
			_gameObject.transform.localPosition = localPosition;
			//显示
			_gameObject.SetActive (true);
			
			//触发开始事件
			if(StartEvent != null)
			{
				StartEvent(this);
			}
		}
	}

	/// <summary>
	/// 加载
	/// </summary>
	public bool Load(int effectId)
	{
		// Load returns false without any change when the id has no table row. _config is set only
		// after the prefab loads, and the prefab stays hidden until Play shows it.
		item_effect_model effectModel = TableManager.GetEffectModel (effectId);
		if (effectModel == null) 
		{
			return false;
		}
		string prefabName = effectModel.prefab;
		bool ret = base.Load (prefabName);
		if(ret == true)
		{
			if(_gameObject != null)
			{
				//添加脚本
				_gameObject.AddComponent<OrbitControll>();

				//偏移Z，保证使用的Ragdoll纹理大于1，这里是13000
				Vector3 localPosition = _gameObject.transform.localPosition;
				localPosition.z = 13000.0f;
				_gameObject.transform.localPosition = localPosition;

				//开始情况下不可见
				_gameObject.SetActive(false);
			}
			_config = effectModel;
		}
		return ret;
	}

	/// <summary>
	/// 卸载
	/// </summary>
	public override void Unload()
	{
		base.Unload ();

		// Clearing _config makes Type read None and Config null; RagdollEffectManager checks for
		// these before it reads offsets.
		_config = null;
		_time = 0;
		_timeElapsed = 0;
	}

	/// <summary>
	/// 停止
	/// </summary>
	public void Stop()
	{			
		//销毁对象
		if(_gameObject != null)
		{
			// Stop and End differ only in the event they fire. With no loaded object, neither
			// fires an event nor marks the effect destroyed.
			_gameObject.SetActive(false);
			
			//触发停止事件
			if(StopEvent != null)
			{
				StopEvent(this);
			}		
			
			this.Destroy();
		}
	}

	/// <summary>
	/// 结束
	/// </summary>
	public void End()
	{
		//销毁对象
		if(_gameObject != null)
		{
			_gameObject.SetActive(false);
			
			//触发结束事件
			if(EndEvent != null)
			{
				EndEvent(this);
			}		
			
			this.Destroy();
		}
	}

	/// <summary>
	/// 是否已经销毁
	/// </summary>
	public bool IsDestroyed
	{
		get
		{
			return _isDestroyed;
		}
	}

	/// <summary>
	/// 删除
	/// </summary>
	public void Destroy()
	{
		// Destroy can run more than once, because EffectManager destroys the effects it finds
		// already destroyed; each call unloads again.
		this.Unload ();
		_isDestroyed = true;
	}
	
	/// <summary>
	/// 更新
	/// </summary>
	public override void Update() 
	{
		//调用父类的更新方法
		base.Update ();

		//直线运动，矫正旋转
		if(_emit.OrbitType == OrbitType.Line)
		{
			//旋转对象
			if(_gameObject != null)
			{
				// The effect is turned toward its end point in the x-y plane. The tilt comes from
				// acos of the normalized x part built from |dir.x|, so it stays between 0 and 90
				// degrees, and euler.y sets the facing. For example, dir (-30, 30) gives 45
				// degrees, so euler.y is 180 and euler.z is -45.
				Vector3 dir = _emit.EndPos - _gameObject.transform.localPosition;
				dir.z = 0;
				float tx = System.Math.Abs(dir.x);
				float ty = dir.y;
				Vector2 a = new Vector2(tx, ty);
				a.Normalize();
				float angle = (float)(System.Math.Acos(a.x) * 180 / System.Math.PI);
				Vector3 euler = _gameObject.transform.eulerAngles;
				euler.x = 0;
				if(dir.x < 0)
				{
					euler.y = 180;
				}
				else if(dir.x > 0)
				{
					euler.y = 0;
				}
				else
				{
					euler.y = -90;
				}
				euler.z = -angle;
				_gameObject.transform.eulerAngles = euler;
			}
		}

		//循环需要重置时间
		if(_loop == true)
		{
			// Unload clears _config, so the id is saved first. The raw positions are restored into
			// _emit so the caster offsets are applied once, not added again on every loop.
			if(_time >= _timeElapsed)
			{
				int id = _config.id;
				this.Unload();
				this.Load(id);
				_emit.StartPos = _rawStartPos;
				_emit.EndPos = _rawEndPos;
				// The replay's duration comes from the configured time, not from the elapsedTime
				// first passed to Play.
				this.Play(_emit, true);
				_time = 0;
			}
			else
			{
				_time += BattleUtility.GetTimeInMillsecond(BattleTime.DeltaTime);
			} 
		}
		else 
		{
			// The check runs before the increment, so the effect ends on the first frame at or
			// after its lifetime. For example, 1000 ms at 16 ms frames ends on the 64th Update.
			if(_time >= _timeElapsed)
			{
				this.End();
			} 
			else 
			{
				_time += BattleUtility.GetTimeInMillsecond(BattleTime.DeltaTime);
			}
		}
	}
}
