// order of UIUtil._RewardIcons
public enum RewardType
{
    Gold = 1,
    Gems = 2,
    SP = 3,
    Food = 4,
    Exp = 5,
    Item = 6,
    Material = 7,
}
