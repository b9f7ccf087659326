/*
 * Holds game-wide data: a static GlobalData shared by all code, plus a per-instance callback list
 * that Refresh walks in registration order, passing this object.
 */
using System.Collections.Generic;

/// <summary>
/// 整个游戏的数据，不包含战斗中的数据
/// </summary>
public class GameData
{

	private List<RefreshDelegate> _delegateList = new List<RefreshDelegate> ();

	public void AddDelegate (RefreshDelegate d)
	{
		// Duplicates are skipped, so a callback runs at most once per Refresh.
		if (!_delegateList.Contains (d))
		{
			_delegateList.Add (d);
		}
	}
	
	public void RemoveDelegate (RefreshDelegate d)
	{
		_delegateList.Remove (d);
	}
	
	public void RemoveAllDelegates ()
	{
		_delegateList.Clear ();
	}
	
	public void Refresh ()
	{
		foreach (RefreshDelegate d in _delegateList)
		{
			d (this);
		}
	}

	//定义委托
	public delegate void RefreshDelegate (GameData gameData);


	//存储全局信息
	public static GlobalData globalData = new GlobalData ();

}
