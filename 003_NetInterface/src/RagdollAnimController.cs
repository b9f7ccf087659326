/*
 * MonoBehaviour added to a ragdoll's game object that plays its legacy Animation clips, swaps
 * sprite textures on named parts, sets facing by rotating 0 or 180 degrees around y, and moves it
 * in the XY plane over a set time. MoveTo or FallbackTo store source, destination and a duration
 * in milliseconds; Unity's per-frame Update then advances a timer and interpolates, linearly for a
 * move and with an ease-out for a fallback, until StopMove snaps it to the destination. Timed
 * PlayAnim overloads scale clip speed so a clip lasts a given number of milliseconds.
 */
using System;
using UnityEngine;

public class RagdollAnimController : MonoBehaviour
{
    #region Scale

    private float _scale = 1f;

    public float Scale
    {
        get
        {
            return _scale;
        }
        set
        {
            _scale = value;
            // Scales x and y only; z stays 1.
            transform.localScale = new Vector3(_scale, _scale, 1f);
        }
    }

    #endregion

    #region Part

    private Transform FindChildTransformRecursively(string partName)
    {
        // Includes inactive children and this object itself; the first transform with a matching
        // name wins, so duplicate names resolve to the earliest in hierarchy order.
        Transform[] transforms = GetComponentsInChildren<Transform>(true);

        for (int i = 0; i < transforms.Length; i ++ )
        {
            if (transforms[i].name == partName)
            {
                return transforms[i];
            }
        }

        return null;
    }

    public void ChangePart(string partName, string textureName)
    {
        Transform partTransform = FindChildTransformRecursively(partName);
        if (partTransform == null)
        {
            Debug.LogError(string.Format("Transform({0}) GameObject={1} Can not Be Found", partName, name));
            return;
        }

        exSprite exSprite = partTransform.GetComponent<exSprite>();

        if (exSprite == null)
        {
            Debug.LogError("exSprite Component is Not Found");
            return;
        }

        // textureName is a Resources path loaded as exTextureInfo; the sprite is left unchanged if
        // any lookup fails.
        UnityEngine.Object o = Resources.Load(textureName, typeof(exTextureInfo));
        if (o == null)
        {
            Debug.LogError(string.Format("Texture Info({0}) Can not Be Found", textureName));
            return;
        }

        exSprite.textureInfo = o as exTextureInfo;
    }

    #endregion
    
    #region Anim
    public Animation GetAnimationComponent()
    {
        // Searches this object and its active children; a missing component is logged on every
        // call, so callers such as HasAnim log too.
        Animation animation = GetComponentInChildren<Animation>();
        if (animation == null)
        {
            Debug.LogError(string.Format("{0} Missing Animation Component !", name));
            return null;
        }
        return animation;
    }

    public AnimationClip GetAnimationClip(string animName)
    {
        Animation animation = GetAnimationComponent();
        if (animation == null)
        {
            return null;
        }

        // The indexer yields null for a name with no state.
        AnimationState state = animation[animName];
        if (state == null)
        {
            Debug.LogError(string.Format("{0} Does not Has Animation Clip {1}", name, animName));
            return null;
        }

        return state.clip;
    }

    public bool HasAnim(string animName)
    {
        Animation animation = GetAnimationComponent();
        if (animation == null)
        {
            return false;
        }
        AnimationState state = animation[animName];
        if (state == null)
        {
            return false;
        }

        return state.clip != null;  
    }

    public int GetAnimTime(string animName)
    {
        AnimationClip animationClip = GetAnimationClip(animName);
        if (animationClip == null)
        {
            return 0;
        }
        return BattleUtility.GetTimeInMillsecond(animationClip.length);
    }

    public bool PlayAnim(string animName)
    {
        return PlayAnim(animName, false);
    }

    public bool IsAnimPlaying(string animName)
    {
        Animation animation = GetAnimationComponent();
        if (animation == null)
        {
            return false;
        }
        return animation.IsPlaying(animName);
    }

