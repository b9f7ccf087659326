// arenaTarget.isKilled: 0 is alive
public enum em_ArenaDefile
{
    ArenaDefile_Killed = 1,
}
