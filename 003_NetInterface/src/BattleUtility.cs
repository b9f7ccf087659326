/*
 * Static battle helpers in three groups. Table lookups through TableManager resolve heroes, NPCs,
 * soldiers, skills and effects, and most log an error and return null or 0 when a link is missing.
 * Accessors read characters and ragdolls from the BattleFormal singleton. Timing math turns table
 * seconds into milliseconds, scaled by Time.timeScale, and works attack start and end times back
 * from a time position. The remaining helpers mirror fly-effect offsets by side and measure effect
 * travel distances. Timing calls chain as GetSkillPhaseTime to GetEffectModelTime to
 * GetTimeInMillsecond.
 */
using System;
using System.Collections.Generic;
using core.fightReport;
using UnityEngine;
public class BattleUtility  {
    public BattleUtility()
    {
        
    }


    /// <summary>
    /// Odd positions belong to the attacker side, so 1 and 3 are attackers and 2 is a defender. In
    /// C#, -1 % 2 is -1, so negative odd values give false.
    /// </summary>
    public static bool IsAttacker(int gpos)
    {
        return (gpos % 2 == 1);
    }
    /// <summary>
    /// 获取英雄的ModelID
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static int GetHeroModelID(int playerId, int npcId)
    {
        if(0==npcId && 0==playerId)
        {
            return 0;
        }
        //优先获取Npc头像
        if(0!=npcId)
        {
            item_npc itemNpc = TableManager.GetNpc(npcId);
            if(null==itemNpc)
            {
                Debug.LogError(String.Format("Npc {0} Does not Exists !", npcId));
                return 0;
            }
            if(itemNpc.HeroId != 0)
            {
                item_npchero npcHeroItem = TableManager.GetNpcHero(itemNpc.HeroId);
                if (null == npcHeroItem)
                {
                    Debug.LogError(String.Format("Npc Hero {0} Does not Exists !", itemNpc.HeroId));
                    return 0;
                }
                return npcHeroItem.Hero_Id;
            }
            return 0;
        }
        //Npc没有 则找玩家
        item_chooseavatar chooseAvatar = TableManager.GetChooseAvatarConfig(playerId);
        if(null==chooseAvatar)
        {
            Debug.LogError(String.Format("Player ID {0} Does not Exists !", playerId));
            return 0;
        }
        return chooseAvatar.Model_ID;
    }


    /// <summary>
    /// 获取Npc英雄
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static item_npchero GetNpcHeroByNpcID(int npcId)
    {
        // Unlike GetNpcHeroItem, this logs an error for a missing NPC or a HeroId of 0. A missing
        // hero row in the last lookup still returns null without a log.
        item_npc itemNpc = TableManager.GetNpc(npcId);
        if(null == itemNpc)
        {
            Debug.LogError(String.Format("Npc {0} Does not Exists !", npcId));
            return null;
        }
        if(itemNpc.HeroId == 0)
        {
            Debug.LogError(String.Format("Npc Hero ID is Null !"));
            return null;
        }
        return TableManager.GetNpcHero(itemNpc.HeroId);
    }

    public static Character GetAtkHeroCharacter()
    {
        // Both hero accessors read the BattleFormal singleton on every call and keep no reference.
        return Singleton<BattleFormal>.Instance.GetAttHero();
    }

    public static Character GetDefHeroCharacter()
    {
        return Singleton<BattleFormal>.Instance.GetDefHero();
    }

    public static Character GetHeroCharacter(bool isAttacker)
    {
        if (isAttacker)
            return GetAtkHeroCharacter();
        return GetDefHeroCharacter();
    }

    /// <summary>
    /// Returns the Role of the side's hero character, or null when that hero is absent.
    /// </summary>
    public static Ragdoll GetHeroRagdoll(bool isAttacker)
    {
        if (isAttacker)
            return GetAtkHeroRagdoll();
        return GetDefHeroRagdoll();
    }

    public static Ragdoll GetAtkHeroRagdoll()
    {
        Character ch = GetAtkHeroCharacter();
        if(null==ch)
        {
            return null;
        }
        return ch.Role;
    }

    public static Ragdoll GetDefHeroRagdoll()
    {
        Character ch = GetDefHeroCharacter();
        if (null == ch)
        {
            return null;
        }
        return ch.Role;
    }

