/*
 * Base class for timed battle actions. Each command stores a start time, a duration, and their sum
 * as its end time. It moves through states set by Enter, Execute and Exit, and each of those calls
 * the matching virtual hook that subclasses override. Exit also marks the command destroyed, which
 * IsDestroyed reports. Update changes no state; it only calls OnUpdate.
 */
using UnityEngine;

public class BattleCommand
{
	private BattleCommandState _state;
	private int _startTime;
	private int _elaspedTime;
	private int _endTime;
	private bool _isDestroyed;

	public BattleCommand(int startTime) : this(startTime, 0)
	{
	}

	public BattleCommand(int startTime, int elapsedTime)
	{
		_startTime = startTime;
		_elaspedTime = elapsedTime;
		// End time is start plus duration. For example, start 1000 and duration 500 give 1500; the
		// one-argument constructor passes 0, so end equals start.
		_endTime = startTime + elapsedTime;
	}

	public void Enter()
	{
		_state = BattleCommandState.Entered;
		OnEnter();
	}

	public bool IsNew
	{
		get { return _state == BattleCommandState.None; }
	}

	public bool IsEntered
	{
		get { return _state == BattleCommandState.Entered; }
	}

	public bool IsExecuted
	{
		get { return _state == BattleCommandState.Executed; }
	}

	/// <summary>
	/// OnExit runs before the destroyed flag is set, so the hook still sees IsDestroyed as false.
	/// </summary>
	public void Exit()
	{
		_state = BattleCommandState.Exited;
		OnExit();

		//remove command
		Destroy();
	}

	public bool IsExited
	{
		get { return _state == BattleCommandState.Exited; }
	}

	public int StartTime
	{
		get { return _startTime; }
	}

	public int ElapsedTime
	{
		get { return _elaspedTime; }
	}

	public int EndTime
	{
		get { return _endTime; }
	}

	public bool IsDestroyed
	{
		get { return _isDestroyed; }
	}

	public virtual void OnEnter()
	{
	}

	public virtual void OnExit()
	{
	}

	public virtual void OnUpdate()
	{
	}

	public void Update()
	{
		OnUpdate();
	}

	public virtual void OnExecute()
	{
	}

	public void Execute()
	{
		_state = BattleCommandState.Executed;
		OnExecute();
	}

	public void Destroy()
	{
		_isDestroyed = true;
	}
}
