/*
 * Wraps one battle character's scene object: Load adds a RagdollAnimController, and the wrapper
 * calls forward movement, facing, animation and part-swap requests to it, returning a neutral
 * default or doing nothing while no game object or controller exists. The constructor creates an
 * effect manager and a buff manager; the buff manager plays its visuals back through
 * PlayRoleEffect and stops them through StopRoleEffect. PlayRoleEffect turns an effect table entry
 * into an EffectEmit placed at the ragdoll or at its targets' centre. Update drives the base
 * object, fade-out and effect manager each frame, and Unload tears down shadow, buffs and effects
 * before the base unload.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Ragdoll : SceneObject
{
    /// <summary>
    /// Drawing layer index; AdjustDepth turns it into sprite depth and z, at 100 units per step
    /// above a base of 18000.
    /// </summary>
    protected int _depth;

    public Ragdoll()
    {
        _hasShadow = true;
        // Both managers keep a back-reference to this ragdoll; the buff manager calls
        // PlayRoleEffect and StopRoleEffect on it, and both rely on _effectMgr.
        _effectMgr = new RagdollEffectManager(this);
        _buffMgr = new RagdollBuffManager(this);
    }

    /// <summary>
    /// Reaches the controller only through this setter while a controller exists; Load does not
    /// copy it, so the controller keeps its own speed until MoveSpeed is set after Load.
    /// </summary>
    private float _moveSpeed = 5f;   
    public float MoveSpeed
    {
        get
        {
            return _moveSpeed;
        }
        set
        {
            _moveSpeed = value;
            if (_gameObject == null)
            {
                return;
            }

            RagdollAnimController ragDollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
            if (ragDollAnimCtrl == null)
            {
                return;
            }

            ragDollAnimCtrl.MoveSpeed = value;
        }
    }

    public int Depth {
        get {
            return _depth;
        }
        set {
            _depth = value;
            // Re-applies sprite depth, z and collider z at once, so a new depth shows up only
            // while the object is loaded.
            AdjustDepth ();
        }
    }

    /// <summary>
    /// Must be set before PlayRoleEffect, which reads the Parent's Radius and Height.
    /// </summary>
    public Character Parent
    {
        get;
        set;
    }

    public override bool Load (string prefabName)
    {
        bool ret = base.Load (prefabName);
        // The controller is added only when the base load produced a game object; the wrappers
        // find it with GetComponent or GetComponentInChildren, and Unity's GetComponentInChildren
        // also checks the object itself.
        if(_gameObject != null)
        {
            _gameObject.AddComponent<RagdollAnimController> ();
        }
        return ret;
    }

    public override void Unload ()
    {
        if (_shadowObj != null)
        {
            UnityEngine.Object.Destroy (_shadowObj);
            _shadowObj = null;
        }

        
        // Buffs go first so each buff's effect is stopped through StopRoleEffect before
        // StopAllEffects runs.
        if (_buffMgr != null)
        {
            _buffMgr.RemoveAllBuffs();
        }


        if (_effectMgr != null)
        {
            _effectMgr.StopAllEffects ();
        }

        base.Unload ();

    }

    public bool IsMoving
    {
        get
        {
            if (_gameObject == null)
            {
                return false;
            }

            RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController> ();
            if (ragdollAnimCtrl == null)
            {
                return false;
            }

            return ragdollAnimCtrl.IsMoving;
        }
    }    

    public bool IsFallback
    {
        get
        {
            if (_gameObject == null)
            {
                return false;
            }

            RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController> ();
            if (ragdollAnimCtrl == null)
            {
                return false;
            }

            return ragdollAnimCtrl.IsFallback;
        }
    }

    /// <summary>
    /// With no controller the ragdoll reports facing right and ignores a new facing.
    /// </summary>
    public override bool IsForwardRight
    {
        get
        {
            if (_gameObject == null)
            {
                return true;
            }

            RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController> ();
            if (ragdollAnimCtrl == null)
            {
                return true;
            }

            return ragdollAnimCtrl.IsForwardRight;
        }

        set
        {
            if (_gameObject == null)
            {
                return;
            }
            RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
            if (ragdollAnimCtrl == null)
            {
                return;
            }
            ragdollAnimCtrl.SetForwardRight(value);
        }
    }

    /// <summary>
    /// Last animation name that started successfully through a PlayAnim overload; StopAnim does not
    /// reset it, unlike the controller's own CurrentAnim.
    /// </summary>
    private string _currAnim = null;
    public string CurrentAnim
    {
        get {
            return _currAnim;
        }
    }

    public bool HasAnim(string animName)
    {
        // Reports false while hidden, even if the clip exists.
        if (!GetVisible ())
        {
            return false;
        }

        if(_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return false;
        }

        return ragdollAnimCtrl.HasAnim(animName);
    }

    /// <summary>
    /// Returns the clip length converted by BattleUtility.GetTimeInMillsecond, or 0 when the
    /// object, controller or clip is missing.
    /// </summary>
    public int GetAnimTime(string animName)
    {
        if (_gameObject == null)
        {
            return 0;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponentInChildren<RagdollAnimController>();
        if (ragdollAnimCtrl == null)
        {
            return 0;
        }
        return ragdollAnimCtrl.GetAnimTime (animName);
    }

    public bool IsPlaying()
    {
        if(_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return false;
        }

        return ragdollAnimCtrl.IsAnimPlaying();
    }

    public bool IsAnimPlaying(string animName)
    {
        if (_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if (ragdollAnimCtrl == null)
        {
            return false;
        }

        return ragdollAnimCtrl.IsAnimPlaying(animName);
        
    }

    /// <summary>
    /// While unloaded nothing happens, not even storing the flag; otherwise visibility is expressed
    /// as Alpha 1 or 0.
    /// </summary>
    public override void SetVisible(bool visible)
    {
        if (_gameObject == null) {
            return;
        }

        _visible = visible;
        if (_visible) {
            Alpha = 1;
        } else {
            Alpha = 0;
        }
    }

    /// <summary>
    /// Plays at normal speed, looping or once; _currAnim changes only when the controller accepts
    /// the clip.
    /// </summary>
    public bool PlayAnim(string animName, bool loop)
    {
        if (_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponentInChildren<RagdollAnimController>();
        if (ragdollAnimCtrl == null)
        {
            return false;
        }
        bool ret = ragdollAnimCtrl.PlayAnim(animName, loop);
        if (ret) {
            _currAnim = animName;
        }
        return ret;
    }

    public override void AdjustDepth()
    {
        if (_gameObject == null) {
            return;
        }

        foreach (var item in _spriteList) {
            // Example: _depth 3 and originDepth 50 give 18000 + 300 + 0.5 = 18300.5, so a sprite's
            // own order only separates sprites inside the same ragdoll's 100-unit step.
            item.sprite.depth = 18000 + _depth * 100 + item.originDepth * 0.01f;
        }

        Vector3 pos = _gameObject.transform.localPosition;
        // The object's z matches the layer base without the per-sprite fraction.
        pos.z = 18000 + _depth * 100;
        _gameObject.transform.localPosition = pos;

        // Box colliders take the customZ of the exLayer for _currentScene; with no such layer they
        // are left alone.
        ex2DRenderer renderer = Camera.mainCamera.GetComponent<ex2DRenderer> ();
        exLayer layer = renderer.GetLayer (_currentScene);
        if (layer != null) {
            BoxCollider[] boxColliders = _gameObject.GetComponentsInChildren<BoxCollider> ();
            foreach (var boxCollider in boxColliders) {
                boxCollider.center = new Vector3(boxCollider.center.x, boxCollider.center.y, layer.customZ);
            }
        }
    }

    /// <summary>
    /// One-shot at normal speed, via the controller's PlayAnim(name), which passes loop false.
    /// </summary>
    public bool PlayAnim(string animName)
    {
        if (_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponentInChildren<RagdollAnimController>();
        if (ragdollAnimCtrl == null)
        {
            return false;
        }
        bool ret = ragdollAnimCtrl.PlayAnim(animName);
        if (ret) {
            _currAnim = animName;
        }
        return ret;
    }

    /// <summary>
    /// Plays once, scaled so the clip lasts elapsedTimne; there is no visibility check here, unlike
    /// the three-argument overload.
    /// </summary>
    public bool PlayAnim(string animName, int elapsedTimne)
    {
        if (_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if (ragdollAnimCtrl == null)
        {
            return false;
        }

        bool ret = ragdollAnimCtrl.PlayAnim(animName, elapsedTimne);
        if (ret) {
            _currAnim = animName;
        }
        return ret;
    }

    public bool PlayAnim(string animName, int elapsedTime, bool loop)
    {
        // Requires visibility; the controller takes loop before elapsedTime.
        if (!GetVisible ()) {
            return false;
        }

        if (_gameObject == null)
        {
            return false;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return false;
        }

        bool ret = ragdollAnimCtrl.PlayAnim(animName, loop, elapsedTime);
        if (ret) {
            _currAnim = animName;
        }
        return ret;
    }

    public void StopAnim()
    {
        // Skipped while hidden; the controller stops only the clip it recorded as current.
        if (!GetVisible ()) {
            return;
        }

        if (_gameObject == null)
        {
            return;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return;
        }
        ragdollAnimCtrl.StopAnim();
    }

    public void MoveTo(Vector3 destination)
    {
    }

    /// <summary>
    /// The controller moves over exactly elapsedTime, ignoring MoveSpeed, and ignores a target
    /// within 0.01 of the current XY position.
    /// </summary>
    public void MoveTo(Vector3 destination, int elapsedTime)
    {
        if (_gameObject == null)
        {
            return;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return;
        }

        ragdollAnimCtrl.MoveTo(destination, elapsedTime);
    }

    public void StopMove()
    {
        if (_gameObject == null)
        {
            return;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponentInChildren<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return;
        }
        ragdollAnimCtrl.StopMove();
    }

    /// <summary>
    /// The controller stops any running move first, then slides to destination on an easing curve
    /// while facing away from it.
    /// </summary>
    public void FallbackTo(Vector3 destination, int elaspedTime)
    {
        if (_gameObject == null)
        {
            return;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return;
        }
        ragdollAnimCtrl.FallbackTo(destination, elaspedTime);
    }

    public void CastSkill(int skillId, Ragdoll caster)
    {

    }

    /// <summary>
    /// Averages only x and y; z stays 0. Example: targets at (0,0) and (10,4) give (5,2,0). An
    /// empty list returns Vector3.zero.
    /// </summary>
    public Vector3 CalculateEffectHitPosition(List<Ragdoll> targets)
    {
        Vector3 centerPos = Vector3.zero;
        Vector3 targetPos = Vector3.zero;

        foreach (var target in targets)
        {
            targetPos = target.Position;
            centerPos.x += targetPos.x;
            centerPos.y += targetPos.y;
        }

        if (targets.Count > 0)
        {
            centerPos.x /= targets.Count;
            centerPos.y /= targets.Count;
        }
        return centerPos;
    }

    /// <summary>
    /// The buff manager plays the effect whose id equals skillId, and re-adding a live buff only
    /// extends its end time.
    /// </summary>
    public void AddBuff(int skillId, float buffTime)
    {
        if (_buffMgr != null)
        {
            _buffMgr.AddBuff(skillId, buffTime);
        }
    }

    public void AddBuff(int skillId)
    {
        AddBuff(skillId, 0);
    }

    public void RemoveBuff(int skillId)
    {
        if (_buffMgr != null)
        {
            _buffMgr.RemoveBuff(skillId);
        }
    }

    public void RemoveAllBuffs()
    {
        if (_buffMgr != null)
        {
            _buffMgr.RemoveAllBuffs();
        }
    }

    /// <summary>
    /// 播放角色特效
    /// </summary>
    /// <param name="effectId"></param>
    /// <param name="targets"></param>
    public Effect PlayRoleEffect(int effectId, List<Ragdoll> targets)
    {
        // The effect's default duration comes from the table's time field, converted by
        // BattleUtility.GetTimeInMillsecond.
        item_effect_model item = TableManager.GetEffectModel(effectId);
        if(item == null)
        {
            Debug.LogError(string.Format("Effect Model {0} Does not Exists !", effectId));
            return null;
        }
        return PlayRoleEffect(effectId, BattleUtility.GetTimeInMillsecond(item.time), targets);
    }

    public Effect PlayRoleEffect(int effectId, int elapsedTime, List<Ragdoll> targets)
    {
        if (_effectMgr != null)
        {
            item_effect_model item = TableManager.GetEffectModel(effectId);
            if (item == null)
            {
                return null;
            }

            EffectType effectType = (EffectType)item.type;
            // None from the table means nothing is played and null is returned without logging.
            if (effectType == EffectType.None)
            {
                return null;
            }

            // Caster size comes from Parent, so Parent must be set for any playable type.
            EffectEmit effectEmit = new EffectEmit();
            effectEmit.CasterRadius = Parent.Radius;
            effectEmit.CasterHeight = Parent.Height;

            switch (effectType)
            {
                case EffectType.Summon:
                    // Summon and Follow build the same static emit: on the caster with no targets,
                    // otherwise fixed at the targets' centre with IsUseTargetPos set.
                    if (targets == null || targets.Count == 0)
                    {
                        effectEmit.StartPos = Position;
                        effectEmit.EndPos = Position;
                        effectEmit.IsForwardRight = IsForwardRight;
                        effectEmit.OrbitType = OrbitType.Static;
                        effectEmit.Speed = 0;
                        effectEmit.IsUseTargetPos = false;
                    }
                    else
                    {
                        effectEmit.StartPos = CalculateEffectHitPosition(targets);
                        effectEmit.EndPos = effectEmit.StartPos;
                        effectEmit.IsForwardRight = IsForwardRight;
                        effectEmit.OrbitType = OrbitType.Static;
                        effectEmit.Speed = 0;
                        effectEmit.IsUseTargetPos = true;
                    }
                    return _effectMgr.PlayEffect(effectId, effectEmit, elapsedTime);
                case EffectType.MISSILE :
                    // A missile needs a target to fly to; without one it logs and returns null.
                    if (targets == null || targets.Count == 0)
                    {
                        Debug.LogError("Error Missile Effect");
                        return null;
                    }
                    effectEmit.StartPos = Position;
                    effectEmit.EndPos = CalculateEffectHitPosition(targets);
                    effectEmit.IsForwardRight = IsForwardRight;
                    // Travels in a straight line at speed 100 from the caster to the targets'
                    // centre.
                    effectEmit.OrbitType = OrbitType.Line;
                    effectEmit.Speed = 100f;
                    return _effectMgr.PlayEffect(effectId, effectEmit, elapsedTime);
                // BUFF ignores targets and sits on the caster; it is the only case that passes
                // false as PlayEffect's extra argument.
                case EffectType.BUFF:
                    effectEmit.StartPos = Position;
                    effectEmit.EndPos = Position;
                    effectEmit.IsForwardRight = IsForwardRight;
                    effectEmit.OrbitType = OrbitType.Static;
                    effectEmit.Speed = 0;
                    effectEmit.IsUseTargetPos = false;
                    return _effectMgr.PlayEffect(effectId, effectEmit, elapsedTime, false);
                case EffectType.Follow:
                    if(targets == null || targets.Count == 0)
                    {
                        effectEmit.StartPos = Position;
                        effectEmit.EndPos = Position;
                        effectEmit.IsForwardRight = IsForwardRight;
                        effectEmit.OrbitType = OrbitType.Static;
                        effectEmit.Speed = 0;
                        effectEmit.IsUseTargetPos = false;
                    }
                    else
                    {
                        effectEmit.StartPos = CalculateEffectHitPosition(targets);
                        effectEmit.EndPos = effectEmit.StartPos;
                        effectEmit.IsForwardRight = IsForwardRight;
                        effectEmit.OrbitType = OrbitType.Static;
                        effectEmit.Speed = 0;
                        effectEmit.IsUseTargetPos = true;
                    }
                    return _effectMgr.PlayEffect(effectId, effectEmit, elapsedTime);
                // Unknown types log and fall through to the null return.
                default:
                    Debug.LogError("Unknown Effect Type");
                    break;
            }


        }
        return null;
    }

    public void StopRoleEffect(Effect effect)
    {
        if (_effectMgr != null)
        {
            _effectMgr.StopEffect (effect);
        }
    }

    public void Attack(int skillId)
    {
        // Any walk is cut short first; the controller's StopMove snaps the ragdoll onto its move
        // destination before the attack clip starts.
        StopMove();
        PlayAnim("Attack_Slash_01");
    }

    public void Attack(int skillId, int elapsedTime)
    {
        StopMove();
        // Clip speed is scaled so Attack_Slash_01 lasts elapsedTime.
        PlayAnim("Attack_Slash_01", elapsedTime);
    }

    public Vector3 GetFallbackDestination(Ragdoll attacker, int fallbackDistance)
    {
        // Delegates the calculation to BattleUtil with both sides' positions and facings and
        // fallbackDistance.
        return BattleUtil.GetFallbackDestination(attacker.Position, attacker.IsForwardRight, this.Position, IsForwardRight, fallbackDistance);
    }

    /// <summary>
    /// The controller derives the duration from distance and its own MoveSpeed.
    /// </summary>
    public void FallbackTo(Vector3 destination)
    {
        if (_gameObject == null)
        {
            return;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return;
        }
        ragdollAnimCtrl.FallbackTo(destination);
    }

    /// <summary>
    /// partName names a child transform and textureName an exTextureInfo resource; the controller
    /// logs and leaves the sprite as is when either is missing.
    /// </summary>
    public void ChangePart(string partName, string textureName)
    {
        if (_gameObject == null)
        {
            return;
        }

        RagdollAnimController ragdollAnimCtrl = _gameObject.GetComponent<RagdollAnimController>();
        if(ragdollAnimCtrl == null)
        {
            return;
        }
        ragdollAnimCtrl.ChangePart(partName, textureName);
    }

    public Vector3 GetPositionCanAttack(Ragdoll attacker, int skillId)
    {
        // Delegates to BattleUtil with the attacker's and this ragdoll's positions and the skill
        // id.
        return BattleUtil.GetPositionCanAttack(attacker.Position, Position, skillId);
    }

    /// <summary>
    /// Die_01 plays once, stretched to elapsedTime; the untimed overload plays it at normal speed.
    /// </summary>
    public void Die(int elapsedTime)
    {
        PlayAnim("Die_01", elapsedTime);
    }

    public void Die()
    {
        PlayAnim("Die_01");
    }

    public override void Update()
    {
        // Base update runs first, then the fade-out step, then the effect manager advances its
        // effects.
        base.Update();

        UpdateFadeOut();

        if (_effectMgr != null)
        {
            _effectMgr.Update();
        }
    }


    /// <summary>
    /// Set once in the constructor; buff effects are also played and stopped through this manager.
    /// </summary>
    private RagdollEffectManager _effectMgr = null;
    private RagdollBuffManager _buffMgr = null;
}
