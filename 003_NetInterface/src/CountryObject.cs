/*
 * Base for sprite-backed map objects (backgrounds, flags and roads here) that share a depth value,
 * a texture swap by resource name and size-based geometry. Setting Depth pushes the value to the
 * object's sprites, and the texture setters of the subclasses call SetTexture. Width and Height
 * read the exSprite size, and the position helpers use it to convert between centre and left-top
 * corner with y pointing up. Without a GameObject these do nothing or give 0 sizes.
 */
using UnityEngine;

public class CountryObject : SceneObject
{
	//关卡、国家景深设置
	private float _depth = 0f;

	public CountryObject ()
	{
	}

	public float Depth {
		get {
			return _depth;
		}
		
		set {
			_depth = value;
			AdjustDepth ();
		}
	}
	

	public override void AdjustDepth ()
	{
		if (_gameObject == null) {
			return;
		}
		
		// Every sprite in _spriteList gets the same depth, so all parts of the object share one
		// depth.
		foreach (InternalSprite item in _spriteList) {
			item.sprite.depth = _depth;
		}
		
		ex2DRenderer renderer = Camera.mainCamera.GetComponent<ex2DRenderer> ();
		exLayer layer = renderer.GetLayer (_currentScene);
		
		if (layer != null) {
			BoxCollider[] colliders = _gameObject.GetComponentsInChildren<BoxCollider> ();
			foreach (BoxCollider collider in colliders) {
			}
		}
	}
	
	/// <summary>
	/// The centre is half a width right of and half a height below the left-top corner: a 200x100
	/// sprite at left-top (0, 0) has centre (100, -50).
	/// </summary>
	public Vector2 CalcCenterPosition (Vector2 leftTopPos)
	{
		Vector2 centerPos = leftTopPos;
		centerPos.x += HalfWidth;
		centerPos.y -= HalfHeight;
		return centerPos;
	}
	
	public Vector2 CalcLeftTopPosition (Vector2 centerPos)
	{
		Vector2 leftTopPos = centerPos;
		leftTopPos.x -= HalfWidth;
		leftTopPos.y += HalfHeight;
		return leftTopPos;
	}
	
	/// <summary>
	/// relativePos is an offset from the left-top corner with y growing downward: at Position (100,
	/// -50) with size 200x100, offset (20, 30) gives (20, -30).
	/// </summary>
	public Vector2 GetAnyPosition (Vector2 relativePos)
	{
		Vector2 anyPos = Vector2.zero;
		anyPos.x = Position.x;
		anyPos.y = Position.y;
		anyPos = CalcLeftTopPosition (anyPos);
		anyPos.x += relativePos.x;
		anyPos.y -= relativePos.y;
		return anyPos;
	}

	/// <summary>
	/// An empty name, a missing GameObject or a missing exSprite leaves the sprite as is; a name
	/// that Resources.Load cannot resolve to an exTextureInfo logs an error and keeps the old
	/// texture.
	/// </summary>
	public void SetTexture (string textureName)
	{
		if (textureName == string.Empty) {
			return;
		}
		
		if (_gameObject != null) {
			exSprite spr = _gameObject.GetComponent<exSprite> ();
			if (spr != null) {
				exTextureInfo ti = Resources.Load (textureName, typeof(exTextureInfo)) as exTextureInfo;
				if (ti == null) {
					Debug.LogError (string.Format ("Texture Info {0}", textureName));
					return;
				} else {
					spr.textureInfo = ti;
				}
			}
		}
	}


	public override void Update ()
	{
	}

    /// <summary>
    /// Declared with new, so code holding a SceneObject reference still gets the base Width.
    /// </summary>
    public new float Width
    {
        get
        {
            if (_gameObject == null)
            {
                return 0f;
            }
            
            exSprite spr = _gameObject.GetComponent<exSprite>();
            if (spr == null)
            {
                return 0f;
            }
            
            return spr.width;
        }
    }
    public new float Height
    {
        get
        {
            if (_gameObject == null)
            {
                return 0f;
            }
            
            exSprite spr = _gameObject.GetComponent<exSprite>();
            if (spr == null)
            {
                return 0f;
            }
            
            return spr.height;
        }
    }
    public float HalfWidth
    {
        get
        {
            return Width * 0.5f;
        }
    }
    public float HalfHeight
    {
        get
        {
            return Height * 0.5f;
        }
    }
}
