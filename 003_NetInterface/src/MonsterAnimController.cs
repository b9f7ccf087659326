/*
 * Moves a sprite in straight lines between local positions and switches between walk and idle
 * animations. MoveTo records the source, destination, the fraction to advance per step and the
 * facing. Each FixedUpdate advances along the line until the destination is reached. StopMove then
 * resets the state and plays the idle animation.
 */
using UnityEngine;

public class MonsterAnimController : MonoBehaviour {

	public Vector3 Source {
		get {
			return _source;
		}
	}

	public Vector3 Destination {
		get {
			return _destination;
		}
	}

	public bool IsMoving {
		get {
			return _isMoving;
		}
	}

	void SetFlipX(bool flipX)
	{
		if (flipX) {
			Vector3 vector = this.transform.eulerAngles;
			vector.y=180;
			this.transform.eulerAngles = vector;
		}else{
			Vector3 vector = this.transform.eulerAngles;
			vector.y=0;
			this.transform.eulerAngles = vector;
		}
	}

	void MoveTo(Vector3 destination)
	{
		_source = this.transform.localPosition;
		_destination = destination;
		_isMoving = true;
		
		float distance = Vector3.Distance (_source, _destination);
		// A target closer than 0.01 is snapped to at once, which also avoids dividing by a
		// near-zero distance.
		if (distance < 0.01)
		{
			this.transform.localPosition = _destination;
			StopMove();
			return;
		}
		
		// The fraction per fixed step is speed over distance: speed 5 over distance 100 gives
		// 0.05, so reaching the target takes about 20 FixedUpdate calls.
		_movePercentage = _moveSpeed / distance;
		
		_currPercentage = 0;
		
		// Moving right clears the left-facing flag, and SetFlipX then turns the sprite to a y
		// rotation of 180; moving left or straight keeps y at 0.
		if (_source.x < _destination.x)
		{
			_isForwardLeft = false;
		}
		else
		{
			_isForwardLeft = true;
		}
		
		SetFlipX(!_isForwardLeft);
		
		PlayAnim("WalkAnim");
	}

	void PlayAnim(string animName)
	{
		exSpriteAnimation anim = this.GetComponent<exSpriteAnimation>();
		if (anim == null) {
			Debug.Log ("Error Sprite Animation");
			return;
		}
		Debug.Log ("Find Sprite Animation Success");
		anim.Play (animName);

	}

	void StopMove()
	{
		_source = Vector3.zero;
		_destination = Vector3.zero;
		_movePercentage = 0;
		_currPercentage = 0;
		_isMoving = false;
		
		PlayAnim("MonsterIdleAnim");
	}

	void UpdateMove()
	{
		if (IsMoving)
		{
			if (Destination == this.transform.localPosition)
			{
				StopMove();
				return;
			}
			
			_currPercentage += _movePercentage;
			// A fraction past 1 is clamped so the last step lands exactly on the destination;
			// otherwise the position is a linear blend of source and destination.
			if (_currPercentage > 1)
			{
				_currPercentage = 1;
				this.transform.localPosition = _destination;
				StopMove();
				return;
			}
			
			Vector3 currPos = _source * (1 - _currPercentage) + _destination * _currPercentage;
			this.transform.localPosition = currPos;
		}
	}

	// Use this for initialization
	void Start () {
		PlayAnim ("MonsterIdleAnim");
	}
	
	void FixedUpdate () {
		UpdateMove ();
	}
	
	//是否正在移动
	private bool						_isMoving			= false;
	
	//移动百分比
	private float						_movePercentage		= 0;
	
	//当前移动的百分比
	private float						_currPercentage		= 0;
	
	//移动的源点
	private Vector3						_source				= Vector3.zero;
	
	//移动的目标点
	private Vector3						_destination		= Vector3.zero;
	
	//移动速度
	private float						_moveSpeed			= 5;
	
	//是否朝左
	private bool						_isForwardLeft 		= true;

}
