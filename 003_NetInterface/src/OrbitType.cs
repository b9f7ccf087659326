/// <summary>
/// 特效的运动轨迹类型
/// </summary>
public enum OrbitType
{
    Static = 0,
    Line,
    Bezier,
}
