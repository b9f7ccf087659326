/*
 * Network message subtype numbers for tech info update, refresh, add and delete.
 */
namespace ArpgGame.NetWork
{
    public enum PtTech
    {
        PT_updatetechinf = 2,
        PT_techrefreshdata = 5,
        PT_techadddata = 6,
        PT_techdeldata = 7,
    }
}