    public bool IsAnimPlaying()
    {
        Animation animation = GetAnimationComponent();
        if (animation == null)
        {
            return false;
        }
        return animation.isPlaying;
    }

    private bool _loop = false;
    public bool Loop
    {
        get
        {
            return _loop;
        }
    }

    private string _currentAnim = string.Empty;
    public string CurrentAnim
    {
        get
        {
            return _currentAnim;
        }
    }

    public bool PlayAnim(string animName, bool loop)
    {
        if (!HasAnim(animName))
        {
            Debug.LogError(string.Format("{0} Does Not Has Animation Clip {1}", gameObject.name, animName));
            return false;
        }

        // Stops the previously recorded clip before starting the new one.
        StopAnim();

        Animation animation = GetAnimationComponent();
        // Normal speed in both cases; only the wrap mode differs.
        if (loop)
        {
            animation[animName].wrapMode = WrapMode.Loop;
            animation[animName].speed = 1f;
        }
        else
        {
            animation[animName].wrapMode = WrapMode.Once;
            animation[animName].speed = 1;
        }

        animation.Play(animName);
        _loop = loop;
        _currentAnim = animName;
        return true;
    }


    public bool PlayAnim(string animName, int elapsedTime)
    {
        return PlayAnim(animName, false, elapsedTime);
    }

    public bool PlayAnim(string animName, bool loop, int elapsedTime)
    {
        if (!HasAnim(animName))
        {
            Debug.LogError(string.Format("{0} Does Not Has Animation Clip {1}", gameObject.name, animName));
            return false;
        }

        StopAnim();

        Animation animation = GetAnimationComponent();
        if (loop)
        {
            animation[animName].wrapMode = WrapMode.Loop;
            // Speed is clip length in milliseconds over elapsedTime, so the clip lasts
            // elapsedTime: a clip converting to 500 ms with elapsedTime 250 plays at speed 2.
            // Expects a positive elapsedTime.
            animation[animName].speed = BattleUtility.GetTimeInMillsecond(animation[animName].length) / (float)elapsedTime;
        }
        else
        {
            animation[animName].wrapMode = WrapMode.Once;
            animation[animName].speed = BattleUtility.GetTimeInMillsecond(animation[animName].length) / (float)elapsedTime;
        }

        animation.Play(animName);
        _loop = loop;
        _currentAnim = animName;
        return true;
    }

    public void StopAnim()
    {
        Animation animation = GetAnimationComponent();
        if(animation == null)
        {
            return ;
        }
        // Stops only the clip recorded as current, then clears the record.
        animation.Stop(_currentAnim);
        _loop = false;
        _currentAnim = string.Empty;
    }
    #endregion

    #region Position

    public Vector3 Position
    {
        get
        {
            return transform.localPosition;
        }
        set
        {
            Vector3 pos = transform.localPosition;
            transform.localPosition = value;
        }
    }

    #endregion

    #region Direction

    /// <summary>
    /// 朝向
    /// </summary>
    /// <param name="forwardRight"></param>
    public void SetForwardRight(bool forwardRight)
    {
        // Facing is set on the world rotation, y 0 for right and 180 for left, keeping the x and z
        // angles.
        if (forwardRight)
        {
            Vector3 angles = transform.eulerAngles;
            angles.y = 0;
            transform.eulerAngles = angles;
            _isForwardRight = forwardRight;
        }
        else
        {
            Vector3 angles = transform.eulerAngles;
            angles.y = 180;
            transform.eulerAngles = angles;
            _isForwardRight = forwardRight;
        }
    }

    public void DetermineDirection(Vector3 source, Vector3 dest)
    {
        // Faces the destination by x; equal x keeps the current facing.
        bool isRight = _isForwardRight;
        if (source.x < dest.x)
        {
            isRight = true;
        }
        else if (source.x > dest.x)
        {
            isRight = false;
        }
        SetForwardRight(isRight);
    }

    #endregion

