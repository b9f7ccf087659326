// Stands in for the ex2D sprite package: texture infos, the renderer with its layers, sprites, sprite animation and sprite fonts.
using System.Collections.Generic;
using UnityEngine;

public class exTextureInfo : ScriptableObject
{
    public int width;
    public int height;
}

public class ex2DRenderer : MonoBehaviour
{
    // the renderer in the scene
    public static ex2DRenderer instance
    {
        get
        {
            foreach (ex2DRenderer r in SceneState.FindAll<ex2DRenderer>())
            {
                return r;
            }
            return null;
        }
    }

    // the layer of that name, made on first use
    public exLayer GetLayer(string name)
    {
        Transform t = transform.Find(name);
        GameObject go = t != null ? t.gameObject : new GameObject(name);
        go.transform.parent = transform;
        exLayer layer = go.GetComponent<exLayer>();
        return layer != null ? layer : go.AddComponent<exLayer>();
    }

    public void ForceRenderScene()
    {
    }
}

public class exLayer : MonoBehaviour
{
    public float customZ;
    private readonly List<exSprite> sprites = new List<exSprite>();

    public void Add(exSprite sprite)
    {
        if (!sprites.Contains(sprite))
        {
            sprites.Add(sprite);
        }
    }

    public void Remove(exSprite sprite)
    {
        sprites.Remove(sprite);
    }
}

public class exSprite : MonoBehaviour
{
    public exTextureInfo textureInfo;
    public float width;
    public float height;
    public float depth;
    public Color color = Color.white;
}

public class exSpriteAnimation : MonoBehaviour
{
    public void Play(string name)
    {
    }
}

public class ex3DSpriteFont : MonoBehaviour
{
    public Color color = Color.white;
    public string text;
}
