// index + 1 in p0802_dailyRefreshValue.values, as p0804_dailyValue.index
public enum DailyRefreshValueType
{
    None = 0,
    Quest_Refresh = 1,
    Exchange_Time = 2,
    Arena_Refresh_Times = 3,
    DailyQuest_Accept_Times = 4,
    Buy_Power_Time = 5,
}