    public static Ragdoll GetSoliderRagdoll(int gpos)
    {
        // gpos is passed straight to BattleFormal.GetSolider. A position with no soldier gives a
        // null ragdoll, not an error.
        Character ch = Singleton<BattleFormal>.Instance.GetSolider(gpos);
        if(null==ch)
        {
            return null;
        }
        return ch.Role;
    }

    /// <summary>
    /// Resolves soldier id to soldier row, then the row's Prefab to a soldier model. An id of 0 and
    /// a missing soldier row are logged. A missing model row returns null silently.
    /// </summary>
    public static item_soldier_model GetSoliderModeBySoliderID(int soliderID)
    {
        if(0==soliderID)
        {
            Debug.LogError("Solider ID is Null");
            return null;
        }
        item_soldier itemSolider = TableManager.GetSoldierConfig(soliderID);
        if(null==itemSolider)
        {
            Debug.LogError(String.Format("Solider {0} Does Not Exists !", soliderID));
            return null;
        }
        item_soldier_model itemSmodel = TableManager.GetSoldierModelConfig(itemSolider.Prefab);
        return itemSmodel;
    }

    /// <summary>
    /// Resolves a skill id to a skill row, then its Skill_Eff to a skill model. Each missing link
    /// logs its own error and returns null.
    /// </summary>
    public static item_skill_model GetHeroSkillModel(int skillId)
    {
        if(skillId == 0)
        {
            Debug.LogError("Skill ID is Null");
            return null;
        }
        item_skill itemSkill = TableManager.GetSkill(skillId);
        if (null==itemSkill)
        {
            Debug.LogError(String.Format("Skill {0} is Invalid", skillId));
            return null;
        }
        if(0 == itemSkill.Skill_Eff)
        {
            Debug.LogError("Skill Model ID is Null");
            return null;
        }
        item_skill_model itemSkillModel = TableManager.GetSkillModel(itemSkill.Skill_Eff);
        if (null == itemSkillModel)
        {
            Debug.LogError(String.Format("Skill Model {0} is Invalid", itemSkill.Skill_Eff));
            return null;
        }
        return itemSkillModel;
    }

    /// <summary>
    /// Takes a skill model id directly and skips the skill table, unlike GetHeroSkillModel.
    /// </summary>
    public static item_skill_model GetSkillModel(int skillModelId)
    {
        if(skillModelId == 0)
        {
            Debug.LogError("Solider Physical Skill Model ID is Null !");
            return null;
        }
        item_skill_model itemSkillModel = TableManager.GetSkillModel(skillModelId);
        if (null == itemSkillModel)
        {
            Debug.LogError(String.Format("Solider Physical Skill Model {0} is NULL!", skillModelId));
            return null;
        }
        return itemSkillModel;
    }

    public static item_effect_model GetEffectModel(int effectModelId)
    {
        if(effectModelId == 0)
        {
            Debug.LogError("Effect Model ID is Null !");
            return null;
        }
        item_effect_model itemEffectModel = TableManager.GetEffectModel(effectModelId);
        if(null==itemEffectModel)
        {
            Debug.LogError(String.Format("Effect Model {0} is Null !", effectModelId));
            return null;
        }
        return itemEffectModel;
    }

    public static item_skill GetSkill(int skillId)
    {
        if(skillId == 0)
        {
            Debug.LogError("Skill Id is NULL !");
            return null;
        }
        item_skill itemSkill = TableManager.GetSkill(skillId);
        if(null==itemSkill)
        {
            Debug.LogError(String.Format("Skill {0} is Invalid !", skillId));
            return null;
        }
        return itemSkill;
    }

    /// <summary>
    /// Walks the same chain as GetHeroSkillModel but logs nothing. It returns true only when the
    /// skill row and its skill model both resolve.
    /// </summary>
    public static bool ValidateSkill(int skillId)
    {
        if(skillId == 0)
        {
            return false;
        }
        item_skill itemSkill = TableManager.GetSkill(skillId);
        if (null == itemSkill)
        {
            return false;
        }
        if (0 == itemSkill.Skill_Eff)
        {
            return false;
        }
        item_skill_model itemSkillModel = TableManager.GetSkillModel(itemSkill.Skill_Eff);
        if (null == itemSkillModel)
        {
            return false;
        }
        return true;
    }

