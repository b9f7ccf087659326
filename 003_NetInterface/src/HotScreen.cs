/*
 * Converts screen pixels to world units. Half the visible height comes from the main camera's
 * orthographic size, and half the width is derived from the pixel aspect ratio. DetectResolution
 * should run first; until it does, the design size of 1280x800 is used.
 */
using UnityEngine;

/// <summary>
/// 屏幕分辨率与屏幕/世界坐标换算(屏幕坐标原点在左下角,世界坐标原点在屏幕中心)
/// </summary>
public class HotScreen
{
    //美术设计分辨率
    private const float DesignWidth = 1280f;
    private const float DesignHeight = 800f;

    private static float _width = DesignWidth;
    private static float _height = DesignHeight;

    //当前分辨率相对设计分辨率的比例
    public static float RatioWidth = 1f;
    public static float RatioHeight = 1f;

    /// <summary>
    /// 屏幕一半高度对应的世界单位
    /// </summary>
    public static float HalfHeight
    {
        get
        {
            Camera camera = Camera.main;
            if (camera != null && camera.orthographicSize > 0f)
            {
                return camera.orthographicSize;
            }
            // Without a usable camera, one world unit is one pixel: at 800 pixels high, HalfHeight
            // is 400 and screen y 0 maps to -400.
            return _height * 0.5f;
        }
    }

    private static float HalfWidth
    {
        get { return HalfHeight * _width / _height; }
    }

    public static void DetectResolution()
    {
        // If Screen reports zero, the previous size is kept, which avoids dividing by zero later.
        if (Screen.width > 0 && Screen.height > 0)
        {
            _width = Screen.width;
            _height = Screen.height;
        }
        RatioWidth = _width / DesignWidth;
        RatioHeight = _height / DesignHeight;
    }

    public static float ScreenXToWorldX(float x)
    {
        // With width 1280, height 800 and HalfHeight 5, HalfWidth is 8, so x 0 maps to -8, x 640
        // to 0 and x 1280 to 8.
        return x * (HalfWidth * 2f / _width) - HalfWidth;
    }

    public static float ScreenYToWorldY(float y)
    {
        return y * (HalfHeight * 2f / _height) - HalfHeight;
    }

    public static Vector2 ScreenToWorld(Vector2 screenPos)
    {
        return new Vector2(ScreenXToWorldX(screenPos.x), ScreenYToWorldY(screenPos.y));
    }
}
