/// <summary>
/// Sound fade state: none, fading in or fading out.
/// </summary>
public enum SoundFadeState
{
    NONE = 0,
    FADE_IN,
    FADE_OUT,
}