    #region Move

    /// <summary>
    /// _timeElapsed holds the total move duration in milliseconds and _time the milliseconds spent
    /// so far; _source and _destination are the ends of the current path.
    /// </summary>
    private Vector3 _source = Vector3.zero;
    private Vector3 _destination = Vector3.zero;
    /// <summary>
    /// Units per second: distance / _moveSpeed gives seconds before conversion.
    /// </summary>
    private float _moveSpeed = 200f;
    private bool _isMoving = false;
    private bool _isFallback = false;
    private bool _isForwardRight = true;
    private float _movePercentage = 0f;
    private float _currPercentage = 0f;
    private int _timeElapsed = 0;
    private int _time = 0;

    public void MoveTo(Vector3 destination)
    {
        Vector3 position = transform.localPosition;
        Vector3 dest = destination;
        float distance = Vector2.Distance(new Vector2(position.x, position.y), new Vector2(dest.x, dest.y));
        // A target within 0.01 in XY is ignored and leaves any current move running.
        if (distance < 0.01)
        {
            return;
        }

        _source = position;
        _destination = dest;
        _isFallback = false;
        _isMoving = true;
        _time = 0;
        // Example: 100 units at speed 200 gives 0.5 s, converted by GetTimeInMillsecond.
        _timeElapsed = BattleUtility.GetTimeInMillsecond(distance / _moveSpeed);
        DetermineDirection(_source, _destination);
    }

    public void MoveTo(Vector3 destination, int elapsedTime)
    {
        Vector3 position = transform.localPosition;
        Vector3 dest = destination;
        float distance = Vector2.Distance(new Vector2(position.x, position.y), new Vector2(dest.x, dest.y));
        if (distance < 0.01)
        {
            return;
        }

        _source = position;
        _destination = dest;
        _isFallback = false;
        _isMoving = true;
        _time = 0;
        // Duration is given directly, independent of _moveSpeed.
        _timeElapsed = elapsedTime;
        DetermineDirection(_source, _destination);
    }

    public void FallbackTo(Vector3 destination)
    {
        // Stopping first snaps onto the old destination, so the fallback starts from there.
        if (IsMoving)
        {
            StopMove();
        }

        Vector3 position = transform.localPosition;
        Vector3 dest = destination;
        float distance = Vector2.Distance(new Vector2(position.x, position.y), new Vector2(dest.x, dest.y));
        if (distance < 0.01)
        {
            return;
        }

        _source = position;
        _destination = dest;
        _isFallback = true;
        _isMoving = true;
        _time = 0;
        _timeElapsed = BattleUtility.GetTimeInMillsecond(distance / _moveSpeed);
        DetermineDirection(_source, _destination);
        // Turn toward the destination, then flip, so the ragdoll faces away from where it slides;
        // with equal x it simply reverses its current facing.
        SetForwardRight(!IsForwardRight);
    }

    public void FallbackTo(Vector3 destination, int elapsedTime)
    {
        if (IsMoving)
        {
            StopMove();
        }

        Vector3 position = transform.localPosition;
        Vector3 dest = destination;
        float distance = Vector2.Distance(new Vector2(position.x, position.y), new Vector2(dest.x, dest.y));
        if (distance < 0.01)
        {
            return;
        }

        _source = position;
        _destination = dest;
        _isFallback = true;
        _isMoving = true;
        _time = 0;
        _timeElapsed = elapsedTime;
        DetermineDirection(_source, _destination);
        SetForwardRight(!IsForwardRight);
    }

    public Vector3 Source
    {
        get
        {
            return _source;
        }
    }

    public Vector3 Destination
    {
        get
        {
            return _destination;
        }
    }

    public bool IsMoving
    {
        get {
            return _isMoving;
        }
    }

    public bool IsFallback
    {
        get
        {
            return _isFallback;
        }
    }

    public float MoveSpeed
    {
        get {
            return _moveSpeed;
        }
        set {
            _moveSpeed = value;
        }
    }

