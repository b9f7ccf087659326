/// <summary>
/// When executed, plays SoundName through the SoundManager singleton, whether or not a role is set.
/// </summary>
public class RagdollSoundCommand : RagdollBattleCommand
{
	public RagdollSoundCommand(int startTime) : base(startTime)
	{}
	
	public string SoundName {set;get;}
	public float VolumnScale {set;get;}
	
	public override void OnExecute()
	{
		Singleton<SoundManager>.Instance.PlaySound(SoundName);
	}
}
