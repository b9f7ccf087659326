// Stands in for NGUI's widgets and event scripts (global namespace, as in a Unity project): they keep their values.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    public void MakePixelPerfect()
    {
    }
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount = 1f;
}

public class UISprite : UIBasicSprite
{
    public string spriteName;
    public UIAtlas atlas;

    // removes this sprite component at once
    public void DestroyImmediate()
    {
        Object.DestroyImmediate(this);
    }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
    public bool supportEncoding = true;
    public int maxLineCount;
}

public class UIPanel : UIRect
{
    private float panelAlpha = 1f;

    public override float alpha
    {
        get { return panelAlpha; }
        set { panelAlpha = value; }
    }
}

public class UIAtlas : MonoBehaviour
{
}

public class UIWidgetContainer : MonoBehaviour
{
}

// lays out the active children in a row, cellWidth apart, in their order
public class UIGrid : UIWidgetContainer
{
    public float cellWidth = 200f;
    public bool repositionNow;

    private void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        int x = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                t.localPosition = new Vector3(cellWidth * x++, 0f, t.localPosition.z);
            }
        }
    }
}

public class UIButtonColor : UIWidgetContainer
{
}

public class UIButton : UIButtonColor
{
}

public class UIImageButton : MonoBehaviour
{
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public bool isEnabled = true;
}

public class UIToggle : UIWidgetContainer
{
    public int group;
    public bool startsActive;
    public bool optionCanBeNone;
    private bool state;

    public bool value
    {
        get { return state; }
        set
        {
            if (state == value)
            {
                return;
            }
            if (value && group != 0)
            {
                foreach (UIToggle other in SceneState.FindAll<UIToggle>())
                {
                    if (other != this && other.group == group)
                    {
                        other.value = false;
                    }
                }
            }
            state = value;
        }
    }

    private void OnClick()
    {
        if (enabled && (!value || group == 0 || optionCanBeNone))
        {
            value = !value;
        }
    }
}

public class UIProgressBar : UIWidgetContainer
{
    private float progress = 1f;

    public float value
    {
        get { return progress; }
        // Any number is kept as given, whereas NGUI clamps the value to the range 0 to 1.
        set { progress = value; }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public bool isSelected;
    private string text = string.Empty;

    public string value
    {
        get { return text; }
        set
        {
            text = value ?? string.Empty;
            if (label != null)
            {
                label.text = text;
            }
        }
    }
}

// holds the delegates that the object's NGUI events call
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    private void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    private void OnPress(bool isPressed)
    {
        if (onPress != null)
        {
            onPress(gameObject, isPressed);
        }
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }
}

public class UICamera : MonoBehaviour
{
    public static GameObject hoveredObject;
    public static RaycastHit lastHit;

    // the camera of the first UICamera in the scene
    public static Camera mainCamera
    {
        get
        {
            foreach (UICamera ui in SceneState.FindAll<UICamera>())
            {
                return ui.GetComponent<Camera>();
            }
            return null;
        }
    }
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UIPlaySound : MonoBehaviour
{
    public float volume = 1f;
}

public class UISpriteAnimation : MonoBehaviour
{
    public void Reset()
    {
    }
}

public class UITextList : MonoBehaviour
{
    public float scrollValue;
    // the lines as added; the host prints them
    public readonly List<string> lines = new List<string>();

    public void Add(string text)
    {
        lines.Add(text);
    }

    public void Clear()
    {
        lines.Clear();
    }
}

public static class NGUIText
{
    private static readonly Regex symbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisuc]|/?sub|/?sup|/url|url=[^\]]*)\]");

    // the text without NGUI's [rrggbb], [-], [b] ... markup
    public static string StripSymbols(string text)
    {
        return text == null ? null : symbols.Replace(text, string.Empty);
    }
}
