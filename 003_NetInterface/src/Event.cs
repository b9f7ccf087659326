/*
 * Keeps named events: SMEvent is a ParameterSet tagged with a fixed name, and SMEventSet maps each
 * name to one event instance, so every lookup by that name returns the same shared object.
 */
using UnityEngine;
using System.Collections.Generic;

public class SMEvent : ParameterSet
{
	public SMEvent(string name)
	{
		_name = name;
	}

	public string Name { get { return _name; }}

	private string _name = string.Empty;
}


public class SMEventSet
{
	public SMEventSet() {}

	public bool Exists(string name)
	{
		return _dictEvents.ContainsKey(name);
	}

	public SMEvent GetEvent(string name)
	{
		if(Exists(name)) {
			return _dictEvents[name];
		}
		return null;
	}

	/// <summary>
	/// If the name is already present, the existing event is returned, so repeated calls never
	/// replace it.
	/// </summary>
	public SMEvent CreateEvent(string name)
	{
		if(Exists(name)) {
			return _dictEvents[name];
		}
		SMEvent e = (SMEvent)new SMEvent(name);
		_dictEvents[name] = e;
		return e;
	}

	public void DestroyEvent(string name)
	{
		_dictEvents.Remove(name);
	}

	public void Clear()
	{
		_dictEvents.Clear();
	}

	private Dictionary< string, SMEvent > _dictEvents =
		new Dictionary< string, SMEvent >();
}
