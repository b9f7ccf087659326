/*
 * Holds a buff id and duration. IsValid requires both to be nonzero and logs which one is missing,
 * and Clone copies both values.
 */
using UnityEngine;

public class BuffInfo
{
	public int buffId			= 0;
	public int buffTime			= 0;

	public BuffInfo()
	{}

	public bool IsValid()
	{
		if(buffId == 0)
		{
			Debug.LogError("Null Buff ID");
			return false;
		}
		if(buffId != 0 && buffTime == 0)
		{
			Debug.LogError("Invalid Buff Time");
			return false;
		}
		return true;
	}

	public BuffInfo Clone()
	{
		BuffInfo buffInfo = new BuffInfo();
		buffInfo.buffId = buffId;
		buffInfo.buffTime = buffTime;
		return buffInfo;
	}
}
