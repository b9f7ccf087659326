/*
 * Restarts NGUI tweens from their start, optionally setting their endpoints first. Each helper
 * calls ResetToBeginning and then PlayForward on the given tween.
 */
using UnityEngine;

internal class TweenUtil
{
    public static void PlayerTween<T>(T tween) where T : UITweener
    {
        // Generic over any UITweener, so the typed helpers below such as PlayerTweenPos perform
        // these same two steps.
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    public static void PlayerTweenPos(TweenPosition tweenPos)
    {
        tweenPos.ResetToBeginning();
        tweenPos.PlayForward();
    }

    public static void PlayerTweenYPos(TweenPosition tweenPos,Vector3 from,Vector3 to)
    {
        // Endpoints are assigned before ResetToBeginning, so the reset already sees the new
        // values.
        tweenPos.from = from;
        tweenPos.to = to;
        tweenPos.ResetToBeginning();
        tweenPos.PlayForward();
    }

    public static void PlayerTweenScale(TweenScale _tweenScale)
    {
        _tweenScale.ResetToBeginning();
        _tweenScale.PlayForward();
    }
    public static void PlayerTweenScale(TweenScale _tweenScale,bool _isOpen)
    {
        _tweenScale.ResetToBeginning();
        // True opens by scaling from zero up to full size; false closes by shrinking from full
        // size down to zero.
        if (_isOpen == true)
        {
            _tweenScale.from = new Vector3(0, 0, 0);
            _tweenScale.to = new Vector3(1, 1, 1);
        }
        else
        {
            _tweenScale.from = new Vector3(1, 1, 1);
            _tweenScale.to = new Vector3(0, 0, 0);
        }
      
        _tweenScale.PlayForward();
    }
        
    


    public static void PlayerTweenAlpha(TweenAlpha tweenAlpha,float from,float to)
    {
        tweenAlpha.from = from;
        tweenAlpha.to = to;
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
    }
    public static void PlayerTweenAlpha(TweenAlpha tweenAlpha)
    {
        // A fixed fade-in from fully transparent (0) to fully opaque (1).
        tweenAlpha.from = 0;
        tweenAlpha.to = 1;
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
    }

}
