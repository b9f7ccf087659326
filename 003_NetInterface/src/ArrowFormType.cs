/// <summary>
/// Eight arrow forms: None is 0, the rest count up from 1 to 7.
/// </summary>
public enum ArrowFormType
{
    None = 0,
    Arrow,
    ArrowLeft,
    ArrowRight,
    ArrowUp,
    ArrowDown,
    ArrowDrag,
    ArrowTalk,
}
