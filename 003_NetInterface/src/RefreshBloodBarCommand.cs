/// <summary>
/// Sets both armies' hero HP from integer amounts, so 5000 becomes 0.5 and 10000 becomes 1, then
/// refreshes the global battle data.
/// </summary>
public class RefreshBloodBarCommand : BattleCommand
{
	public RefreshBloodBarCommand(int startTime)	: base(startTime)
	{
	}
	
	public int LeftBloodAmount{set; get;}
	public int RightBloodAmount{set; get;}
	
	public override void OnExecute()
	{
		BattleData battleData = GameData.globalData.battleData;
		// hpBar 的 每度为1/10000
		battleData.ourArmy.HeroTotalHp = LeftBloodAmount * 0.0001f;
		battleData.enemy.HeroTotalHp= RightBloodAmount * 0.0001f;
		battleData.Refresh();
	}
}
