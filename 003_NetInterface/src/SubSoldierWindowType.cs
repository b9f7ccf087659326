// UserInfo.typeIndex set in SoldierUIWindow
public enum SubSoldierWindowType
{
    Details = 0,
    Recruiting = 1,
    SpeedUp = 2,
    Reset = 3,
    CareerChange = 4,
    Change = 5,
}
