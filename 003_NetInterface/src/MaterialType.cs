// reward ItemID of a material, as p0137_playerMaterial m1..m4
public enum MaterialType
{
    Ore = 1,
    Crystal = 2,
    Mithril = 3,
    Thorium = 4,
    Other = 5,
}
