/*
 * Defines states for the state machine: SMState is a named ParameterSet whose virtual hooks
 * subclasses override, and SMStateSet stores one state per name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SMState : ParameterSet
{
	public SMState(string name)
	{
		_name = name;
	}

	public string Name { get { return _name; }}

	/// <summary>
	/// fromState is null when the machine had no current state before the jump.
	/// </summary>
	public virtual void OnEnter(SMState fromState) {}

	public virtual void OnExit(SMState toState) {}

	public virtual void OnUpdate() {}

	private string _name = string.Empty;
}


public class SMStateSet
{
	public SMStateSet() {}

	public bool Exists(string name)
	{
		return _dictStates.ContainsKey(name);
	}

	public SMState GetState(string name)
	{
		if(Exists(name)) {
			return _dictStates[name];
		}
		return null;
	}

	public T GetState< T >(string name) where T : SMState
	{
		if(Exists(name)) {
			return _dictStates[name] as T;
		}
		return null;
	}

	public T CreateState< T >(string name) where T : SMState
	{
		if(Exists(name)) {
			return (_dictStates[name] as T);
		}

		// T needs a public constructor taking the name string; an existing entry of another type
		// yields null and stays in place.
		T s = System.Activator.CreateInstance(typeof(T), name) as T;
		_dictStates[name] = s;
		return s;
	}

	public void DestroyState(string name)
	{
		if(Exists(name)) {
			_dictStates.Remove(name);
		}
	}

	public void DestroyAllStates()
	{
		_dictStates.Clear();
	}

	public void Clear()
	{
		DestroyAllStates();
	}

	public Dictionary< string, SMState > GetStates()
	{
		// Returns the live dictionary, so changes made by callers affect the set itself.
		return _dictStates;
	}

	private Dictionary< string, SMState > _dictStates =
		new Dictionary< string, SMState >();
}
