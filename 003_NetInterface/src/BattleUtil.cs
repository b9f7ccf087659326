/*
 * Static position helpers for battle movement. Fallback destinations push a defender along the x
 * axis away from the attacker, or along a given direction. The attack position moves the
 * attacker's target point along x until it is within the skill's scope, read from the skill model
 * table.
 */
using core.fightReport;

using UnityEngine;

public class BattleUtil 
{
    public BattleUtil()
    {
        
    }

    public static Vector2 GetScenePos(SceneType sceneType, ScenePosDefines posTag)
    {
        return Vector2.zero;
    }

    /// <summary>
    /// Moves the defender by fallbackDistance along x, away from the attacker. For example,
    /// attacker x=0, defender x=2 and distance 3 give defender x=5, with y and z unchanged.
    /// </summary>
    public static Vector3 GetFallbackDestination(Vector3 attackerPos, bool attackerForwardRight, Vector3 defencerPos, bool defencerForwardRight, float fallbackDistance)
    {
        Vector3 retPos = defencerPos;
        float distance = Vector3.Distance(attackerPos, defencerPos);
        const float distacnceCompareFlag =  0.001f;
        // Vector3.Distance measures all three axes, so the attacker's facing decides the push only
        // when the two positions almost coincide.
        if(distance < distacnceCompareFlag)
        {
            if(attackerForwardRight)
            {
                retPos += (Vector3.right * fallbackDistance);
            }
            else
            {
                retPos += (Vector3.left * fallbackDistance);
            }
        }
        else if(attackerPos.x < defencerPos.x )
        {
            retPos += (Vector3.right * fallbackDistance);            
        }
        else
        {
            retPos += (Vector3.left * fallbackDistance);
        }
        return retPos;
    }

    /// <summary>
    /// The direction is not normalised here, so its length scales the push. Direction (2,0,0) with
    /// distance 3 moves the defender 6 units.
    /// </summary>
    public static Vector3 GetFallbackDestination(Vector3 defencerPos, Vector3 fallbackDirection, float fallbackDistance)
    {
        Vector3 retPos = defencerPos + fallbackDirection * fallbackDistance;
        return retPos;
    }

    /// <summary>
    /// Only x changes; y and z come from the defender. With scope 3 and defender x=0, attacker x=10
    /// gives x=3, and attacker x=2 is already in range, so it gives x=2. Equal x returns the
    /// defender's position.
    /// </summary>
    public static Vector3 GetPositionCanAttack(Vector3 attackerPos,Vector3 defencerPos, int skillId)
    {
        Vector3 retPos = defencerPos;
        item_skill_model skillModel = TableManager.GetSkillModel(skillId);
        if(attackerPos.x > defencerPos.x)
        {
            if(attackerPos.x - defencerPos.x > skillModel.skill_scope)
            {
                retPos.x += skillModel.skill_scope;
            }
            else
            {            
                retPos.x = attackerPos.x;
            }
        }
        else if(attackerPos.x < defencerPos.x)
        {
            if(defencerPos.x - attackerPos.x > skillModel.skill_scope)
            {
                retPos.x -= skillModel.skill_scope;
            }
            else
            {
                retPos.x = attackerPos.x;
            }
            
        }
        return retPos;
    }
}
