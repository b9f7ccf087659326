// Stands in for the HOTween package: its namespace, which RaidDungeonsUILogic imports and does not call.
namespace Holoville.HOTween
{
    public class HOTween
    {
    }
}
