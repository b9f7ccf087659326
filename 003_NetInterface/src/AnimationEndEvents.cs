/*
 * Destroys _obj immediately once its TweenAlpha is disabled, but only after DestroyOneselfEvent
 * has set the flag; Update polls this every frame.
 */
using UnityEngine;

public class AnimationEndEvents : MonoBehaviour
{
    public GameObject _obj = null;
    protected bool isDestroyOneself = false;
    public void DestroyOneselfEvent()
    {
        isDestroyOneself = true;

    }
    public void Update()
    {
        TweenAlpha _alpha = _obj.GetComponent<TweenAlpha>();
        if (!_alpha.enabled)
        {
            if(isDestroyOneself)
                GameObject.DestroyImmediate(_obj);
        }
    }
}
