/// <summary>
/// 场景中位置的标记
/// </summary>
public enum ScenePosDefines
{
}