    public static bool ValidateSkillModel(int skillModelId)
    {
        if (skillModelId == 0)
        {
            return false;
        }
        // Goes through GetSkillModel, which logs when the model row is missing. A non-zero id that
        // fails validation therefore still writes an error.
        item_skill_model itemSkillModel = GetSkillModel(skillModelId);
        if(null==itemSkillModel)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// An instance method, unlike its neighbours, so it needs a BattleUtility object. Any non-zero
    /// multitarget value counts as multi-target, and an invalid model gives false.
    /// </summary>
    public bool IsMultitargetSkill(int skillModelId)
    {
        if(!ValidateSkillModel(skillModelId))
        {
            return false;
        }
        item_skill_model itemSkillModel = GetSkillModel(skillModelId);
        return (0!=itemSkillModel.multitarget);
    }

    /// <summary>
    /// Staggers items by 100 per index: 0, 100, 200 for indices 0, 1, 2.
    /// </summary>
    public static int GetFloatingTextInterval(int i)
    {
        return i * 100;
    }

    /// <summary>
    /// Chooses the effect model id stored on the skill model for the phase and returns that
    /// effect's time in milliseconds. A phase id of 0, an invalid model, or a phase outside the
    /// three cases returns 0.
    /// </summary>
    public static int GetSkillPhaseTime(int skillModelId, SkillPhaseType phaseType)
    {
        if(!ValidateSkillModel(skillModelId))
        {
            return 0;
        }
        int EffectModelId = 0;
        item_skill_model itemSkillModel = GetSkillModel(skillModelId);
        switch(phaseType)
        {
            case SkillPhaseType.Start:
                if(0==itemSkillModel.attack_phase)
                {
                    return 0;
                }
                EffectModelId = itemSkillModel.attack_phase;
                break;
            case SkillPhaseType.Fly:
                    if(0==itemSkillModel.fly_phase)
                    {
                        return 0;
                    }
                    EffectModelId = itemSkillModel.fly_phase;
                    break;
            case SkillPhaseType.Hit:
                    if(0==itemSkillModel.dmg_phase)
                    {
                        return 0;
                    }
                    EffectModelId = itemSkillModel.dmg_phase;
                    break;
            // Leaves EffectModelId at 0, which GetEffectModelTime turns into 0.
            default:
                break;
        }
        return GetEffectModelTime(EffectModelId);
    }

    /// <summary>
    /// An id of 0 gets a fixed 240. Any other value is handed to GetSkillPhaseTime, which reads it
    /// as a skill model id.
    /// </summary>
    public static int GetAttackElapsedTime(int skillId)
    {
        if(skillId == 0)
        {
            return 240;
        }
        return GetSkillPhaseTime(skillId, SkillPhaseType.Start);
    }
    public static int GetFlyElapsedTime(int skillId)
    {
        if (skillId == 0)
        {
            return 0;
        }
         return GetSkillPhaseTime(skillId, SkillPhaseType.Fly);
    }
    public static int GetHitElapsedTime(int skillId)
    {
        if (skillId == 0)
        {
            return 0;
        }
         return GetSkillPhaseTime(skillId, SkillPhaseType.Hit);
    }

    /// <summary>
    /// Milliseconds to seconds, multiplied by the time scale. At timeScale 2, 500 becomes 1.0.
    /// </summary>
    public static float GetRealTime(int time)
    {
        return time * 0.001f * Time.timeScale;
    }

    public static int GetTimeInMillsecond(float realTime)
    {
        // The inverse of GetRealTime: at timeScale 2, 1.0 becomes 500. Math.Round with no mode
        // rounds halves to the even integer.
        return (int)Math.Round(realTime * 1000 / Time.timeScale);
    }

    /// <summary>
    /// A null ragdoll gives 0; otherwise the animation length comes from Ragdoll.GetAnimTime.
    /// </summary>
    public static int GetActionTime(Ragdoll ragdoll, string animName)
    {
        if(null==ragdoll)
        {
            return 0;
        }
        return ragdoll.GetAnimTime(animName);
    }

    /// <summary>
    /// Works back from time_pos, the moment of the hit. The id is read as a skill model id here,
    /// and ValidateSkill later reads the same id as a skill id. For example, time_pos 2000,
    /// attack_ratio 0.3 at timeScale 1, no attack phase, a valid skill and a fly effect of 0.2 s
    /// give 2000 - 200 - 300 = 1500.
    /// </summary>
    public static int GetHeroAttackStartTime(int time_pos, bool isAttacker, int skillId)
    {
        item_skill_model itemSkillModel = TableManager.GetSkillModel(skillId);
        if(null==itemSkillModel)
        {
            Debug.LogError(String.Format("Skill Model {0} Does not Exists !", skillId));
            // A missing model leaves the start time equal to time_pos.
            return time_pos; 
        }
        int hit_time = GetTimeInMillsecond(itemSkillModel.attack_ratio);
        // With an attack phase, only attack_ratio is subtracted and fly time is ignored.
        if(0!=itemSkillModel.attack_phase)
        {
            return time_pos - hit_time;
        }

        if(!ValidateSkill(skillId))
        {
            return time_pos - hit_time;
        }
        int attack_offset = 0;
        if(0!=itemSkillModel.fly_phase)
        {
            attack_offset += GetEffectModelTime(itemSkillModel.fly_phase);
        }
        return time_pos - attack_offset - hit_time;
    }

    //获取的一定是固定时间
    public static int GetEffectModelTime(int effectModelId)
    {
        // Both an id of 0 and a missing row give 0, so callers cannot tell "no effect" from
        // "zero-length effect".
        if(effectModelId == 0)
        {
            return 0;
        }
        item_effect_model itemEffect = TableManager.GetEffectModel(effectModelId);
        if(null==itemEffect)
        {
            return 0;
        }
        return GetTimeInMillsecond(itemEffect.time);
    }

    /// <summary>
    /// Works back from time_pos using the soldier's "Attack_Slash_01" animation length. With a
    /// valid model, the attack part is attack_ratio when an attack phase exists and the animation
    /// length otherwise, and fly time is added to it. Example: time_pos 3000, no attack phase,
    /// animation 600 and fly 250 give 2150.
    /// </summary>
    public static int GetSoliderAttackStartTime(int time_pos, int gpos, int skillModelId)
    {
        int action_time = GetActionTime(GetSoliderRagdoll(gpos), "Attack_Slash_01");
        if(!ValidateSkillModel(skillModelId))
        {
            // An invalid model subtracts only the animation length, and that length is 0 when no
            // ragdoll exists at gpos.
            return time_pos - action_time;
        }
        item_skill_model itemSkillModel = GetSkillModel(skillModelId);

        int attack_offset = 0;
        if(0!=itemSkillModel.attack_phase)
        {
            attack_offset += GetTimeInMillsecond(itemSkillModel.attack_ratio);     
        }
        else
        {
            attack_offset += action_time;
        }
        if(0 != itemSkillModel.fly_phase)
        {
            attack_offset += GetEffectModelTime(itemSkillModel.fly_phase);
        }
        return time_pos - attack_offset;
    }

    public static int GetAttackEndTime(int time_pos, int skillModelId)
    {
        // End is the time position plus the hit-phase effect time. An id of 0 adds nothing.
        return time_pos + GetHitElapsedTime(skillModelId);
    }

    public static int GetFlyStartTime(int time_pos, int skillModelId)
    {
        // Start is the time position minus the fly-phase effect time, so it equals time_pos for
        // skills with no fly phase.
        return time_pos - GetFlyElapsedTime(skillModelId);
    }

    /// <summary>
    /// A silent counterpart of GetNpcHeroByNpcID. It returns null for an id of 0, a missing NPC or
    /// a HeroId of 0, and logs nothing.
    /// </summary>
    public static item_npchero GetNpcHeroItem(int npcId)
    {
        if(npcId == 0)
        {
            return null;
        }
        item_npc item_npc = TableManager.GetNpc(npcId);
        if(null == item_npc || item_npc.HeroId == 0)
        {
            return null;
        }
        return TableManager.GetNpcHero(item_npc.HeroId);
    }

    /// <summary>
    /// 优先使用Npc头像 
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static string GetBattleHeroIcon(int playerId, int npcId)
    {
        // A non-zero npcId returns the NPC icon even when that icon is empty. The player icon is
        // used only when npcId is 0.
        if(0!=npcId)
        {
            return GetNpcHeroHeadIcon(npcId);
        }
        return GetPlayerHeroIcon(playerId);
    }

    /// <summary>
    /// 获取玩家英雄头像
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public static string GetPlayerHeroIcon(int playerId)
    {
        // An unknown player id gives string.Empty rather than null.
        item_chooseavatar chooseAvatar = TableManager.GetChooseAvatarConfig(playerId);
        if(null==chooseAvatar)
        {
            return string.Empty;
        }
        return chooseAvatar.Icon;
    }

    /// <summary>
    /// 获取Npc英雄头像
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static string GetNpcHeroHeadIcon(int npcId)
    {
        // Resolves NPC to NPC hero, then Hero_Id to a hero model, then hero_icon. Any missing link
        // gives string.Empty.
        item_npchero npcHero = GetNpcHeroItem(npcId);
        if(null==npcHero)
        {
            return string.Empty;
        }
        item_hero_model heroModel = TableManager.GetHeroModelConfig(npcHero.Hero_Id);
        if(null==heroModel)
        {
            return string.Empty;
        }
        return heroModel.hero_icon;
    }

    public static Vector2 ConvertHeroPostionFromSceneToWorld(float x, float y)   
    {        
        Vector2 screen_pos = Vector2.zero;         
        screen_pos.x = x;         
        screen_pos.y = y;         
        // Scene coordinates are treated as a screen point and converted by
        // HotScreen.ScreenToWorld.
        return HotScreen.ScreenToWorld(screen_pos);
    } 

    /// <summary>
    /// 从美术资源960x640 转换到 1024x768  1280x800的坐标/伤害数字/表情坐标
    /// </summary>
    /// <param name="x"></param>
    /// <returns></returns>
    public static float GetX_960x640_to_1280x800(float x)
    {
        // The multiplication comes before the division, in float because x is float. For example,
        // 480 becomes 640.
        return x * 1280/960;
    }

    public static float GetY_960x640_to_1280x800(float y)
    {
        // Scales by 800/640, so 320 becomes 400.
        return y * 800 / 640;
    }

    public static float CalcSceneXToWorldXWithScale(int x)
    {
        // The int x becomes float, is scaled from the 960 base to 1280, is multiplied by
        // HotScreen.RatioWidth, and is then converted to world x. The Y version does the same with
        // height.
        return HotScreen.ScreenXToWorldX(HotScreen.RatioWidth * GetX_960x640_to_1280x800(x));
    }

    public static float CalcScreenYToWorldYWithScale(int y)
    {
        return HotScreen.ScreenYToWorldY(HotScreen.RatioHeight * GetY_960x640_to_1280x800(y));
    }

    /// <summary>
    /// Averages the x and y of the soldiers at each target's gpos and skips positions with no
    /// soldier. Soldiers at (1,2) and (3,4) give (2,3). A null list, an empty list, or no soldiers
    /// found gives zero.
    /// </summary>
    public static Vector2 CalcDamageCenterPosition(List<TargetData> targets)
    {
        if (null == targets)
            return Vector2.zero;
        if (targets.Count == 0)
            return Vector2.zero;
        Vector2 pos_2d = Vector2.zero;
        Character chState = null;
        Vector3 pos = Vector3.zero;
        int found = 0;
        foreach (TargetData target in targets)
        {
            chState = Singleton<BattleFormal>.Instance.GetSolider(target.gpos);
            if (null == chState)
            {
                continue;
            }
            pos = chState.Position;
            pos_2d.x += pos.x;
            pos_2d.y += pos.y;
            found++;
        }
        if (found == 0)
            return Vector2.zero;
        return pos_2d / found;
    }

    /// <summary>
    /// The start point is the hero's position plus the fly effect's start offset, mirrored for the
    /// defender. With one target, the end point is that soldier's position plus the effect's end
    /// offset. With several targets, the end point is the damage centre with no offset. Any failed
    /// lookup returns 0.
    /// </summary>
    public static float CalcHeroFlyEffectDistance(bool isAttacker,
      int heroModelID, int flyEffectModelID, List<TargetData> targets)
    {
        if (null == targets)
            return 0f;
        if (targets.Count == 0)
            return 0f;

        Character chState_bk = Singleton<BattleFormal>.Instance.GetHero(isAttacker);
        if (null == chState_bk)
        {
            return 0f;
        }

        Vector3 heroTransform = chState_bk.Position;

        Vector2 startPos = Vector2.zero;
        startPos.x = heroTransform.x;
        startPos.y = heroTransform.y;
        startPos += CalcHeroFlyEffectStartOffset(isAttacker, heroModelID, flyEffectModelID);

        Vector2 endPos = Vector2.zero;
        if (targets.Count == 1)
        {
            SoliderData to_bk = Singleton<BattleFormalReport>.Instance.GetSoliderData(targets[0].gpos);
            if (null == to_bk )
            {
                return 0f;
            }
            Character chState_target_bk = Singleton<BattleFormal>.Instance.GetSolider(targets[0].gpos);
            if (null == chState_target_bk)
            {
                return 0f;
            }
            Vector3 pos2 = chState_target_bk.Position;
            endPos.x = pos2.x;
            endPos.y = pos2.y;
            // The target stands on the other side, so the side flag is inverted and its end offset
            // mirrors the opposite way.
            endPos += CalcSoliderFlyEffectEndOffset(!isAttacker,to_bk.sid,flyEffectModelID);

            return Vector2.Distance(startPos, endPos);
        }
        // If none of the targets has a soldier, the centre is Vector2.zero and the distance is
        // measured to the origin.
        Vector2 centerPos = CalcDamageCenterPosition(targets);
        endPos = centerPos;                 
        return Vector2.Distance(startPos, endPos);
    }


    /// <summary>
    /// Mirrors only x for the defender. offset_x 30 and offsex_y 10 give (30,10) for the attacker
    /// and (-30,10) for the defender. It returns zero when the side has no hero, even though the
    /// hero's position is not used.
    /// </summary>
    public static Vector2 CalcHeroEffectOffset(bool isAttacker, int heroModelID, int effectModelID)
    {
        Character chState_bk = Singleton<BattleFormal>.Instance.GetHero(isAttacker);
        if (null == chState_bk)
        {
            return Vector2.zero;
        }

        item_effect_model itemEffect = TableManager.GetEffectModel(effectModelID);
        if (null == itemEffect)
        {
            return Vector2.zero;
        }
        Vector2 pos = Vector2.zero;
        if (isAttacker)
        {
            pos.x = itemEffect.offset_x;
            pos.y = itemEffect.offsex_y;
        }
        else
        {
            pos.x = -itemEffect.offset_x;
            pos.y = itemEffect.offsex_y;
        }
        return pos;
    }

    /// <summary>
    /// Uses the same first offset pair and the same mirroring as CalcHeroEffectOffset, as the start
    /// point of a fly effect.
    /// </summary>
    public static Vector2 CalcHeroFlyEffectStartOffset(bool isAttacker,
        int heroModelID, int flyEffectModelID)
    {
        Character chState_bk = Singleton<BattleFormal>.Instance.GetHero(isAttacker);
        if (null == chState_bk)
        {
            return Vector2.zero;
        }
        item_effect_model item_effect_model_bk = TableManager.GetEffectModel(flyEffectModelID);
        if (null == item_effect_model_bk)
        {
            return Vector2.zero;
        }
        Vector2 pos = Vector2.zero;
        if (isAttacker)
        {
            pos.x = item_effect_model_bk.offset_x;
            pos.y = item_effect_model_bk.offsex_y;
        }
        else
        {
            pos.x = -item_effect_model_bk.offset_x;
            pos.y = item_effect_model_bk.offsex_y;
        }

        return pos;
    }

    /// <summary>
    /// Reads the second offset pair, offset2_x and offset2_y, with the same x mirroring, as the end
    /// point of a fly effect.
    /// </summary>
    public static Vector2 CalcHeroFlyEffectEndOffset(bool isAttacker, int heroModelID, int flyEffectID)
    {
        Character chState_bk = Singleton<BattleFormal>.Instance.GetHero(isAttacker);
        if (null == chState_bk)
        {
            return Vector2.zero;
        }

        item_effect_model item_effect_model_bk = TableManager.GetEffectModel(flyEffectID);
        if (null == item_effect_model_bk)
        {
            return Vector2.zero;
        }
        Vector2 pos = Vector2.zero;
        if (isAttacker)
        {
            pos.x = item_effect_model_bk.offset2_x;
            pos.y = item_effect_model_bk.offset2_y;
        }
        else
        {
            pos.x = -item_effect_model_bk.offset2_x;
            pos.y = item_effect_model_bk.offset2_y;
        }

        return pos;
    }


    /// <summary>
    /// The soldier variants check only the effect row, not whether a character exists. The model id
    /// argument does not affect the result.
    /// </summary>
    public static Vector2 CalcSoliderFlyEffectStartOffset(bool isAttacker,
        int soliderModelID, int flyEffectId)
    {
        item_effect_model item_effect_bk = TableManager.GetEffectModel(flyEffectId);
        if (null == item_effect_bk)
        {
            return Vector2.zero;
        }
        Vector2 pos = Vector2.zero;
        if (isAttacker)
        {
            pos.x = item_effect_bk.offset_x;
            pos.y = item_effect_bk.offsex_y;
        }
        else
        {
            pos.x = -item_effect_bk.offset_x;
            pos.y = item_effect_bk.offsex_y;
        }
        return pos;
    }

    /// <summary>
    /// Uses the second offset pair, mirrored on x for the defender, as in
    /// CalcHeroFlyEffectEndOffset.
    /// </summary>
    public static Vector2 CalcSoliderFlyEffectEndOffset(bool isAttacker,
        int soliderModelID, int flyEffectId)
    {
        item_effect_model item_effect_bk = TableManager.GetEffectModel(flyEffectId);
        if (null == item_effect_bk)
        {
            return Vector2.zero;
        }
        Vector2 pos = Vector2.zero;
        if (isAttacker)
        {
            pos.x = item_effect_bk.offset2_x;
            pos.y = item_effect_bk.offset2_y;
        }
        else
        {
            pos.x = -item_effect_bk.offset2_x;
            pos.y = item_effect_bk.offset2_y;
        }
        return pos;
    }

    /// <summary>
    /// Gives the same result as CalcSoliderFlyEffectStartOffset for the same effect.
    /// </summary>
    public static Vector2 CalcSoliderEffectOffset(bool isAttacker,
       int soliderModelID, int effectId)
    {
        item_effect_model item_effect_bk = TableManager.GetEffectModel(effectId);
        if (null == item_effect_bk)
        {
            return Vector2.zero;
        }
        Vector2 pos = Vector2.zero;
        if (isAttacker)
        {
            pos.x = item_effect_bk.offset_x;
            pos.y = item_effect_bk.offsex_y;
        }
        else
        {
            pos.x = -item_effect_bk.offset_x;
            pos.y = item_effect_bk.offsex_y;
        }
        return pos;
    }

    /// <summary>
    /// Same method as CalcHeroFlyEffectDistance, starting from the soldier at gpos. The start needs
    /// both a BattleFormal character and BattleFormalReport data, and the report's sid is passed to
    /// the offset.
    /// </summary>
    public static float CalcSoliderFlyEffectDistance(bool isAttacker,
        int gpos, int flyEffectModelID, List<TargetData> targets)
    {
        if (null == targets)
            return 0f;
        if (targets.Count == 0)
            return 0f;

        Character chState = Singleton<BattleFormal>.Instance.GetSolider(gpos);
        if (null == chState)
        {
            return 0f;
        }
        SoliderData from = Singleton<BattleFormalReport>.Instance.GetSoliderData(gpos);
        if (null == from)
            return 0f;
        Vector3 fromPos = chState.Position;

        Vector2 startPos = Vector2.zero;
        startPos.x = fromPos.x;
        startPos.y = fromPos.y;
        startPos += CalcSoliderFlyEffectStartOffset(isAttacker, from.sid,flyEffectModelID);

        Vector2 endPos = Vector2.zero;
        if (targets.Count == 1)
        {
            SoliderData to = Singleton<BattleFormalReport>.Instance.GetSoliderData(targets[0].gpos);
            if (null == to)
            {
                return 0f;
            }
            Character chState2 = Singleton<BattleFormal>.Instance.GetSolider(targets[0].gpos);
            if (null==chState2)
            {
                return 0f;
            }
            Vector3 pos2 = chState2.Position;
            endPos.x = pos2.x;
            endPos.y = pos2.y;
            endPos += CalcSoliderFlyEffectEndOffset(!isAttacker, to.sid,flyEffectModelID);

            return Vector2.Distance(startPos, endPos);
        }
        Vector2 centerPos = CalcDamageCenterPosition(targets);
        endPos = centerPos;        
                 
        return Vector2.Distance(startPos, endPos);

    }

    /// <summary>
    /// Ids 1000 to 9999 inclusive count as bosses; 999 and 10000 do not.
    /// </summary>
    public static bool IsBossSolider(int soliderID)
    {
        if(soliderID >= 1000 && soliderID <= 9999)
        {
            return true;
        }
        return false;
    }
}
