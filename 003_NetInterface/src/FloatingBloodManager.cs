/*
 * Tracks battle floating texts. AddFloatingText loads a StringNumber, starts it fading in at the
 * start point and stores its persist and end points. Update ticks the live texts and unloads those
 * that report themselves destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class FloatingBloodManager : Singleton<FloatingBloodManager>
{
	private List<StringNumber> _numberList = new List<StringNumber>();
	private List<StringNumber> _numberToDestroyList = new List<StringNumber>();
	
	public FloatingBloodManager()
	{
	}
	
	public void AddFloatingText(string text, StringNumberType type, Vector3 startPos, Vector3 persistPos, Vector3 endPos)
	{
		StringNumber number = new StringNumber();
		number.Text = text;
		number.Type = type;
		number.Load();
		number.JumpToState(StringNumberStateType.FadeIn);
		// Only x and y come from startPos; the number keeps the z it got from Load.
		number.Position = new Vector3(startPos.x, startPos.y, number.Position.z);
		number.StartPosition = startPos;
		number.PersistPosition = persistPos;
		number.EndPosition = endPos;
		_numberList.Add(number);
	}
	
	public void Clear()
	{
		foreach (StringNumber number in _numberList)
		{
			number.Unload();
		}
		_numberList.Clear();
	}

	public void Update() 
	{
		foreach (StringNumber number in _numberList)
		{
			if (number.IsDestroyed())
			{
				_numberToDestroyList.Add(number);
				continue;
			}
			
			number.Update();
		}
		
		// Removal waits until after the first loop, because removing from _numberList while
		// enumerating it would throw. A destroyed number is not updated in the frame it is found.
		foreach(StringNumber number in _numberToDestroyList)
		{
			number.Unload();
			_numberList.Remove(number);
		}
		_numberToDestroyList.Clear();
	}
}
