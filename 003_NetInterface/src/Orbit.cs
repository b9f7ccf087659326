using UnityEngine;

/// <summary>
/// 飞行轨迹
/// </summary>
public class Orbit 
{
	/// <summary>
	/// 类型
	/// </summary>
	private OrbitType _type;

	/// <summary>
	/// 构造函数
	/// </summary>
	public Orbit (OrbitType type)
	{
		_type = type;
	}

	/// <summary>
	/// 获取类型
	/// </summary>
	public OrbitType Type
	{
		get 
		{
			return _type;
		}
	}

	/// <summary>
	/// 插值
	/// </summary>
	public virtual Vector3 Interpolate(float value)
	{
		return Vector3.zero;
	}

	/// <summary>
	/// 创建conbit
	/// </summary>
	public static T CreateOrbit<T>() where T : Orbit, new()
	{
		T obj = new T();
		return obj;
	}
}

/// <summary>
/// 静态
/// </summary>
public class StaticOrbit : Orbit
{
	/// <summary>
	/// 点
	/// </summary>
	private Vector3 _position = Vector3.zero;

	/// <summary>
	/// 构造
	/// </summary>
	public StaticOrbit () : base(OrbitType.Static)
	{
	}

	/// <summary>
	/// 获取点
	/// </summary>
	public Vector3 Position
	{
		get 
		{
			return _position;
		}
		set 
		{
			_position = value;
		}
	}

	/// <summary>
	/// 插值
	/// </summary>
	public override Vector3 Interpolate(float value)
	{
		return _position;
	}
}

/// <summary>
/// 线性
/// </summary>
public class LineOrbit : Orbit
{
	/// <summary>
	/// 起点
	/// </summary>
	private Vector3 _startPos = Vector3.zero;

	/// <summary>
	/// 终点
	/// </summary>
	private Vector3 _endPos = Vector3.zero;

	/// <summary>
	/// 构造
	/// </summary>
	public LineOrbit () : base(OrbitType.Line)
	{
	}

	/// <summary>
	/// 获取起点
	/// </summary>
	public Vector3 StartPos
	{
		get 
		{
			return _startPos;
		}
		set 
		{
			_startPos = value;
		}
	}

	/// <summary>
	/// 获取终点
	/// </summary>
	public Vector3 EndPos
	{
		get 
		{
			return _endPos;
		}
		set 
		{
			_endPos = value;
		}
	}

	/// <summary>
	/// 插值
	/// </summary>
	public override Vector3 Interpolate(float value)
	{
		Vector3 position = Vector3.zero;
		position = _startPos * (1 - value) + _endPos * value;
		return position;
	}
}

/// <summary>
/// 贝塞尔曲线
/// </summary>
public class BezierOrbit : Orbit
{
	/// <summary>
	/// 成员
	/// </summary>
	private Vector3 _p0 = Vector3.zero;
	private Vector3 _p1 = Vector3.zero;
	private Vector3 _p2 = Vector3.zero;

	/// <summary>
	/// 构造
	/// </summary>
	public BezierOrbit () : base(OrbitType.Bezier)
	{
	}

	/// <summary>
	/// 起始点
	/// </summary>
	public Vector3 P0
	{
		get 
		{
			return _p0;
		}
		set
		{
			_p0 = value;
		}
	}

	/// <summary>
	/// 中间点
	/// </summary>
	public Vector3 P1
	{
		get 
		{
			return _p1;
		}
		set
		{
			_p1 = value;
		}
	}

	/// <summary>
	/// 结束点
	/// </summary>
	public Vector3 P2
	{
		get 
		{
			return _p2;
		}
		set
		{
			_p2 = value;
		}
	}

	/// <summary>
	/// 插值
	/// </summary>
	public override Vector3 Interpolate(float value)
	{
		float t = value;
		float t2 = t * t;
		float t1 = 1.0f - t;
		float t12 = t1 * t1;
		Vector3 position = Vector3.zero;
		position = _p0 * t12 + 2 * t * t1 * _p1 + t2 * _p2;
		return position;
	}
}

/// <summary>
/// 飞行轨迹控制器
/// </summary>
public class OrbitControll : MonoBehaviour
{
	/// <summary>
	/// 移动轨迹
	/// </summary>
	private Orbit _orbit = null;

	/// <summary>
	/// 时间
	/// </summary>
	private float _time = 0;

	/// <summary>
	/// 所消耗的时间
	/// </summary>
	private float _timeElapsed = 0;

	/// <summary>
	/// 是否正在移动
	/// </summary>
	private bool _moving = false;

	/// <summary>
	/// 构造
	/// </summary>
	public OrbitControll ()
	{

	}
	
	/// <summary>
	/// 线性飞行
	/// </summary>
	public void MoveInLine(Vector3 startPos, Vector3 endPos, float timeElapsed)
	{
		LineOrbit orbit = new LineOrbit ();
		orbit.StartPos = startPos;
		orbit.EndPos = endPos;
		_orbit = orbit;
		_time = 0;
		_timeElapsed = timeElapsed;
		_moving = true;
	}

	/// <summary>
	/// 贝塞尔曲线飞行
	/// </summary>
	public void MoveInBezier(Vector3 startPos, Vector3 endPos, float ratio, float timeElapsed)
	{
		BezierOrbit orbit = new BezierOrbit ();
		orbit.P0 = startPos;
		Vector3 middlePosPlane = (startPos + endPos) * 0.5f;	//计算中心点位置，得到同一平面上的点
		orbit.P1 = middlePosPlane + (endPos - startPos).magnitude * ratio * Vector3.up;
		orbit.P2 = endPos;
		_orbit = orbit;
		_time = 0;
		_timeElapsed = timeElapsed;
		_moving = true;
	}

	/// <summary>
	/// 停止移动
	/// </summary>
	public void StopMove()
	{
		_moving = false;
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void FixedUpdate()
	{
		if(_moving == true)
		{
			if(_timeElapsed <= 0.0f)
			{
				_moving = false;
				return;
			}

			this.transform.localPosition = _orbit.Interpolate(Mathf.Clamp01(_time / _timeElapsed));

			if(_time >= _timeElapsed)
			{
				_moving = false;
			}
			else
			{
				_time += Time.deltaTime;
			}
		}
	}
}
