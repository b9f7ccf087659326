/*
 * Top-level network protocol numbers, here PT_Tech as 17.
 */
namespace ArpgGame.NetWork
{
    public enum PublicProto
    {
        PT_Tech = 17,
    }
}
