// index of TaskUIFactory TypeName
public enum QuestType
{
    None = 0,
    Main = 1,
    Sub = 2,
    Daily = 3,
    Time = 4,
}
