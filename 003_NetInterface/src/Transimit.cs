/*
 * Stores state-machine transitions, each an immutable from-state, event and to-state triple, in
 * two indexes kept in step. The from index maps a state name and an event to one transition and
 * answers the lookups ProcessEvent needs. The to index maps a target name to the transitions
 * reaching it, so removing a state can find incoming transitions without scanning. Creating a
 * transition writes to both indexes, and the bulk removals walk one index while deleting from the
 * other.
 */
using UnityEngine;
using System.Collections.Generic;

public class SMTransimit
{
	public SMTransimit(string fromState, string e, string toState)
	{
		_fromState = fromState;
		_event = e;
		_toState = toState;
	}

	public string FromState { get { return _fromState; }}

	public string ToState { get { return _toState; }}

	public string Event { get { return _event; }}

	private string _fromState = string.Empty;
	private string _toState = string.Empty;
	private string _event = string.Empty;
}


public class SMTransimitTable
{
	public SMTransimitTable() {}

	/// <summary>
	/// True only when the from-state and event have a transition and its target also matches.
	/// </summary>
	public bool Exists(string fromState, string e, string toState)
	{
		if(!_dictTransimitsFrom.ContainsKey(fromState)) {
			return false;
		}

		Dictionary
			< string, SMTransimit > dict_state = _dictTransimitsFrom[fromState];
		if(!dict_state.ContainsKey(e)) {
			return false;
		}

		SMTransimit t = (SMTransimit)(dict_state[e]);
		return (t.ToState == toState);
	}

	public SMTransimit GetTransimit(
		string fromState, string e, string toState)
	{
		if(!_dictTransimitsFrom.ContainsKey(fromState)) {
			return null;
		}
		
		Dictionary
			< string, SMTransimit > dict_state = _dictTransimitsFrom[fromState];
		if(!dict_state.ContainsKey(e)) {
			return null;
		}
		
		SMTransimit t = (SMTransimit)(dict_state[e]);
		if(t.ToState == toState) {
			return t;
		}
		return null;
	}

	/// <summary>
	/// Ignores the target: returns whatever transition the from-state and event currently lead to,
	/// or null.
	/// </summary>
	public SMTransimit GetTransimit(string fromState, string e)
	{
		if(!_dictTransimitsFrom.ContainsKey(fromState)) {
			return null;
		}
		
		Dictionary
			< string, SMTransimit > dict_state = _dictTransimitsFrom[fromState];
		if(!dict_state.ContainsKey(e)) {
			return null;
		}

		return (SMTransimit)(dict_state[e]);
	}

	public SMTransimit CreateTransimit(
		string fromState, string e, string toState)
	{
		// Returns the existing object when the exact triple is already stored.
		if(Exists(fromState, e, toState)) {
			return GetTransimit(fromState, e, toState);
		}
		
		Dictionary
			< string, SMTransimit > dict_state =
				(Dictionary< string, SMTransimit >) null;
		
		if(_dictTransimitsFrom.ContainsKey(fromState)) {
			dict_state = _dictTransimitsFrom[fromState];
		} else {
			dict_state = new Dictionary< string, SMTransimit >();
			_dictTransimitsFrom[fromState] = dict_state;
		}
		
		SMTransimit transimit = new SMTransimit(fromState, e, toState);
		// The inner key is the event alone, so a second target for the same from-state and event
		// takes this slot.
		dict_state[e] = transimit;
		AddTransimitTo(transimit);
		return transimit;
	}

	public void DestroyTransimit(string fromState, string e, string toState)
	{
		Dictionary
			< string, SMTransimit > dict_state =
				(Dictionary< string, SMTransimit >) null;

		if(_dictTransimitsFrom.ContainsKey(fromState)) {
			dict_state = _dictTransimitsFrom[fromState];
		} else {
			dict_state = new Dictionary< string, SMTransimit >();
			_dictTransimitsFrom[fromState] = dict_state;
		}
	}

