// index of UIUtil._currencyTypeIcons
public enum MoneyType
{
    None = 0,
    Gems = 1,
    Gold = 2,
    RealMoney = 3,
}