    public bool IsForwardRight
    {
        get
        {
            return _isForwardRight;
        }
    }

    public void StopMove()
    {
        if (_isMoving)
        {
            // Only logs a mismatch; the snap below happens regardless.
            if (_destination.x != Position.x) {
                BattleLog.Log(string.Format("[RagdollMoveFromToCommand] Stop Different Position: position={0}, destination={1}", Position, _destination));
            }
            Vector3 pos = Position;
            pos.x = _destination.x;
            pos.y = _destination.y;
            // z is kept; _isFallback stays as it was until the next MoveTo or FallbackTo sets it.
            Position = pos;  

            _source = Vector3.zero;
            _destination = Vector3.zero;
            _movePercentage = 0f;
            _currPercentage = 0f;
            _isMoving = false;
        }
    }

    public Vector3 Interpolate(Vector3 source, Vector3 destination, float t)
    {
        Vector3 newPos = Vector3.zero;
        // Linear blend per axis, e.g. t 0.25 from x 0 to 100 gives 25; z is zeroed and callers put
        // their own z back.
        newPos.x = source.x * (1f - t) + destination.x * t;
        newPos.y = source.y * (1f - t) + destination.y * t;
        newPos.z = 0f;
        return newPos;
    }

    private void UpdateMove()
    {
        if (!IsMoving)
        {
            return;
        }

        Vector3 source = Source;
        Vector3 pos = Position;
        Vector3 dest = Destination;

        if (pos.x == dest.x && pos.y == dest.y)
        {
            StopMove();
            return;
        }

        // Frame time is added in milliseconds and clamped to the duration, so t cannot pass 1.
        _time += BattleUtility.GetTimeInMillsecond(Time.deltaTime);
        if (_time > _timeElapsed)
        {
            _time = _timeElapsed;
        }

        Vector2 orientation = Vector2.zero;
        orientation.x = dest.x - source.x;
        orientation.y = dest.y - source.y;
        // A zero duration jumps straight to the destination in one frame.
        float t = _timeElapsed > 0 ? (float) _time / (float) _timeElapsed : 1f;
        if (t < 0f)
        {
            t = 0f;
        }
        if (t > 1)
        {
            t = 1f;
        }
        if (t > 1f)
        {
            t = 1f;
        }

        Vector3 newPos = Interpolate(source, dest, t);
        newPos.z = pos.z;
        Position = newPos;
        // Reaching t 1 snaps and ends the move.
        if (t == 1)
        {
            StopMove();
        }
	}

    private void UpdateFallback()
    {
        if (!IsMoving)
        {
            return;
        }

        Vector3 source = Source;
        Vector3 pos = Position;
        Vector3 dest = Destination;

        if (pos.x == dest.x && pos.y == dest.y)
        {
            StopMove();
            return;
        }

        Vector2 orientation = Vector2.zero;
        orientation.x = dest.x - source.x;
        orientation.y = dest.y - source.y;

        _time += BattleUtility.GetTimeInMillsecond(Time.deltaTime);
        if (_time > _timeElapsed)
        {
            _time = _timeElapsed;
        }

        float t = _timeElapsed > 0 ? (float) _time / (float) _timeElapsed : 1f;
        if (t < 0f)
        {
            t = 0f;
        }
        if (t > 1f)
        {
            t = 1f;
        }
        // Ease-out: movement starts fast and slows; t 0.5 becomes 0.75.
        t = t * (2 - t);
        if (t > 1f)
        {
            t = 1f;
        }

        Vector3 newPos = Interpolate(source, dest, t);
        newPos.z = pos.z;
        Position = newPos;
        if (t == 1)
        {
            StopMove();
        }
    }

    #endregion
    #region Update

    private void Update()
    {
        // _isFallback picks the easing curve; both paths return at once when not moving.
        if (_isFallback)
        {
            UpdateFallback();
        }
        else
        {
            UpdateMove();
        }
    }


    #endregion
}