	public void DestroyTransimitsFromState(string fromState)
	{
		if(!_dictTransimitsFrom.ContainsKey(fromState)) {
			return;
		}

		Dictionary
			< string, SMTransimit > dict_state = _dictTransimitsFrom[fromState];
		// Each outgoing transition is removed from the to index first, since that index is keyed
		// by target and would otherwise keep it; then the whole from bucket is dropped.
		foreach(KeyValuePair< string, SMTransimit > pair in dict_state) {
			RemoveTransimitTo(pair.Value);
		}
		_dictTransimitsFrom.Remove(fromState);
	}

	public void DestroyTransimitsToState(string toState)
	{
		if(!_dictTransimitsTo.ContainsKey(toState)) {
			return;
		}

		Dictionary 
			< string, SMTransimit > dict_state = _dictTransimitsTo[toState];
		// RemoveTransimitFrom changes only the from index, so the dictionary this loop enumerates
		// is not modified during the loop.
		foreach(KeyValuePair< string, SMTransimit > pair in dict_state) {
			RemoveTransimitFrom(pair.Value);
		}
		_dictTransimitsTo.Remove(toState);
	}

	public void DestroyAllTransimits()
	{
		_dictTransimitsFrom.Clear();
		_dictTransimitsTo.Clear();
	}

	private void AddTransimitFrom(SMTransimit transimit)
	{
		Dictionary
			< string, SMTransimit > dict_state =
				(Dictionary< string, SMTransimit >) null;

		if(_dictTransimitsFrom.ContainsKey(transimit.FromState)) {
			dict_state = _dictTransimitsFrom[transimit.FromState];
		} else {
			dict_state = new Dictionary< string, SMTransimit >();
			_dictTransimitsFrom[transimit.FromState] = dict_state;
		}

		dict_state[transimit.Event] = transimit;
	}

	private void RemoveTransimitFrom(SMTransimit transimit)
	{
		string fromState = transimit.FromState;
		string e = transimit.Event;

		if(_dictTransimitsFrom.ContainsKey(fromState)) {
			Dictionary
				< string, SMTransimit > dict_state
					= _dictTransimitsFrom[fromState];
			dict_state.Remove(e);
			// Empty buckets are removed, so a state with no transitions left has no entry at all.
			if(dict_state.Count == 0) {
				_dictTransimitsFrom.Remove(fromState);
			}
		}
	}

	private void AddTransimitTo(SMTransimit transimit)
	{
		Dictionary
			< string, SMTransimit > dict_state =
				(Dictionary< string, SMTransimit >) null;

		if(_dictTransimitsTo.ContainsKey(transimit.ToState)) {
			dict_state = _dictTransimitsTo[transimit.ToState];
		} else {
			dict_state = new Dictionary< string, SMTransimit >();
			_dictTransimitsTo[transimit.ToState] = dict_state;
		}

		dict_state[ToKey(transimit)] = transimit;
	}

	private void RemoveTransimitTo(SMTransimit transimit)
	{
		string e = ToKey(transimit);
		string toState = transimit.ToState;

		if(_dictTransimitsTo.ContainsKey(toState)) {
			Dictionary
			< string, SMTransimit > dict_state
				= _dictTransimitsTo[toState];
			dict_state.Remove(e);
			if(dict_state.Count == 0) {
				_dictTransimitsTo.Remove(toState);
			}
		}
	}

	/// <summary>
	/// Prefixing the from-state length keeps keys distinct: from "ab" with event "c" gives "2:abc",
	/// while from "a" with event "bc" gives "1:abc".
	/// </summary>
	private static string ToKey(SMTransimit transimit)
	{
		return transimit.FromState.Length + ":" + transimit.FromState + transimit.Event;
	}

	/// <summary>
	/// From-state name, then event name, to the single transition leaving on that event.
	/// </summary>
	private Dictionary
		< string, Dictionary< string, SMTransimit > > _dictTransimitsFrom =
		new Dictionary< string, Dictionary< string, SMTransimit > >();
	/// <summary>
	/// Target-state name, then ToKey of the transition, to every transition entering that target.
	/// </summary>
	private Dictionary
		< string, Dictionary< string, SMTransimit > > _dictTransimitsTo =
		new Dictionary< string, Dictionary< string, SMTransimit > >();
}
