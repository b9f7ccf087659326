/*
 * Runs a named finite state machine: states, events and transitions live in their own sets keyed
 * by name. ProcessEvent looks up the transition for the current state's name and the event, and
 * JumpTo then calls OnExit on the old state and OnEnter on the new one. Start must name a
 * registered start state and marks the machine running, and Update forwards OnUpdate to the
 * current state only while it runs. Destroying a state also removes the transitions that refer to
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

public class StateMachine
{
	public StateMachine() {}

	public bool IsCurrentState(SMState state)
	{
		return (state != null && state == _currState);
	}

	#region state_manage

	public bool ExistsState(string name)
	{
		return _stateSet.Exists(name);
	}
	
	public SMState GetState(string name)
	{
		return _stateSet.GetState(name);
	}
	
	public T CreateState< T >(string name) where T : SMState
	{
		return _stateSet.CreateState< T >(name);
	}
	
	/// <summary>
	/// Clears the current state if it is the one being destroyed, without calling OnExit, and drops
	/// transitions leading from and to it before removing it.
	/// </summary>
	public void DestroyState(string name)
	{
		SMState state = GetState(name);
		if(IsCurrentState(state)) {
			_currState = null;
		}

		_transimitTable.DestroyTransimitsFromState(name);
		_transimitTable.DestroyTransimitsToState(name);
		_stateSet.DestroyState(name);
	}

	/// <summary>
	/// Besides states and transitions, this also empties the start and finish lists and all events,
	/// so Clear resets the whole machine.
	/// </summary>
	public void DestroyAllStates()
	{
		_transimitTable.DestroyAllTransimits();

		ClearFinishStates();
		ClearStartStates();
		DestroyAllEvents();
		_stateSet.DestroyAllStates();
	}

	#endregion

	#region startstate_manage

	public bool ExistsStartState(string state)
	{
		return _startStates.Contains(state);
	}

	public void AddStartState(string state)
	{
		_startStates.Add(state);
	}

	public void RemoveStartState(string state)
	{
		_startStates.Remove(state);
	}

	public void ClearStartStates()
	{
		_startStates.Clear();
	}

	#endregion

	#region finishstate_manage

	public bool ExistsFinishState(string state)
	{
		return _finishStates.Contains(state);
	}

	public void AddFinishState(string state)
	{
		_finishStates.Add(state);
	}

	public void RemoveFinishState(string state)
	{
		_finishStates.Remove(state);
	}

	public void ClearFinishStates()
	{
		_finishStates.Clear();
	}

	#endregion

	#region event_manage
	
	public bool ExistsEvent(string e)
	{
		return _eventSet.Exists(e);
	}
	
	public SMEvent GetEvent(string e)
	{
		return _eventSet.GetEvent(e);
	}
	
	public SMEvent CreateEvent(string e)
	{
		return _eventSet.CreateEvent(e);
	}
	
	public void DestroyEvent(string e)
	{
		_eventSet.DestroyEvent(e);
	}
	
	public void DestroyAllEvents()
	{
		_eventSet.Clear();
	}

	#endregion

	#region transimit_manage

	public bool Exists(string fromState, string e, string toState)
	{
		return _transimitTable.Exists(fromState, e, toState);
	}

	public SMTransimit GetTransimit(
		string fromState, string e, string toState)
	{
		return _transimitTable.GetTransimit(fromState, e, toState);
	}

	public SMTransimit GetTransimit(string fromState, string e)
	{
		return _transimitTable.GetTransimit(fromState, e);
	}

	public SMTransimit CreateTransimit(
		string fromState, string e, string toState)
	{
		return _transimitTable.CreateTransimit(fromState, e, toState);
	}

	public void DestroyTransimit(string fromState, string e, string toState)
	{
		_transimitTable.DestroyTransimit(fromState, e, toState);
	}

	public void DestroyTransimitsToState(string toState)
	{
		_transimitTable.DestroyTransimitsToState(toState);
	}

	public void DestroyTransimitsFromState(string fromState)
	{
		_transimitTable.DestroyTransimitsFromState(fromState);
	}

	public void DestroyAllTransimits()
	{
		_transimitTable.DestroyAllTransimits();
	}

	#endregion
	
	public SMState CurrentState { get { return _currState; }}
	
	public SMEvent CurrentEvent { get { return _currEvent; }}

	public StateMachineStatus Status { get { return _status; }}

	public bool IsRunning {
		get { return _status == StateMachineStatus.Running; }
	}

	public bool Start(string startState)
	{
		if(!ExistsStartState(startState)) {
			return false;
		}

		JumpTo(startState);

		_status = StateMachineStatus.Running;

		return true;
	}

	public void Stop()
	{
		// Stops without calling OnExit on the state being left.
		_currState = null;
		_status = StateMachineStatus.Stopped;
	}

	public void JumpTo(string state)
	{
		SMState s = GetState(state);
		if(s == null) {
			return;
		}

		// OnExit receives the target and OnEnter the state left, which is null on the first jump;
		// jumping to the current state runs both hooks on it.
		SMState fromState = (SMState)null;

		if(_currState != null) {
			fromState = _currState;
			_currState.OnExit(s);
			_currState = null;
		}

		_currState = s;

		if(_currState != null) {
			_currState.OnEnter(fromState);
		}
	}

	public void Update()
	{
		if(!IsRunning) {
			return;
		}

		if(_currState != null) {
			_currState.OnUpdate();
		}
	}

	public void ProcessEvent(string e)
	{
		if(_currState == null) {
			return;
		}

		SMEvent ev = GetEvent(e);
		if(ev == null) {
			return;
		}

		// Only the current state's name and the event pick the transition: with A --go--> B
		// registered, ProcessEvent("go") in A enters B, and in any other state it does nothing.
		SMTransimit t = GetTransimit(_currState.Name, e);
		if(t == null) {
			return;
		}

		string toState = t.ToState;

		// CurrentEvent is set only during this jump, so OnExit and OnEnter can read which event
		// caused it; afterwards it is null again.
		_currEvent = ev;

		JumpTo(toState);

		_currEvent = null;
	}

	public void Clear()
	{
		DestroyAllStates();
	}

	private SMState _currState;
	private SMEvent _currEvent;
	private StateMachineStatus _status;

	private SMStateSet _stateSet = new SMStateSet();
	private HashSet< string > _startStates = new HashSet< string >();
	private HashSet< string > _finishStates = new HashSet< string >();
	private SMEventSet _eventSet = new SMEventSet();
	private SMTransimitTable _transimitTable = new SMTransimitTable();
}
