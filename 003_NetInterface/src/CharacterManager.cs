/*
 * Owns every Character it creates. Each frame it orders them by height and then updates them.
 * Characters stay in the set until DestroyCharacter or DestroyAllCharacters unloads and drops
 * them.
 */
using System.Collections.Generic;

using UnityEngine;

public class CharacterManager : Singleton<CharacterManager>
{
	private HashSet<Character>	_characterSet 		= new HashSet<Character>();
	private List<Character>		_tempCharacterList	= new List<Character>();
	
	public CharacterManager()
	{
	}
	
	//加载角色
	public Character CreateCharacter(CharacterType type, int id, bool boss = false)
	{
		Character character = new Character();
		// Load's result is not checked: the character is registered and returned even without a
		// model, and its Position assignment then has no effect.
		character.Load(type, id, boss);
		_characterSet.Add(character);
		character.Position = new Vector3(0, 0, 17000);
		
		return character;
	}
	
	//销毁角色
	public void DestroyCharacter(Character character)
	{
		if (character == null) 
		{
			return;
		}
		
		if (_characterSet.Contains(character))
		{
			character.Unload();
			_characterSet.Remove(character);
		}
	}
	
	//销毁所有的角色
	public void DestroyAllCharacters()
	{
		foreach (Character existing in _characterSet)
		{
			existing.Unload();
		}
		_characterSet.Clear();
	}
	
	public void Update() 
	{
		foreach (Character existing in _characterSet)
		{
			_tempCharacterList.Add(existing);
		}
		// Higher y sorts first: with y values 300 and 100, the first gets Depth 1 and the second
		// Depth 2. Equal y values may come out in either order.
		_tempCharacterList.Sort(CompareRenderDepth);
		
		Character character;
		for (int i = 0; i < _tempCharacterList.Count; ++i)
		{
			character = _tempCharacterList[i];
			character.Depth = i+1;
			character.Update();
		}
		
		// Clearing leaves the reused list empty for the next call.
		_tempCharacterList.Clear();
	}
	
	public int CompareRenderDepth(Character c1, Character c2)
	{
		Vector3 p1 = c1.Position;
		Vector3 p2 = c2.Position;
		if (p1.y == p2.y)
		{
			return 0;
		}
		else if (p1.y > p2.y)
		{
			return -1;
		}
		else
		{
			return 1;
		}
	}
}
