using UnityEngine;

/// <summary>
/// 技能类
/// </summary>
public class Skill 
{
	public Skill ()
	{
	}

	public void LoadSkill(int skillId)
	{
	}
	
	/// <summary>
	/// 卸载技能
	/// </summary>
	public void UnloadSkill()
	{
	}

	/// <summary>
	/// 释放技能
	/// </summary>
	public void Cast()
	{
	}

	/// <summary>
	/// 中断技能
	/// </summary>
	public void Interrupt()
	{
	}

	/// <summary>
	/// 销毁
	/// </summary>
	public void Destroy()
	{
	}
}
