/// <summary>
/// 场景对象上的精灵,记录预制中原有的深度
/// </summary>
public class InternalSprite
{
    public exSprite sprite;
    public float originDepth;

    public InternalSprite(exSprite sprite)
    {
        this.sprite = sprite;
        // The depth is read once here, so later changes to the sprite's depth do not update
        // originDepth.
        this.originDepth = sprite.depth;
    }
}
