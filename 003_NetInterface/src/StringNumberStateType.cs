/// <summary>
/// String number states; FadeIn at 0 is the only one named.
/// </summary>
public enum StringNumberStateType
{
    FadeIn = 0,
}
