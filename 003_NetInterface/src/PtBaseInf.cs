namespace ArpgGame.NetWork
{
    public enum PtBaseInf
    {
        pt_deltech = 7,
    }
}
