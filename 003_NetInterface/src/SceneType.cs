/// <summary>
/// Scene kinds, numbered from LoginScene at 0; Scene casts them to scene table IDs.
/// </summary>
public enum SceneType
{
    LoginScene = 0,
    BattleScene,
    RagdollShowScene,
    MainScene,
    BattleTestScene,
}
