using UnityEngine;

/// <summary>
/// 效果发射器
/// </summary>
public class EffectEmit
{
	/// <summary>
	/// 参数
	/// </summary>
	private int _casterRadius = 0;
	private int _casterHeight = 0;
	private Vector3 _startPos = Vector3.zero;
	private Vector3 _endPos = Vector3.zero;
	private float _speed = 0.0f;
	private OrbitType _orbitType = OrbitType.Static;
	private bool _isForwardRight = true;
	private bool _isUseTargetPos = false;

	/// <summary>
	/// 构造函数
	/// </summary>
	public EffectEmit ()
	{

	}

	/// <summary>
	/// 获取投放者的碰撞半径
	/// </summary>
	public int CasterRadius
	{
		get
		{
			return _casterRadius;
		}
		set
		{
			_casterRadius = value;
		}
	}
	
	/// <summary>
	/// 获取投放者的碰撞高度
	/// </summary>
	public int CasterHeight
	{
		get
		{
			return _casterHeight;
		}
		set
		{
			_casterHeight = value;
		}
	}
	
	/// <summary>
	/// 获取开始位置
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
	/// 获取结束位置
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
	/// 获取速度
	/// </summary>
	public float Speed
	{
		get
		{
			return _speed;
		}
		set
		{
			_speed = value;
		}
	}
	
	/// <summary>
	/// 获取运动方式
	/// </summary>
	public OrbitType OrbitType
	{
		get
		{
			return _orbitType;
		}
		set
		{
			_orbitType = value;
		}
	}
	
	/// <summary>
	/// 获取是否是右
	/// </summary>
	public bool IsForwardRight
	{
		get
		{
			return _isForwardRight;
		}
		set
		{
			_isForwardRight = value;
		}
	}

	/// <summary>
	/// 获取是否是目标位置
	/// </summary>
	public bool IsUseTargetPos
	{
		get
		{
			return _isUseTargetPos;
		}
		set
		{
			_isUseTargetPos = value;
		}
	}
}
