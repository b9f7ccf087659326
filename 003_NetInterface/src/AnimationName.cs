/// <summary>
/// Holds one compile-time string constant whose value equals its own identifier.
/// </summary>
public class AnimationName
{
    public const string Move_01 = "Move_01";
}
