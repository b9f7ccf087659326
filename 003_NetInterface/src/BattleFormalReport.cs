/*
 * Turns a server fight report (core.fightReport.data) into a per-soldier and per-hero timeline,
 * then turns that timeline into timed BattleCommandUtil playback commands for the battle scene's
 * ragdolls. ConvertBattleReport drives the conversion. It clears old state and derives the battle
 * end time and each soldier's first death time. It then places heroes and soldiers and converts
 * each flip's move, attack, stun and hero records into move, attack and buff time spans, keyed by
 * gpos for soldiers and held in two HeroData objects for heroes. Finally it shifts every time so
 * nothing starts before 1000 ms and converts soldier positions to the screen.
 * GenerateBattleCommands then walks those spans and emits movement, attack, floating-number,
 * death, buff, blood-bar and result commands. Nearly every step reads state left by an earlier
 * one, so the call order inside ConvertBattleReport matters, and GenerateBattleCommands only makes
 * sense after it has run.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// One shared instance holds all converted data for the report being played; ClearBattleReport
/// empties its collections at the start of each ConvertBattleReport, so a second report replaces
/// the first instead of adding to it.
/// </summary>
public class BattleFormalReport : Singleton<BattleFormalReport> {
    /// <summary>
    /// Latest flip.curTime in the report, set by CalculateBattleEndTime and shifted together with
    /// every span by TranslateBattleTime; GetSoliderEndTime, hero silence closing and the victory
    /// and end commands all read it.
    /// </summary>
    private int _battleEndTime = 0;
    /// <summary>
    /// Buffer handed out by GetSoliderRagdolls; it is cleared and refilled on every call, so
    /// callers share one list instance.
    /// </summary>
    private List<Ragdoll> _tempRagdollList = new List<Ragdoll>();
    /// <summary>
    /// gpos values from report.atk.soldiers only; soldiers summoned later through flip.newSoldier
    /// are never added here or to the defence set.
    /// </summary>
    private HashSet<int> hsAttackSoliders = new HashSet<int>();
    private HashSet<int> hsDefenceSoliders = new HashSet<int>();
    /// <summary>
    /// Blood-bar snapshots keyed by flip time, so entries come out in time order and a second
    /// snapshot at the same time replaces the first.
    /// </summary>
    private SortedDictionary<int, BloodRefreshData> bloodDataDict = new SortedDictionary<int, BloodRefreshData>();

    /// <summary>
    /// gpos -&gt; (flip time -&gt; move record). Each soldier keeps at most one move record per
    /// time, and the inner sorted order is what lets ProcessSingleSoliderMoveInfo pair each record
    /// with the next one.
    /// </summary>
    private SortedDictionary<int, SortedDictionary<int, core.fightReport.fightMoveInfo>> solider_move_dict
        = new SortedDictionary<int, SortedDictionary<int, core.fightReport.fightMoveInfo>>();
    /// <summary>
    /// gpos -&gt; (flip time -&gt; attack records). A list is kept per time because one soldier can
    /// appear in several attack records in the same flip.
    /// </summary>
    private SortedDictionary<int, SortedDictionary<int, List<core.fightReport.fightSoldierAttackInfo>>> solider_attacks
        = new SortedDictionary<int, SortedDictionary<int, List<core.fightReport.fightSoldierAttackInfo>>>();
    /// <summary>
    /// The converted timeline per soldier, keyed by gpos; CreateSoliderData writes into it and
    /// almost every later step reads from it.
    /// </summary>
    private Dictionary<int, SoliderData> soliderDatas = new Dictionary<int, SoliderData>();

    /// <summary>
    /// Attacker and defender hero timelines; they are reused across reports and emptied by their
    /// Clear calls in ClearBattleReport.
    /// </summary>
    private HeroData atkHero = new HeroData();
    private HeroData defHero = new HeroData();
    //SortedDictionary<Int time_pos, HeroAttackInfo heroAttackInfo>
    private SortedDictionary<int, core.fightReport.fightHeroAttack> atkHeroAttackInfos
        = new SortedDictionary<int, core.fightReport.fightHeroAttack>();
    /// <summary>
    /// Both hero attack maps are keyed by flip time, so each side keeps at most one hero attack per
    /// time; LoadHeroAttackInfos logs and drops any second one.
    /// </summary>
    private SortedDictionary<int, core.fightReport.fightHeroAttack> defHeroAttackInfos
        = new SortedDictionary<int, core.fightReport.fightHeroAttack>();

    /// <summary>
    /// Skill model ids whose effect prefabs PreLoadSkillModels loads; ClearBattleReport leaves this
    /// set untouched.
    /// </summary>
    private HashSet<int> preLoadSkillModelIDSet = new HashSet<int>();

    /// <summary>
    /// gpos -&gt; (flip time -&gt; stun record), filled by AddStunBuffInfo; a later record for the
    /// same gpos and time overwrites the earlier one.
    /// </summary>
    private SortedDictionary<int, SortedDictionary<int, core.fightReport.fightSoldierBuffInfo>> _soliderStunBuffs
        = new SortedDictionary<int, SortedDictionary<int, core.fightReport.fightSoldierBuffInfo>>();

    /// <summary>
    /// First recorded death time per gpos, filled by CalculateSoliderDieTimes before any span is
    /// built; attack, hero and stun processing copy deadTime from here, and GetSoliderEndTime caps
    /// move spans with it.
    /// </summary>
    public Dictionary<int, int> dictSoliderDieTimes = new Dictionary<int, int>();

    #region attack hero
    /// <summary>
    /// 处理攻击方英雄
    /// </summary>
    public Ragdoll GetAtkHero()
    {
        // Returns null when BattleFormal has no attacking hero character, so
        // GenerateHeroBattleCommands can skip a missing hero.
        Character character = Singleton<BattleFormal>.Instance.GetAttHero();

        if (character == null)
        {
            return null;
        }

        return character.Role;
    }

    /// <summary>
    /// 处理防守方英雄
    /// </summary>
    public Ragdoll GetDefHero()
    {
        // Same lookup as GetAtkHero for the defending side; GetHero(false) performs the identical
        // lookup.
        Character character = Singleton<BattleFormal>.Instance.GetDefHero();

        if (character == null)
        {
            return null;
        }

        return character.Role;
    }

    #endregion

    #region Solider
    /// <param name="gpos">gpos to find Ragdoll</param>
    public Ragdoll GetSolider(int gpos)
    {
        // Null when BattleFormal has no character at this gpos. Most callers in this class use the
        // result without a check, so the scene must already hold a ragdoll for every gpos in the
        // report.
        Character character = Singleton<BattleFormal>.Instance.GetSolider(gpos);

        if (character == null)
        {
            return null;
        }

        return character.Role;
    }

    public List<Ragdoll> GetSoliderRagdolls(List<TargetData> gposList)
    {
        // The same list instance is returned on every call, so a caller must finish with the
        // result before the next call clears and refills it.
        _tempRagdollList.Clear();
        Ragdoll role = null;

        foreach (var data in gposList)
        {
            // Targets with gpos 0 are skipped, so the result can be shorter than the input:
            // targets with gpos [5, 0, 7] give two ragdolls, in that order.
            if (data.gpos == 0)
            {
                continue;
            }

            // A gpos with no character yields null, and that null is still added to the list.
            role = GetSolider(data.gpos);
            _tempRagdollList.Add(role);
        }

        return _tempRagdollList;
    }

    public TargetData CreateTargetData()
    {
        return new TargetData();
    }
    #endregion

    #region Battle Time
    public int GetBattleEndTime()
    {
        return _battleEndTime;
    }

    /// <summary>
    /// Scans every flip and keeps the largest curTime; with flips at 0, 500 and 4200 the end time
    /// is 4200, and a report with no flips gives 0.
    /// </summary>
    public void CalculateBattleEndTime(core.fightReport.data report)
    {
        // Reset first so a value left from the previous report cannot survive when the new
        // report's flips are all earlier.
        _battleEndTime = 0;

        foreach (var flip in report.flips)
        {
            if (_battleEndTime < flip.curTime)
            {
                _battleEndTime = flip.curTime;
            }
        }
    }

    #endregion

    #region Validation
    /// <summary>
    /// Only soldiers from the report's initial attacker list count, because only LoadSiteInfo fills
    /// this set.
    /// </summary>
    public bool IsAttackSolider(int gpos)
    {
        return hsAttackSoliders.Contains(gpos);
    }

    public bool IsDefenceSolider(int gpos)
    {
        return hsDefenceSoliders.Contains(gpos);
    }

    /// <summary>
    /// A skill counts as default when its table row has TypeId 11000; an id missing from the table
    /// counts as not default. LoadSiteInfo uses this check to keep default skills out of the hero
    /// skill lists.
    /// </summary>
    public bool IsDefaultSkill(int skillId)
    {
        item_skill skill = TableManager.GetSkill(skillId);
        if (skill == null) return false;
        return skill.TypeId == 11000;
    }
    #endregion

    #region Load Battle Report
    /// <summary>
    /// 加载站位、阵亡时间数据
    /// </summary>
    public void LoadSiteInfo(core.fightReport.data report)
    {
        // Hero details go into the shared BattleData (ourArmy is the attacker, enemy the defender)
        // for display; soldier details go into SoliderData entries and the ragdolls' starting
        // positions.
        BattleData data = GameData.globalData.battleData;

        //Hero
        atkHero.isAttacker = true;
        // isNull and isNpc start out true and keep those values when the hero has no model id or
        // both ids are 0. For the defender that means boss detection below still applies when
        // there is no hero at all.
        atkHero.isNull = true;
        atkHero.isNpc = true;
        // A hid of 0 skips the whole hero block, leaving the just-cleared name, stats, icon and
        // skills empty in the UI data.
        atkHero.hid = BattleUtility.GetHeroModelID(report.atk.classID, report.atk.npcid);
        // Every displayed hero field is reset first so a hero from the previous battle cannot show
        // through when this report has none.
        data.ourArmy.HeroName = string.Empty;
        data.ourArmy.HeroSTR = 0;
        data.ourArmy.HeroDEX = 0;
        data.ourArmy.HeroSTA = 0;
        data.ourArmy.HeroINT = 0;
        data.ourArmy.HeroIcon = string.Empty;
        data.ourArmy.SkillIDList.Clear();
        if (atkHero.hid != 0)
        {
            //load site
            item_battle_scene_pos scenePos = TableManager.GetBattleScenePos(0);
            // The hero's origin uses the left coordinates of scene position row 0; z is copied
            // from the existing ragdoll so its depth ordering is kept, and becomes 0 when there is
            // no ragdoll.
            Ragdoll heroRagdoll = BattleUtility.GetAtkHeroRagdoll();

            if (heroRagdoll != null)
            {
                atkHero.originPos = new Vector3(scenePos.left_x, scenePos.left_y, heroRagdoll.Position.z);
            }
            else
            {
                atkHero.originPos = new Vector3(scenePos.left_x, scenePos.left_y, 0);
            }

            //npch1
            if (report.atk.npcid != 0)
            {
                // NPC heroes take their stats from the npc hero table. If that row is missing,
                // isNull is still false but the displayed stats and skills stay empty.
                atkHero.isNull = false;
                atkHero.isNpc = true;
                item_npchero npcHero = BattleUtility.GetNpcHeroByNpcID(report.atk.npcid);
                if (npcHero != null)
                {
                    data.ourArmy.HeroName = npcHero.Name;
                    data.ourArmy.HeroSTR = npcHero.Strong;
                    data.ourArmy.HeroDEX = npcHero.Agilty;
                    data.ourArmy.HeroSTA = npcHero.Stamina;
                    data.ourArmy.HeroINT = npcHero.Intelligence;
                    data.ourArmy.HeroIcon = BattleUtility.GetBattleHeroIcon(report.atk.classID, report.atk.npcid);
                    data.ourArmy.SkillIDList.Clear();

                    //load skill to canvas
                    foreach (var skillId in report.atk.skillIds)
                    {
                        // Skill id 0 and default skills are dropped, so skillIds [1001, 0, d],
                        // where d has TypeId 11000, leave only 1001 in the displayed list.
                        if (skillId == 0)
                            continue;

                        if (IsDefaultSkill(skillId))
                            continue;

                        data.ourArmy.SkillIDList.Add(skillId);
                    }
                }
            }
            else if (report.atk.classID != 0)
            {
                // Player heroes, with no npc id but a class id, take name and stats straight from
                // the report.
                atkHero.isNull = false;
                atkHero.isNpc = false;
                data.ourArmy.HeroName = report.atk.name;
                data.ourArmy.HeroSTR = report.atk.str;
                data.ourArmy.HeroDEX = report.atk.agi;
                data.ourArmy.HeroSTA = report.atk.sta;
                data.ourArmy.HeroINT = report.atk.inte;
                data.ourArmy.HeroIcon = BattleUtility.GetBattleHeroIcon(report.atk.classID, report.atk.npcid);
                data.ourArmy.SkillIDList.Clear();

                //load skill to canvas
                foreach (var skillId in report.atk.skillIds)
                {
                    if (skillId == 0)
                        continue;

                    if (IsDefaultSkill(skillId))
                        continue;

                    data.ourArmy.SkillIDList.Add(skillId);
                }
            }
        }

        // The defender block mirrors the attacker block, using the right-hand coordinates of scene
        // row 0 and filling the enemy UI data.
        defHero.isAttacker = false;
        defHero.isNull = true;
        defHero.isNpc = true;
        defHero.hid = BattleUtility.GetHeroModelID(report.def.classID, report.def.npcid);
        data.enemy.HeroName = string.Empty;
        data.enemy.HeroSTR = 0;
        data.enemy.HeroDEX = 0;
        data.enemy.HeroSTA = 0;
        data.enemy.HeroINT = 0;
        data.enemy.HeroIcon = string.Empty;
        data.enemy.SkillIDList.Clear();
        //防守方特殊处理，如果是关卡，setting上可以选英雄，录像上不存，
        if (defHero.hid != 0)
        {
            //load site
            item_battle_scene_pos scenePos = TableManager.GetBattleScenePos(0);
            Ragdoll heroRagdoll = BattleUtility.GetDefHeroRagdoll();

            if (heroRagdoll != null)
            {
                defHero.originPos = new Vector3(scenePos.right_x, scenePos.right_y, heroRagdoll.Position.z);
            }
            else
            {
                defHero.originPos = new Vector3(scenePos.right_x, scenePos.right_y, 0);
            }

            // As on the attacker side, an npc id wins over a class id when both are set.
            if (report.def.npcid != 0)
            {
                defHero.isNull = false;
                defHero.isNpc = true;
                item_npchero npcHero = BattleUtility.GetNpcHeroByNpcID(report.def.npcid);
                if (npcHero != null)
                {
                    data.enemy.HeroName = npcHero.Name;
                    data.enemy.HeroSTR = npcHero.Strong;
                    data.enemy.HeroDEX = npcHero.Agilty;
                    data.enemy.HeroSTA = npcHero.Stamina;
                    data.enemy.HeroINT = npcHero.Intelligence;
                    data.enemy.HeroIcon = BattleUtility.GetBattleHeroIcon(report.def.classID, report.def.npcid);
                    data.enemy.SkillIDList.Clear();

                    //load skill to canvas
                    foreach (var skillId in report.def.skillIds)
                    {
                        if (skillId == 0)
                            continue;

                        if (IsDefaultSkill(skillId))
                            continue;

                        data.enemy.SkillIDList.Add(skillId);
                    }
                }
            }
            else if (report.def.classID != 0)
            {
                defHero.isNull = false;
                defHero.isNpc = false;
                data.enemy.HeroName = report.def.name;
                data.enemy.HeroSTR = report.def.str;
                data.enemy.HeroDEX = report.def.agi;
                data.enemy.HeroSTA = report.def.sta;
                data.enemy.HeroINT = report.def.inte;
                data.enemy.HeroIcon = BattleUtility.GetBattleHeroIcon(report.def.classID, report.def.npcid);
                data.enemy.SkillIDList.Clear();

                //load skill to canvas
                foreach (var skillId in report.def.skillIds)
                {
                    if (skillId == 0)
                        continue;

                    if (IsDefaultSkill(skillId))
                        continue;

                    data.enemy.SkillIDList.Add(skillId);
                }
            }
        }

        // Refresh runs once after both heroes are written, so the UI sees a consistent pair.
        data.Refresh();

        //Solider
        int randomRange = 15;
        Ragdoll ragdoll = null;

        // The set is rebuilt from this report only; soldiers are registered after both heroes, so
        // boss detection can rely on defHero.isNpc.
        hsAttackSoliders.Clear();
        foreach (var solider in report.atk.soldiers)
        {
            // soliderDatas was emptied by ClearBattleReport, so a hit here means the report lists
            // the same gpos twice; the first entry wins and later ones are logged and skipped.
            if (IsSoliderDataExists(solider.gpos))
            {
                Debug.LogError("Duplicate Solider");
                continue;
            }

            hsAttackSoliders.Add(solider.gpos);

            // CreateSoliderData registers the entry in soliderDatas; the fields are then filled in
            // place.
            SoliderData data_solider = CreateSoliderData(solider.gpos);
            data_solider.gpos = solider.gpos;
            data_solider.sid = solider.sid;
            data_solider.isAttacker = true;
            // Both max and current health start at the report hp; RefreshBlood later divides the
            // side sums of these values.
            data_solider.max_health = solider.hp;
            data_solider.curr_health = solider.hp;
            data_solider.isSummoned = false;
            data_solider.isBoss = false;

            ragdoll = GetSolider(data_solider.gpos);
            // Each initial soldier's row comes from its own pos field in the scene position table.
            item_battle_scene_pos scenePos = TableManager.GetBattleScenePos(solider.pos);

            //用960x640坐标计算不同分辨率下角色位置，负方向镜像翻转
            data_solider.originPos = new Vector3(BattleUtility.GetX_960x640_to_1280x800(solider.posX), scenePos.left_y + UnityEngine.Random.Range(-randomRange, randomRange), GetSolider(solider.gpos).Position.z);
            Vector2 vector = Vector2.zero;
            // originPos stays in screen space. The ragdoll is shifted left by its parent's radius
            // before the screen-to-world conversion, while defenders are shifted right, and
            // TranslateBattlePosition later moves the ragdoll again.
            vector.x = data_solider.originPos.x - ragdoll.Parent.Radius;
            vector.y = data_solider.originPos.y;
            vector = HotScreen.ScreenToWorld(vector);
            ragdoll.Position = new Vector3(vector.x, vector.y, ragdoll.Position.z);

            BattleLog.Log(string.Format("[Solider Origin] gpos={0}, originPos={1}", data_solider.gpos, ragdoll.Position));
            BattleDebug.LogSoliderMessage(solider.gpos, string.Format("Solider gpos={0} originPos=x:{1}, y:{2} hp={3}", solider.gpos, solider.posX, scenePos.left_y, solider.hp));
        }

        // The defender loop matches the attacker loop except for the right-hand row coordinate,
        // the opposite radius shift and boss detection.
        hsDefenceSoliders.Clear();
        foreach (var solider in report.def.soldiers)
        {
            // This check also catches a gpos that already appeared in the attacker list.
            if (IsSoliderDataExists(solider.gpos))
            {
                Debug.LogError("Duplicate Solider");
                continue;
            }
            hsDefenceSoliders.Add(solider.gpos);

            SoliderData data_solider = CreateSoliderData(solider.gpos);
            data_solider.gpos = solider.gpos;
            data_solider.sid = solider.sid;
            data_solider.isAttacker = false;
            data_solider.max_health = solider.hp;
            data_solider.curr_health = solider.hp;
            data_solider.isSummoned = false;

            // A defender becomes a boss only when BattleUtility flags its sid and the defending
            // hero is an NPC, or absent, since isNpc starts true.
            if (defHero.isNpc && BattleUtility.IsBossSolider(solider.sid))
                data_solider.isBoss = true;

            ragdoll = GetSolider(data_solider.gpos);
            item_battle_scene_pos scenePos = TableManager.GetBattleScenePos(solider.pos);

            //用960x640坐标计算不同分辨率下角色位置，负方向镜像翻转
            data_solider.originPos = new Vector3(BattleUtility.GetX_960x640_to_1280x800(solider.posX), scenePos.right_y + UnityEngine.Random.Range(-randomRange, randomRange), GetSolider(solider.gpos).Position.z);
            Vector2 vector = Vector2.zero;
            // The mirror of the attacker offset: a defender's ragdoll is pushed right by its
            // parent's radius.
            vector.x = data_solider.originPos.x + ragdoll.Parent.Radius;
            vector.y = data_solider.originPos.y;
            vector = HotScreen.ScreenToWorld(vector);
            ragdoll.Position = new Vector3(vector.x, vector.y, ragdoll.Position.z);

            BattleLog.Log(string.Format("[Solider Origin] gpos={0}, originPos={1}", data_solider.gpos, ragdoll.Position));
            BattleDebug.LogSoliderMessage(solider.gpos, string.Format("Solider gpos={0} originPos=x:{1}, y:{2} hp={3}", solider.gpos, solider.posX, scenePos.right_y, solider.hp));
        }

        //handle call solider site data
        foreach (var flip in report.flips)
        {
            // Summoned soldiers appear in flip.newSoldier; flips without a list are skipped.
            if (flip.newSoldier == null)
                continue;

            foreach (var solider in flip.newSoldier)
            {
                ScreenLog.LogMessage("11111111111111111");
                // No duplicate check is made here, so a summoned gpos that already exists replaces
                // the earlier SoliderData entry.
                SoliderData data_solider = CreateSoliderData(solider.gpos);
                data_solider.gpos = solider.gpos;
                data_solider.sid = solider.sid;
                // The side comes from the gpos through BattleUtility, because summoned soldiers
                // are not in either initial list or set.
                data_solider.isAttacker = BattleUtility.IsAttacker(solider.gpos);
                data_solider.max_health = solider.hp;
                data_solider.curr_health = solider.hp;
                data_solider.isSummoned = true;
                // summonTime is the report time of the flip; GenerateSoliderBattleCommands plays
                // the summon effect and makes the ragdoll visible at that time.
                data_solider.summonTime = flip.curTime;
                // Same boss rule as for initial defenders, applied only to summoned soldiers on
                // the defending side.
                if (!data_solider.isAttacker && defHero.isNpc && BattleUtility.IsBossSolider(solider.sid))
                    data_solider.isBoss = true;

                ScreenLog.LogMessage("222222222222222222");
                // Summoned soldiers take their y from scene position row 1 rather than from their
                // own pos.
                item_battle_scene_pos scenePos = TableManager.GetBattleScenePos(1);
                if (scenePos == null || solider.pos == 0)
                {
                    ScreenLog.LogMessage("scenePos error");
                }
                Vector2 vector = Vector2.zero;
                // Any exception while placing one summoned soldier is logged to screen and
                // console, and the loop moves on to the next soldier.
                try
                {
                    if (data_solider == null || solider == null)
                    {
                        ScreenLog.LogMessage(string.Format("Solider Data Or Solider Info is Null"));
                    }
                    ragdoll = GetSolider(solider.gpos);
                    // The side decides both the row coordinate (left_y or right_y) and the
                    // direction of the radius shift, as for initial soldiers.
                    if (data_solider.isAttacker)
                    {
                        data_solider.originPos = new Vector3(BattleUtility.GetX_960x640_to_1280x800(solider.posX), scenePos.left_y + UnityEngine.Random.Range(-randomRange, randomRange), GetSolider(solider.gpos).Position.z);
                        vector.x = data_solider.originPos.x - ragdoll.Parent.Radius;
                    }
                    else
                    {
                        data_solider.originPos = new Vector3(BattleUtility.GetX_960x640_to_1280x800(solider.posX), scenePos.right_y + UnityEngine.Random.Range(-randomRange, randomRange), GetSolider(solider.gpos).Position.z);
                        vector.x = data_solider.originPos.x + ragdoll.Parent.Radius;
                    }
                    ScreenLog.LogMessage("3333333333333333333");
                    vector.y = data_solider.originPos.y;

                    vector = HotScreen.ScreenToWorld(vector);
                    ragdoll = GetSolider(solider.gpos);
                    ragdoll.Position = new Vector3(vector.x, vector.y, ragdoll.Position.z);
                    // Summoned ragdolls start hidden; the visibility command issued at summonTime
                    // is what reveals them.
                    ragdoll.SetVisible(false);

                    Debug.Log(string.Format("Called Solider: gpos={0}, pos={1}, origin pos={2}, solider pos={3}", data_solider.gpos, solider.pos, vector, ragdoll.Position));
                }
                catch (Exception ex)
                {
                    ScreenLog.LogMessage(string.Format("ERROR:{0}", ex.ToString()));
                    Debug.LogError(string.Format("ERROR:{0}", ex.ToString()));
                }
            }
        }

        // Boss scaling runs after every soldier, including summoned ones, is registered, and only
        // when the defending hero is an NPC or absent.
        if (defHero.isNpc)
        {
            foreach (var iter in this.soliderDatas.Values)
            {
                if (iter.isBoss)
                {
                    Ragdoll ragdollBoss = GetSolider(iter.gpos);
                    // Bosses are drawn at 1.2 times normal size.
                    ragdollBoss.Scale = 1.2f;
                }
            }
        }
    }

    /// <summary>
    /// 刷新血条
    /// </summary>
    public void ProcessBloodRefreshDatas(core.fightReport.data report)
    {
        // Rebuilt from scratch, one snapshot per flip; flips sharing a curTime leave only the last
        // one's percentages.
        bloodDataDict.Clear();

        foreach (var flip in report.flips)
        {
            AddBloodRefreshData(flip.curTime, flip.atkHPPercent, flip.defHPPercent);
        }
    }

    public void AddBloodRefreshData(int time_pos, int leftBloodAmount, int rightBloodAmount)
    {
        // The percentages are stored exactly as the report gives them, left for the attacker and
        // right for the defender.
        BloodRefreshData bloodData = new BloodRefreshData();
        bloodData.time_pos = time_pos;
        bloodData.LeftBloodAmount = leftBloodAmount;
        bloodData.RightBloodAmount = rightBloodAmount;

        bloodDataDict[time_pos] = bloodData;
    }

    /// <summary>
    /// 平移血条时间
    /// </summary>
    public void TranslateBloodRefreshDataTime(int deltaTime)
    {
        // Keys are times, so changing time_pos means re-keying: every entry is shifted and
        // collected first, then the dictionary is rebuilt. With delta -1000, entries at 0 and 500
        // move to 1000 and 1500.
        List<BloodRefreshData> bloodDataList = new List<BloodRefreshData>();

        foreach (var bloodData in bloodDataDict)
        {
            // Subtraction means a negative delta pushes the bars later, matching
            // TranslateBattleTime.
            bloodData.Value.time_pos -= deltaTime;

            bloodDataList.Add(bloodData.Value);
        }

        bloodDataDict.Clear();

        foreach (var bloodData in bloodDataList)
        {
            bloodDataDict[bloodData.time_pos] = bloodData;
        }

        bloodDataList.Clear();
    }

    /// <summary>
    /// 获取血条第一个时间
    /// </summary>
    public int GetBloodRefreshTranslateTime()
    {
        // The first entry of the sorted dictionary is the earliest snapshot, so its time is
        // returned; an empty dictionary gives 0.
        if (bloodDataDict.Count == 0)
            return 0;

        foreach (var bloodData in bloodDataDict)
        {
            return bloodData.Value.time_pos;
        }

        return 0;
    }

    /// <summary>
    /// Returns null when the gpos has no SoliderData or a move span already starts at startTime;
    /// CreateMoveTimeSpan uses the result without a null check, so both must hold for every span it
    /// builds.
    /// </summary>
    public MoveTimeSpan AddTimeSpan(int gpos, int startTime, int endTime)
    {
        SoliderData solider = null;
        if (!IsSoliderDataExists(gpos))
        {
            Debug.LogError(string.Format("Solider(gpos={0}) No Exists", gpos));
            return null;
        }

        solider = GetSoliderData(gpos);
        if (solider.IsMoveTimeSpanExists(startTime))
        {
            Debug.LogError("Duplicate Move Time Span");
            return null;
        }

        MoveTimeSpan moveSpanData = new MoveTimeSpan();
        moveSpanData.startTime = startTime;
        moveSpanData.endTime = endTime;
        solider.AddMoveTimeSpan(moveSpanData);

        return moveSpanData;
    }

    /// <summary>
    /// 待解决：外层同一时间可能包含多个相同gpos的info；走路，休息，死亡等(已解决)
    /// </summary>
    public void AddSoliderMoveInfo(int time_pos, core.fightReport.fightMoveInfo solider_move_info)
    {
        // A null record is ignored with a warning and nothing is stored.
        if (solider_move_info == null)
        {
            Debug.LogWarning("null");
            return;
        }

        // Gets or creates the per-soldier time map, so each gpos's first move record allocates its
        // map.
        SortedDictionary<int, core.fightReport.fightMoveInfo> gposMoveInfos = null;
        if (solider_move_dict.ContainsKey(solider_move_info.gpos))
        {
            gposMoveInfos = solider_move_dict[solider_move_info.gpos];
        }
        else
        {
            gposMoveInfos = new SortedDictionary<int, core.fightReport.fightMoveInfo>();
            solider_move_dict[solider_move_info.gpos] = gposMoveInfos;
        }

        // A second record for the same soldier at the same time is rejected with an error; the
        // first one stays.
        if (gposMoveInfos.ContainsKey(time_pos))
        {
            Debug.LogError(string.Format("[Duplicate Solider Move Info] time pos={0}", time_pos));
            return;
        }

        gposMoveInfos[time_pos] = solider_move_info;

        if (BattleDebug.IsInterestedSolider(solider_move_info.gpos))
        {
            Debug.Log(string.Format("[Classify Solider Move Info] time pos={0}, gpos={1}, currPosX={2}, moveDir={3}, moveDist={4}, speed={5}",
                                time_pos, solider_move_info.gpos, solider_move_info.curPosX, solider_move_info.moveDir, solider_move_info.moveDist, solider_move_info.speed));
        }
    }

    /// <summary>
    /// Collects every flip's move records, then builds the spans. It needs soliderDatas from
    /// LoadSiteInfo and the end and death times from the earlier calculations.
    /// </summary>
    public void LoadSoliderMoveInfos(core.fightReport.data report)
    {
        int count = 0;
        foreach (var flip in report.flips)
        {
            foreach (var info in flip.moveInfos)
            {
                count++;
                AddSoliderMoveInfo(flip.curTime, info);
            }
        }

        BattleLog.Log(string.Format("Total {0} Solider Move Infos Loaded", count));

        ProcessAllSoliderMoveInfos();
    }

    /// <summary>
    /// 处理走路报文
    /// 根据战报中一个士兵在某个时间点的移动指令，生成一个移动时间段，先生成一个idle的移动时间段，然后对其进行切分，尽量保证动作合理连贯。
    /// </summary>
    public void ProcessAllSoliderMoveInfos()
    {
        // Soldiers are processed in ascending gpos order; each soldier's spans depend only on that
        // soldier's own records.
        foreach (var pair in solider_move_dict)
        {
            ProcessSingleSoliderMoveInfo(pair.Key, pair.Value);
        }
    }

    /// <summary>
    /// Sums max_health over every soldier on the given side, summoned soldiers included; with no
    /// soldiers on a side the result is 0.
    /// </summary>
    public int GetTotalMaxHealth(bool isAttacker)
    {
        int total = 0;

        foreach (var pair in soliderDatas)
        {
            if (pair.Value.isAttacker == isAttacker)
            {
                total = total + pair.Value.max_health;
            }
        }

        return total;
    }

    /// <summary>
    /// Same sum over current health; RefreshBlood divides this by GetTotalMaxHealth.
    /// </summary>
    public int GetTotalCurrHealth(bool isAttacker)
    {
        int total = 0;

        foreach (var pair in soliderDatas)
        {
            if (pair.Value.isAttacker == isAttacker)
            {
                total = total + pair.Value.curr_health;
            }
        }

        return total;
    }

    public void RefreshBlood()
    {
        BattleData data = GameData.globalData.battleData;
        // Each side's bar is current over max health as a fraction: with 300 current and 1200 max
        // the attacker's bar becomes 0.25.
        data.ourArmy.HeroTotalHp = (float)this.GetTotalCurrHealth(true) / GetTotalMaxHealth(true);
        data.enemy.HeroTotalHp = (float)this.GetTotalCurrHealth(false) / GetTotalMaxHealth(false);
        data.Refresh();
    }

    /// <summary>
    /// 根据战报生成单次的走路时间段
    /// </summary>
    public MoveTimeSpan CreateMoveTimeSpan(int gpos,
                                            int startTime,
                                            int endTime,
                                            core.fightReport.fightMoveInfo move_info,
                                            bool isFirst,
                                            MoveTimeSpan last_time_span)
    {
        // The span is registered on the soldier by AddTimeSpan before its positions are set, so
        // later changes below update the stored span.
        MoveTimeSpan time_span = AddTimeSpan(gpos, startTime, endTime);

        SoliderData solider_data = GetSoliderData(gpos);

        // The first span takes y and z from the soldier's origin; later spans copy them from the
        // previous span, so the soldier keeps its row for the whole battle.
        if (isFirst)
        {
            time_span.startPos = new Vector3(BattleUtility.GetX_960x640_to_1280x800(move_info.curPosX), solider_data.originPos.y, solider_data.originPos.z);

            // moveDir 0 is idle, 1 is rightward and -1 is leftward. Attackers advance to the right
            // and defenders to the left, so the same direction is MoveAhead for one side and
            // Fallback for the other.
            switch (move_info.moveDir)
          {
                case 0:
                    time_span.endPos = time_span.startPos;
                    time_span.type = TimeSpanType.Idle;
                    break;
                case 1:
                    if (solider_data.isAttacker)
                    {
                        // An advance covers elapsed seconds times speed: a 2000 ms span at speed
                        // 60 gives 120 units in the 960x640 layout, which are then converted. A
                        // fallback instead covers the report's moveDist.
                        time_span.endPos = time_span.startPos + Vector3.right * BattleUtility.GetX_960x640_to_1280x800(GetRealTime(time_span.ElapsedTime()) * move_info.speed);
                        time_span.type = TimeSpanType.MoveAhead;
                    }
                    else
                    {
                        time_span.endPos = time_span.startPos + Vector3.right * BattleUtility.GetX_960x640_to_1280x800(move_info.moveDist);
                        time_span.type = TimeSpanType.Fallback;
                    }
                    break;
                case -1:
                    if (solider_data.isAttacker)
                    {
                        time_span.endPos = time_span.startPos + Vector3.left * BattleUtility.GetX_960x640_to_1280x800(move_info.moveDist);
                        time_span.type = TimeSpanType.Fallback;
                    }
                    else
                    {
                        time_span.endPos = time_span.startPos + Vector3.left * BattleUtility.GetX_960x640_to_1280x800(GetRealTime(time_span.ElapsedTime()) * move_info.speed);
                        time_span.type = TimeSpanType.MoveAhead;
                    }
                    break;
                default:
                    // Any other direction is logged, and the span keeps whatever defaults
                    // MoveTimeSpan gives it.
                    Debug.LogError("Error Move Dir");
                    break;
            }
        }
        else
        {
            // Each new span starts at the x the report gives for this record, converted from the
            // 960x640 layout.
            time_span.startPos = new Vector3(BattleUtility.GetX_960x640_to_1280x800(move_info.curPosX), last_time_span.startPos.y, last_time_span.startPos.z);

            //major to trim goal position
            last_time_span.endPos = time_span.startPos;
            // After the trim above, an Idle span whose end point moved away from its start is only
            // logged; its type is left as Idle.
            if (last_time_span.endPos != last_time_span.startPos && last_time_span.type == TimeSpanType.Idle)
            {
                BattleLog.Log(string.Format("[Error Idle] gpos={0}, startPos={1}, endPos={2}, startTime={3}, endTime={4}",
                                             gpos,
                                             last_time_span.startPos,
                                             last_time_span.endPos,
                                             last_time_span.startTime,
                                             last_time_span.endTime));
            }

            // Same direction rules as for the first span.
            switch (move_info.moveDir)
            {
                case 0:
                    time_span.endPos = time_span.startPos;
                    time_span.type = TimeSpanType.Idle;
                    break;
                case 1:
                    if (solider_data.isAttacker)
                    {
                        time_span.endPos = time_span.startPos + Vector3.right * BattleUtility.GetX_960x640_to_1280x800(GetRealTime(time_span.ElapsedTime()) * move_info.speed);
                        time_span.type = TimeSpanType.MoveAhead;
                    }
                    else
                    {
                        time_span.endPos = time_span.startPos + Vector3.right * BattleUtility.GetX_960x640_to_1280x800(move_info.moveDist);
                        time_span.type = TimeSpanType.Fallback;
                    }
                    break;
                case -1:
                    if (solider_data.isAttacker)
                    {
                        time_span.endPos = time_span.startPos + Vector3.left * BattleUtility.GetX_960x640_to_1280x800(move_info.moveDist);
                        time_span.type = TimeSpanType.Fallback;
                    }
                    else
                    {
                        time_span.endPos = time_span.startPos + Vector3.left * BattleUtility.GetX_960x640_to_1280x800(GetRealTime(time_span.ElapsedTime()) * move_info.speed);
                        time_span.type = TimeSpanType.MoveAhead;
                    }
                    break;
                default:
                    Debug.LogError("Error Move Dir");
                    break;
            }
        }

        return time_span;
    }

    /// <summary>
    /// 处理走路报文
    /// 根据战报中一个士兵在某个时间点的移动指令，生成一个移动时间段，先生成一个idle的移动时间段，然后对其进行切分，尽量保证动作合理连贯。
    /// </summary>
    public void ProcessSingleSoliderMoveInfo(int gpos, SortedDictionary<int, core.fightReport.fightMoveInfo> move_infos)
    {
        // A null map builds nothing.
        if (move_infos == null)
            return;

        // Sliding state across the soldier's records in time order: each record becomes a span
        // only when the next record arrives, because the next record's time ends the span.
        bool isFirst = true;
        core.fightReport.fightMoveInfo curr_info = null;
        core.fightReport.fightMoveInfo last_info = null;
        int last_time_pos = 0;
        int next_time_pos = 0;
        bool isStartTimeSpan = true;
        MoveTimeSpan curr_time_span = null;
        MoveTimeSpan last_time_span = null;

        //处理一个士兵所有走路信息
        foreach (var move_info in move_infos)
        {
            //仅仅对节点的前半区间进行赋值，后半区间在下一个值进来的时候进行赋值
            if (isFirst)
            {
                // The first record only sets up the state; no span exists yet because its end time
                // is not known.
                last_info = null;
                curr_info = move_info.Value;
                last_time_pos = 0;
                next_time_pos = move_info.Key;
                last_time_span = null;

                isFirst = false;
            }
            else
            {
                curr_info = move_info.Value;
                next_time_pos = move_info.Key;

                // Builds the span from the previous record to this one. With records at 0, 500 and
                // 1200, the second pass builds [0, 500] from the record at 0 and the third builds
                // [500, 1200] from the record at 500.
                last_time_span = CreateMoveTimeSpan(gpos, last_time_pos, next_time_pos, last_info, isStartTimeSpan, last_time_span);
                // Only the first span built takes its y and z from the soldier origin; every later
                // one chains from last_time_span.
                if (isStartTimeSpan)
                    isStartTimeSpan = false;
            }

            // Whichever branch ran, the current record and time become the previous ones for the
            // next pass.
            last_info = curr_info;
            last_time_pos = next_time_pos;

            // Remembers the most recent span so the tail span below can chain from it.
            curr_time_span = last_time_span;
        }

        //复读机，针对最后一个节点
        if (move_infos.Count > 0 && curr_info.moveDir != 0)
        {
            SoliderData soliderData = GetSoliderData(gpos);
            // The last record gets a span only if it moves, and it runs until GetSoliderEndTime.
            // With the last record at 1200, death at 3000 and battle end at 4200, the span is
            // [1200, 3000]; an idle last record gets no span.
            last_time_span = CreateMoveTimeSpan(gpos, last_time_pos, GetSoliderEndTime(gpos), last_info, isStartTimeSpan, curr_time_span);

            // The tail span's end point and type are recomputed with the same direction rules, now
            // over its actual length up to death or battle end.
            switch (last_info.moveDir)
            {
                case 0:
                    last_time_span.endPos = last_time_span.startPos;
                    last_time_span.type = TimeSpanType.Idle;
                    break;
                case 1:
                    if (soliderData.isAttacker)
                    {
                        last_time_span.endPos = last_time_span.startPos + Vector3.right * BattleUtility.GetX_960x640_to_1280x800(GetRealTime(last_time_span.ElapsedTime()) * last_info.speed);
                        last_time_span.type = TimeSpanType.MoveAhead;
                    }
                    else
                    {
                        last_time_span.endPos = last_time_span.startPos + Vector3.right * BattleUtility.GetX_960x640_to_1280x800(last_info.moveDist);
                        last_time_span.type = TimeSpanType.Fallback;
                    }
                    break;
                case -1:
                    if (soliderData.isAttacker)
                    {
                        last_time_span.endPos = last_time_span.startPos + Vector3.left * BattleUtility.GetX_960x640_to_1280x800(last_info.moveDist);
                        last_time_span.type = TimeSpanType.Fallback;
                    }
                    else
                    {
                        last_time_span.endPos = last_time_span.startPos + Vector3.left * BattleUtility.GetX_960x640_to_1280x800(GetRealTime(last_time_span.ElapsedTime()) * last_info.speed);
                        last_time_span.type = TimeSpanType.MoveAhead;
                    }
                    break;
                default:
                    Debug.LogError("Error Move Dir");
                    break;
            }
        }

        // Logs every move span now stored on the soldier, keyed as SoliderData keeps them.
        SoliderData soliderData_log = GetSoliderData(gpos);
        foreach (var info in soliderData_log.moveInfos)
        {
            BattleLog.Log(string.Format("[Solider Move Time Span] gpos={0}, time_pos={1}, startTime={2}, endTime={3}, elapsedTime={4}, startPos={5}, endPos={6}, type={7}",
                                        gpos,
                                        info.Key,
                                        info.Value.startTime,
                                        info.Value.endTime,
                                        info.Value.ElapsedTime(),
                                        info.Value.startPos,
                                        info.Value.endPos,
                                        info.Value.type));
        }
    }

    public void OutputLogForSoliderMoveInfos()
    {
        BattleLog.Log("Origin Battle Report: Solider Move Info Starting...");
        // Dumps the raw move records grouped by gpos and time, before any span conversion, to each
        // soldier's debug log.
        foreach (var iter in solider_move_dict)
        {
            foreach (var iter_in in iter.Value)
            {
                core.fightReport.fightMoveInfo info = iter_in.Value;
                BattleDebug.LogSoliderMessage(info.gpos, string.Format("{0} : time={1} posX={2} moveDir={3} speed={4} moveDist={5} ",
                                                                                        info.gpos,
                                                                                        iter_in.Key,
                                                                                        info.curPosX,
                                                                                        info.moveDir,
                                                                                        info.speed,
                                                                                        info.moveDist));
            }
        }
        BattleLog.Log("Origin Battle Report: Solider Move Info Ending");
    }

    public void OutputLogForSoliderMoveSpans()
    {
        SoliderData solider = null;
        MoveTimeSpan moveSpan = null;

        foreach (var soliderPair in soliderDatas)
        {
            solider = soliderPair.Value;

            // Only soldiers BattleDebug marks as interesting are printed, which keeps the console
            // readable.
            if (!BattleDebug.IsInterestedSolider(solider.gpos))
                continue;

            foreach (var time_span in solider.moveInfos)
            {
                moveSpan = time_span.Value;
                Debug.Log(string.Format("[Solider Move Time Span] gpos={0}, startTime={1}, endTime={2}, startPos={3}, endPos={4}, type={5}",
                                         solider.gpos,
                                         moveSpan.startTime,
                                         moveSpan.endTime,
                                         moveSpan.startPos,
                                         moveSpan.endPos,
                                         moveSpan.type));
            }
        }
    }

    public void OutputLogForSoliderAttackInfos()
    {
        BattleLog.Log("Solider Attack Info : ==========================================");

        int attackCount = 0;
        // Walks gpos, then time, then record, writing the attacker line and one line per hit
        // target to the soldiers' debug logs.
        foreach (var timePair in solider_attacks)
        {
            foreach (var infos in timePair.Value)
            {
                foreach (var info in infos.Value)
                {
                    BattleDebug.LogSoliderMessage(info.gpos, string.Format("{0} Attack: isDie={1} absorbHP={2} ReflectHurt={3}",
                                                                            info.gpos,
                                                                            info.isDie,
                                                                            info.absorbHP,
                                                                            info.reflectHurt));

                    attackCount++;

                    foreach (var effectInfo in info.effectInfo)
                    {
                        BattleDebug.LogSoliderMessage(effectInfo.gpos, string.Format("{0} Hit By {1}: Hurt={2} Heal={3} isDie={4} special effect={5}",
                                                                                    effectInfo.gpos,
                                                                                    info.gpos,
                                                                                    effectInfo.hurt,
                                                                                    effectInfo.heal,
                                                                                    effectInfo.isDie,
                                                                                    effectInfo.specialEffect));
                    }
                }
            }
        }
    }

    public void OutputForHeroAttackInfos()
    {
        BattleLog.Log("Hero Attack Info : ===================================================");

        // Writes each hero attack's skill id to the battle log, attacker side first.
        if (atkHero != null)
        {
            foreach (var pair in atkHeroAttackInfos)
            {
                core.fightReport.fightHeroAttack heroAttackInfo = pair.Value;

                BattleLog.Log("Atk Hero Attack Soliders Below:");

                BattleLog.Log(string.Format("Attack Hero Perform Skill {0}", heroAttackInfo.skillID));

                foreach (var atkSoliderInfo in heroAttackInfo.atkSoldierInfos)
                {

                }
            }
        }

        if (defHero != null)
        {
            foreach (var pair in defHeroAttackInfos)
            {
                core.fightReport.fightHeroAttack heroAttackInfo = pair.Value;

                BattleLog.Log("Def Hero Attack Soliders Below:");

                BattleLog.Log(string.Format("Defence Hero Perform Skill {0}", heroAttackInfo.skillID));

                foreach (var atkSoliderInfo in heroAttackInfo.atkSoldierInfos)
                {

                }
            }
        }
    }

    #region Solider Attack Info
    public void AddSoliderAttackInfo(int time_pos, core.fightReport.fightSoldierAttackInfo solider_attack_info)
    {
        // A null record is ignored with a warning; otherwise records are only appended, so
        // duplicates at the same time are all kept.
        if (solider_attack_info == null)
        {
            Debug.LogWarning("null");
            return;
        }

        SortedDictionary<int, List<core.fightReport.fightSoldierAttackInfo>> gposAttackInfos = null;

        // Gets or creates the per-soldier map, then the per-time list, then appends.
        if (solider_attacks.ContainsKey(solider_attack_info.gpos))
        {
            gposAttackInfos = solider_attacks[solider_attack_info.gpos];
        }
        else
        {
            gposAttackInfos = new SortedDictionary<int, List<core.fightReport.fightSoldierAttackInfo>>();
            solider_attacks[solider_attack_info.gpos] = gposAttackInfos;
        }

        List<core.fightReport.fightSoldierAttackInfo> attackInfos = null;

        if (gposAttackInfos.ContainsKey(time_pos))
        {
            attackInfos = gposAttackInfos[time_pos];
        }
        else
        {
            attackInfos = new List<core.fightReport.fightSoldierAttackInfo>();
            gposAttackInfos[time_pos] = attackInfos;
        }

        attackInfos.Add(solider_attack_info);
    }

    public void LoadSoliderAttackInfos(core.fightReport.data report)
    {
        int count = 0;
        // Every flip's attack records are filed under their flip time, then processed together.
        foreach (var flip in report.flips)
        {
            foreach (var info in flip.attackInfos)
            {
                AddSoliderAttackInfo(flip.curTime, info);
                count++;
            }
        }

        BattleLog.Log(string.Format("Total {0} Solider Attack Infos Loaded", count));

        ProcessAllSoliderAttackInfos();
    }

    public void ProcessAllSoliderAttackInfos()
    {
        // First pass: marks deaths and builds attack spans for every soldier.
        foreach (var pair in solider_attacks)
        {
            ProcessSingleSoliderAttackInfo(pair.Key, pair.Value);
        }

        // Second pass over the same records: for each death found, the dead soldier's move spans
        // are handed to ModifyTypeOfMoveTimeSpansAfterDead with the flip time of that record.
        foreach (var pair in solider_attacks)
        {
            RemoveAllBehaviorAfterDead(pair.Key, pair.Value);
        }
    }
    #endregion

    #region Attack Time Span
    /// <summary>
    /// Id 0 and ids missing from the table both log the same error and return null.
    /// </summary>
    private item_skill GetSkill(int skillId)
    {
        if (skillId == 0)
        {
            Debug.LogError(string.Format("Skill Id {0} Not Exists !", skillId));
            return null;
        }

        item_skill skill = TableManager.GetSkill(skillId);
        if (skill == null)
        {
            Debug.LogError(string.Format("Skill Id {0} Not Exists !", skillId));
            return null;
        }

        return skill;
    }

    private item_skill_model GetHeroSkillModel(int skillId)
    {
        // Hero skills reach their model through the skill row's Skill_Eff field; the model lookup
        // result is returned even when it is null.
        item_skill skill = TableManager.GetSkill(skillId);

        if (skill == null)
        {
            Debug.LogError(string.Format("Skill {0} Not Exists in skill.xlsx", skillId));
            return null;
        }

        item_skill_model skillModel = TableManager.GetSkillModel(skill.Skill_Eff);

        return skillModel;
    }

    private item_skill_model GetSoliderSkillModel(int skillModelId)
    {
        // Model id 0 is treated as invalid here and returns null after an error.
        // GenerateBattleCommandsByAttackTimeSpan passes 0 for default physical attacks, so those
        // get no effect phases.
        if (skillModelId == 0)
        {
            Debug.LogError(string.Format("Solider Physical Skill Id {0} is Invalid !", skillModelId));
            return null;
        }

        item_skill_model skillModel = TableManager.GetSkillModel(skillModelId);
        if (skillModel == null)
        {
            Debug.LogError(string.Format("Solider Physical Skill Model Id {0} is Invalid!", skillModelId));
            return null;
        }

        return skillModel;
    }

    /// <summary>
    /// 计算特效起始时间和结束时间
    /// </summary>
    public void CreateSoliderAttackTimeSpans(int time_pos,
                                             int skillModelId,
                                             SoliderData solider,
                                             core.fightReport.fightSoldierAttackInfo attackInfo)
    {
        //处理默认物理攻击
        if (skillModelId == 0)
        {
            AttackTimeSpan attackSpanData = null;
            // Spans are keyed by the start time BattleUtility derives from the hit time. When
            // another record already starts at that time, its targets are appended to the existing
            // span instead of creating a second span.
            int startTime = BattleUtility.GetSoliderAttackStartTime(time_pos, solider.gpos, skillModelId);

            if (solider.IsAttackTimeSpanExists(startTime))
            {
                attackSpanData = solider.GetAttackTimeSpan(startTime);
                for (int indexEffect = 0; indexEffect < attackInfo.effectInfo.Count; indexEffect++)
                {
                    core.fightReport.fightAttackEffectInfo effectInfo = attackInfo.effectInfo[indexEffect];
                    TargetData targetData = CreateTargetData();
                    targetData.gpos = effectInfo.gpos;
                    targetData.hurt = effectInfo.hurt;
                    targetData.heal = effectInfo.heal;
                    targetData.dead = (effectInfo.isDie == 1);

                    // Absorb and reflect values ride only on the first target of each record, so
                    // their floating numbers appear once per record: with three targets and
                    // absorbHP 40, only the first target carries 40.
                    if (indexEffect > 0)
                    {
                        targetData.absorbHp = 0;
                        targetData.reflectHurt = 0;
                    }
                    else
                    {
                        targetData.absorbHp = attackInfo.absorbHP;
                        targetData.reflectHurt = attackInfo.reflectHurt;
                    }

                    // The report's special effect code is cast directly to AttackSpecialEffect,
                    // which selects the number style and hit effects at command time.
                    targetData.special_effect = (AttackSpecialEffect)effectInfo.specialEffect;
                    attackSpanData.targets.Add(targetData);
                }
            }
            else
            {
                attackSpanData = new AttackTimeSpan();
                attackSpanData.type = TimeSpanType.AttackPhase;
                attackSpanData.isHero = false;
                attackSpanData.gpos = solider.gpos;
                attackSpanData.startTime = BattleUtility.GetSoliderAttackStartTime(time_pos, solider.gpos, skillModelId);
                // The end time and cast time come from BattleUtility for skill model 0; hitTime
                // stays the report time, which is when damage numbers appear.
                attackSpanData.endTime = BattleUtility.GetAttackEndTime(time_pos, skillModelId);
                attackSpanData.skill_id = 0;
                attackSpanData.isAttacker = solider.isAttacker;
                // Default physical attacks are never treated as cast, and they keep skill id 0.
                attackSpanData.isCast = false;
                attackSpanData.castTime = BattleUtility.GetFlyStartTime(time_pos, skillModelId);
                attackSpanData.hitTime = time_pos;
                // IsMultitargetSkill returns false for id 0, so default attacks are single-target.
                attackSpanData.isMultitarget = IsMultitargetSkill(skillModelId);

                for (int indexEffect = 0; indexEffect < attackInfo.effectInfo.Count; indexEffect++)
                {
                    core.fightReport.fightAttackEffectInfo effectInfo = attackInfo.effectInfo[indexEffect];
                    TargetData targetData = CreateTargetData();
                    targetData.gpos = effectInfo.gpos;
                    targetData.hurt = effectInfo.hurt;
                    targetData.heal = effectInfo.heal;
                    targetData.dead = (effectInfo.isDie == 1);

                    if (indexEffect > 0)
                    {
                        targetData.absorbHp = 0;
                        targetData.reflectHurt = 0;
                    }
                    else
                    {
                        targetData.absorbHp = attackInfo.absorbHP;
                        targetData.reflectHurt = attackInfo.reflectHurt;
                    }

                    targetData.special_effect = (AttackSpecialEffect)effectInfo.specialEffect;
                    attackSpanData.targets.Add(targetData);
                }

                solider.AddAttackTimeSpan(attackSpanData);
            }
        }
        else
        {
            // A skill model that fails validation produces no span at all for this record.
            if (!BattleUtility.ValidateSkillModel(skillModelId))
            {
                return;
            }

            AttackTimeSpan attackSpanData = null;
            int startTime = BattleUtility.GetSoliderAttackStartTime(time_pos, solider.gpos, skillModelId);

            //modify attackSpanData if exists
            if (solider.IsAttackTimeSpanExists(startTime))
            {
                attackSpanData = solider.GetAttackTimeSpan(startTime);

                for (int indexEffect = 0; indexEffect < attackInfo.effectInfo.Count; indexEffect++)
                {
                    core.fightReport.fightAttackEffectInfo effectInfo = attackInfo.effectInfo[indexEffect];

                TargetData targetData = CreateTargetData();
                    targetData.gpos = effectInfo.gpos;
                    targetData.hurt = effectInfo.hurt;
                    targetData.heal = effectInfo.heal;
                    targetData.dead = (effectInfo.isDie == 1);

                    if (indexEffect > 0)
                    {
                        targetData.absorbHp = 0;
                        targetData.reflectHurt = 0;
                    }
                    else
                    {
                        targetData.absorbHp = attackInfo.absorbHP;
                        targetData.reflectHurt = attackInfo.reflectHurt;
                    }

                    targetData.special_effect = (AttackSpecialEffect)effectInfo.specialEffect;
                    attackSpanData.targets.Add(targetData);
                }
            }
            else
            {
                attackSpanData = new AttackTimeSpan();
                attackSpanData.type = TimeSpanType.AttackPhase;
                attackSpanData.isHero = false;
                attackSpanData.gpos = solider.gpos;
                attackSpanData.startTime = BattleUtility.GetSoliderAttackStartTime(time_pos, solider.gpos, skillModelId);
                attackSpanData.endTime = BattleUtility.GetAttackEndTime(time_pos, skillModelId);
                // Skill attacks store the model id, which GenerateBattleCommandsByAttackTimeSpan
                // uses to look up the effect phases.
                attackSpanData.skill_id = skillModelId;
                attackSpanData.isAttacker = solider.isAttacker;
                // A skill counts as cast when its fly phase lasts longer than 0 ms.
                attackSpanData.isCast = (BattleUtility.GetFlyElapsedTime(skillModelId) > 0);
                attackSpanData.castTime = BattleUtility.GetFlyStartTime(time_pos, skillModelId);
                attackSpanData.hitTime = time_pos;
                attackSpanData.isMultitarget = IsMultitargetSkill(skillModelId);

                for (int indexEffect = 0; indexEffect < attackInfo.effectInfo.Count; indexEffect++)
                {
                    core.fightReport.fightAttackEffectInfo effectInfo = attackInfo.effectInfo[indexEffect];
                    TargetData targetData = CreateTargetData();
                    targetData.gpos = effectInfo.gpos;
                    targetData.hurt = effectInfo.hurt;
                    targetData.heal = effectInfo.heal;
                    targetData.dead = (effectInfo.isDie == 1);

                    if (indexEffect > 0)
                    {
                        targetData.absorbHp = 0;
                        targetData.reflectHurt = 0;
                    }
                    else
                    {
                        targetData.absorbHp = attackInfo.absorbHP;
                        targetData.reflectHurt = attackInfo.reflectHurt;
                    }

                    targetData.special_effect = (AttackSpecialEffect)effectInfo.specialEffect;
                    attackSpanData.targets.Add(targetData);
                }

                solider.AddAttackTimeSpan(attackSpanData);
            }
        }
    }

    /// <summary>
    /// 处理单个士兵的攻击信息
    /// </summary>
    public void ProcessSingleSoliderAttackInfo(int gpos, SortedDictionary<int, List<core.fightReport.fightSoldierAttackInfo>> attack_infos)
    {
        foreach (var pair in attack_infos)
        {
            foreach (var attack_info in pair.Value)
            {
                // Each record re-checks that the soldier exists; missing soldiers are logged per
                // record and skipped.
                if (!IsSoliderDataExists(gpos))
                {
                    Debug.LogError("Solider No Exists");
                    continue;
                }

                SoliderData solider = GetSoliderData(gpos);
                // A soldier whose model row is missing gets no attack spans.
                item_soldier_model model = BattleUtility.GetSoliderModeBySoliderID(solider.sid);

                if (model == null)
                {
                    Debug.LogError("Solider No Exists");
                    continue;
                }

                //处理攻击者、反射攻击目标士兵的生死状态
                if (attack_info.isDie == 1)
                {
                    //死亡发生在攻击后
                    solider.willDie = true;

                    // The record's own isDie marks the attacker itself as dying after this attack;
                    // its deadTime is copied from the precomputed table and left unchanged when
                    // the table has no entry.
                    if (dictSoliderDieTimes.ContainsKey(attack_info.gpos))
                    {
                        solider.deadTime = dictSoliderDieTimes[attack_info.gpos];
                    }
                    else
                    {
                        Debug.LogError(string.Format("Solider(gpos={0}) Dead Time Does not Exists !", attack_info.gpos));
                    }
                }

                // Every target the report marks as killed is flagged the same way, using its own
                // precomputed death time.
                foreach (var effectInfo in attack_info.effectInfo)
                {
                    if (effectInfo.isDie == 1)
                    {
                        if (!IsSoliderDataExists(effectInfo.gpos))
                        {
                            Debug.LogError("Solider No Exists");
                            continue;
                        }

                        SoliderData victimData = GetSoliderData(effectInfo.gpos);
                        victimData.willDie = true;

                        if (dictSoliderDieTimes.ContainsKey(effectInfo.gpos))
                        {
                            victimData.deadTime = dictSoliderDieTimes[effectInfo.gpos];
                        }
                        else
                        {
                            Debug.LogError(string.Format("Solider(gpos={0}) Dead Time Does not Exists !", effectInfo.gpos));
                        }
                    }
                }

                // The soldier model's physical_attack is the skill model id, and 0 selects the
                // default physical attack branch.
                CreateSoliderAttackTimeSpans(pair.Key, model.physical_attack, solider, attack_info);
            }
        }
    }

    public void RemoveAllBehaviorAfterDead(int gpos, SortedDictionary<int, List<core.fightReport.fightSoldierAttackInfo>> attack_infos)
    {
        // This re-reads the records that ProcessSingleSoliderAttackInfo already used; here it only
        // adjusts move spans of the attacker and of killed targets.
        foreach (var pair in attack_infos)
        {
            foreach (var attack_info in pair.Value)
            {
                if (!IsSoliderDataExists(gpos))
                {
                    Debug.LogError("Solider No Exists");
                    continue;
                }

                SoliderData solider = GetSoliderData(gpos);
                item_soldier_model model = BattleUtility.GetSoliderModeBySoliderID(solider.sid);

                if (model == null)
                {
                    Debug.LogError("Solider No Exists");
                    continue;
                }

                //处理攻击者、反射攻击目标士兵的生死状态
                if (attack_info.isDie == 1)
                {
                    //当死亡时间产生时，生成死亡时间段，修改type
                    solider.ModifyTypeOfMoveTimeSpansAfterDead(pair.Key);
                }

                // Killed targets get their move spans adjusted from the same flip time.
                foreach (var effectInfo in attack_info.effectInfo)
                {
                    if (effectInfo.isDie == 1)
                    {
                        if (!IsSoliderDataExists(effectInfo.gpos))
                        {
                            Debug.LogError("Solider No Exists");
                            continue;
                        }

                        SoliderData victimData = GetSoliderData(effectInfo.gpos);

                        //当死亡时间产生时，生成死亡时间段，修改type
                        victimData.ModifyTypeOfMoveTimeSpansAfterDead(pair.Key);
                    }
                }
            }
        }
    }

    #endregion

    #region Basic Func
    /// <summary>
    /// 根据gpos对SoliderData进行管理
    /// </summary>
    public bool IsSoliderDataExists(int gpos)
    {
        // The only membership test on soliderDatas; every other lookup goes through it.
        return soliderDatas.ContainsKey(gpos);
    }

    public SoliderData CreateSoliderData(int gpos)
    {
        SoliderData data = new SoliderData();
        data.gpos = gpos;
        // The indexer replaces any existing entry with this gpos rather than throwing.
        soliderDatas[gpos] = data;

        return data;
    }

    public SoliderData GetSoliderData(int gpos)
    {
        // Returns null for unknown gpos values.
        if (IsSoliderDataExists(gpos))
        {
            return soliderDatas[gpos];
        }

        return null;
    }
    #endregion

    /// <summary>
    /// 加载英雄攻击信息
    /// </summary>
    public void LoadHeroAttackInfos(core.fightReport.data report)
    {
        int atkHeroCount = 0;
        int defHeroCount = 0;

        // Collects each side's hero attack per flip time; a second attack for a side at the same
        // time is logged and dropped.
        foreach (var flip in report.flips)
        {
            if (flip.atkHeroInfo != null)
            {
                if (atkHeroAttackInfos.ContainsKey(flip.curTime))
                {
                    Debug.LogError("Duplicate Atk Hero Attack Info");
                }
                else
                {
                    atkHeroAttackInfos[flip.curTime] = flip.atkHeroInfo;
                    atkHeroCount++;
                }
            }

            if (flip.defHeroInfo != null)
            {
                // The defender branch skips with continue after a duplicate, which in this loop
                // has the same effect as the attacker's else branch.
                if (defHeroAttackInfos.ContainsKey(flip.curTime))
                {
                    Debug.LogError("Duplicate Def Hero Attack Info");
                    continue;
                }

                defHeroAttackInfos[flip.curTime] = flip.defHeroInfo;
                defHeroCount++;
            }
        }

        BattleLog.Log(string.Format("Total {0} Atk Hero Attack Loaded", atkHeroCount));
        BattleLog.Log(string.Format("Total {0} Def Hero Attack Loaded", defHeroCount));

        ProcessAllHeroAttackInfos();
    }

    public void ProcessAllHeroAttackInfos()
    {
        // The attacker's attacks are processed in time order, then the defender's, which lets
        // silence start and end records pair up in sequence.
        foreach (var heroAttackInfoPair in atkHeroAttackInfos)
        {
            ProcessSingleHeroAttackInfo(true, heroAttackInfoPair.Key, heroAttackInfoPair.Value);
        }

        foreach (var heroAttackInfoPair in defHeroAttackInfos)
        {
            ProcessSingleHeroAttackInfo(false, heroAttackInfoPair.Key, heroAttackInfoPair.Value);
        }
    }

    public void PostProcessAllHeroAttackInfos()
    {
        // Called before TranslateBattleTime, so this is still the untranslated end time, in the
        // same time base as the spans.
        int battleEndTime = GetBattleEndTime();

        HeroSilenceTimeSpan heroSilenceTimeSpan = null;

        // A silence that started but never ended is closed at the battle's end, then the open-span
        // pointer is reset.
        heroSilenceTimeSpan = atkHero.GetCurrHeroSilenceTimeSpan();
        if (heroSilenceTimeSpan != null)
        {
            heroSilenceTimeSpan.endTime = battleEndTime;
            atkHero.ResetCurrHeroSilenceTimeSpan();
        }

        heroSilenceTimeSpan = defHero.GetCurrHeroSilenceTimeSpan();
        if (heroSilenceTimeSpan != null)
        {
            heroSilenceTimeSpan.endTime = battleEndTime;
            defHero.ResetCurrHeroSilenceTimeSpan();
        }
    }

    public bool IsMultitargetSkill(int skillId)
    {
        // Id 0 is not multitarget; otherwise any nonzero multitarget value in the model makes the
        // skill multitarget.
        if (skillId == 0)
            return false;

        item_skill_model skillModel = GetSoliderSkillModel(skillId);

        if (skillModel == null)
        {
            Debug.LogError("Skill Config No Exists");
            return false;
        }

        return !(skillModel.multitarget == 0);
    }

    /// <summary>
    /// 获取战报中技能特效的部分阶段的该阶段开始到结束这段时间内的动画播放时间
    /// </summary>
    public int GetSkillPhaseTime(int skillId, SkillPhaseType phaseType)
    {
        // Returns the duration in ms of one effect stage of a skill model: its configured effect
        // model time converted from seconds. Zero covers an id of 0, a missing model, a stage with
        // no effect or a missing effect row.
        if (skillId == 0)
        {
            Debug.LogError("null skill");
            return 0;
        }

        item_skill_model skillModel = GetSoliderSkillModel(skillId);

        if (skillModel == null)
        {
            Debug.LogError("Skill Config No Exists");
            return 0;
        }

        int effectModelID = 0;

        // Start reads attack_phase, Fly reads fly_phase and Hit reads dmg_phase, not hit_phase.
        switch (phaseType)
        {
            case SkillPhaseType.Start:
                if (skillModel.attack_phase == 0)
                {
                    return 0;
                }
                effectModelID = skillModel.attack_phase;
                break;
            case SkillPhaseType.Fly:
                if (skillModel.fly_phase == 0)
                {
                    return 0;
                }
                effectModelID = skillModel.fly_phase;
                break;
            case SkillPhaseType.Hit:
                if (skillModel.dmg_phase == 0)
                {
                    return 0;
                }
                //skill_hit moved to fly phase
                effectModelID = skillModel.dmg_phase;
                break;
            default:
                break;
        }

        if (effectModelID == 0)
        {
            return 0;
        }

        item_effect_model effectModel = TableManager.GetEffectModel(effectModelID);
        if (effectModel == null)
        {
            Debug.LogError("Effect No Exists");
            return 0;
        }

        // The effect model time is converted to ms by BattleUtility.
        return BattleUtility.GetTimeInMillsecond(effectModel.time);
    }

    public void CreateHeroAttackTimeSpan(int time_pos, HeroData hero, core.fightReport.fightHeroAttack attackInfo)
    {
        // Skill id 0 creates no attack span; only the silence handling below applies to such a
        // record.
        if (attackInfo.skillID != 0)
        {
            if (!BattleUtility.ValidateSkill(attackInfo.skillID))
            {
                return;
            }

            item_skill_model skillModel = GetHeroSkillModel(attackInfo.skillID);

            AttackTimeSpan heroAttackSpan = new AttackTimeSpan();
            heroAttackSpan.type = TimeSpanType.AttackPhase;
            heroAttackSpan.isHero = true;
            // Hero spans carry gpos 0; isHero and isAttacker pick the ragdoll at command time.
            heroAttackSpan.gpos = 0;
            heroAttackSpan.isAttacker = hero.isAttacker;
            TargetData targetData = null;

            foreach (var atkSoliderInfo in attackInfo.atkSoldierInfos)
            {
                targetData = CreateTargetData();
                targetData.gpos = atkSoliderInfo.gpos;
                targetData.hurt = atkSoliderInfo.hurt;
                targetData.heal = atkSoliderInfo.heal;
                targetData.dead = (atkSoliderInfo.isDie == 1);
                // Hero targets are always Normal and carry no absorb or reflect values, but they
                // do carry the buff time.
                targetData.special_effect = AttackSpecialEffect.Normal;
                targetData.buffTime = atkSoliderInfo.buffTime;
                heroAttackSpan.targets.Add(targetData);
            }

            // The projectile is taken to travel 3000 units per second: a distance of 1500 gives
            // 0.5 s, which rounds to 500 ms of flight.
            float distance = BattleUtility.CalcHeroFlyEffectDistance(hero.isAttacker, hero.hid, skillModel.fly_phase, heroAttackSpan.targets);
            int flyTime = GetTimeInMillsecond(distance / 3000f);

            // Both the start and the cast time move earlier by the flight time, so the projectile
            // lands at the report's hit time.
            heroAttackSpan.startTime = BattleUtility.GetHeroAttackStartTime(time_pos, hero.isAttacker, skillModel.id) - flyTime;
            heroAttackSpan.endTime = BattleUtility.GetAttackEndTime(time_pos, skillModel.id);
            heroAttackSpan.isCast = (flyTime > 0);
            heroAttackSpan.castTime = time_pos - flyTime;
            heroAttackSpan.hitTime = time_pos;
            heroAttackSpan.skill_id = skillModel.id;

            hero.AddAttackTimeSpan(heroAttackSpan);
        }

        // inSilence 1 opens a silence span at this time, and inSilence 2 closes the currently open
        // one here; unclosed spans are finished by PostProcessAllHeroAttackInfos.
        if (attackInfo.inSilence == 1)
        {
            hero.AddHeroSilenceTimeSpan(time_pos, time_pos);
        }
        else if (attackInfo.inSilence == 2)
        {
            HeroSilenceTimeSpan heroSilence = hero.GetCurrHeroSilenceTimeSpan();
            if (heroSilence == null)
            {
                Debug.LogError("Curr Hero Silence is Null");
            }
            else
            {
                heroSilence.endTime = time_pos;
            }
        }
    }

    public void ProcessSingleHeroAttackInfo(bool isAttacker, int time_pos, core.fightReport.fightHeroAttack attack_info)
    {
        HeroData hero = null;
        if (isAttacker)
        {
            hero = atkHero;
        }
        else
        {
            hero = defHero;
        }

        // A hero attack already stored under this time is rejected.
        if (hero.IsAttackTimeSpanExists(time_pos))
        {
            Debug.LogError("Duplicate Hero Attack");
            return;
        }

        // Without a hero model row nothing is produced for this attack: no kills, no span and no
        // buffs.
        item_hero_model heroModel = TableManager.GetHeroModelConfig(hero.hid);
        if (heroModel == null)
        {
            Debug.LogError(string.Format("Hero {0} No Exists", hero.hid));
            return;
        }

        item_skill_model skillModel = null;
        if (attack_info.skillID != 0)
        {
            skillModel = GetHeroSkillModel(attack_info.skillID);
            if (skillModel == null)
            {
                Debug.LogError("Hero Skill Is Null");
            }
            else
            {
                foreach (var atkSoliderInfo in attack_info.atkSoldierInfos)
                {
                    // Unlike soldier attacks, hero kills mark the victim and adjust its move spans
                    // right away, using the precomputed death time.
                    if (atkSoliderInfo.isDie == 1)
                    {
                        SoliderData soliderData = GetSoliderData(atkSoliderInfo.gpos);
                        if (soliderData == null)
                        {
                            Debug.LogError("Solider is Null");
                            continue;
                        }

                        //战报可靠
                        soliderData.willDie = true;
                        if (dictSoliderDieTimes.ContainsKey(atkSoliderInfo.gpos))
                        {
                            soliderData.deadTime = dictSoliderDieTimes[atkSoliderInfo.gpos];
                        }
                        else
                        {
                            Debug.LogError(string.Format("Solider(gpos={0}) Dead Time Does not Exists !", atkSoliderInfo.gpos));
                        }
                        soliderData.ModifyTypeOfMoveTimeSpansAfterDead(time_pos);
                    }
                }
            }
        }

        //生成攻击时间段
        CreateHeroAttackTimeSpan(time_pos, hero, attack_info);

        //生成buff，buff与攻击时机不同，不是同一个循环内部
        if (skillModel != null && skillModel.buff_phase != 0)
        {
            //the buff should have the same effect as physical buff
            //and the buff attack may show up later than the attack action start
            foreach (var soldierInfo in attack_info.atkSoldierInfos)
            {
                //weakness buff
                item_skill_model skillModelNew = GetHeroSkillModel(attack_info.skillID);
                // The model is looked up again for each target; a null result skips only that
                // target.
                if (skillModelNew == null)
                {
                    continue;
                }

                // Each target gets a non-stun buff span, already complete, running from the hit
                // time for that target's buffTime: at time 3000 with buffTime 1500 it covers 3000
                // to 4500.
                BuffTimeSpan buffTimeSpan = new BuffTimeSpan();
                buffTimeSpan.gpos = soldierInfo.gpos;
                buffTimeSpan.isStun = false;
                buffTimeSpan.skillId = skillModelNew.buff_phase;
                buffTimeSpan.startTime = time_pos;
                buffTimeSpan.endTime = time_pos + soldierInfo.buffTime;
                buffTimeSpan.completed = true;

                SoliderData solider = GetSoliderData(soldierInfo.gpos);
                if (solider == null)
                {
                    Debug.LogError(string.Format("Solider {0} is Null", soldierInfo.gpos));
                    continue;
                }

                solider.AddSkillBuffTimeSpan(buffTimeSpan);
            }
        }
    }
    #endregion

    public void ClearBattleReport()
    {
        // dictSoliderDieTimes, _battleEndTime and preLoadSkillModelIDSet are not touched here; the
        // first two are rebuilt by their own calculate methods early in ConvertBattleReport.
        atkHero.Clear();
        defHero.Clear();

        atkHeroAttackInfos.Clear();
        defHeroAttackInfos.Clear();

        solider_attacks.Clear();
        solider_move_dict.Clear();
        soliderDatas.Clear();

        bloodDataDict.Clear();
        _soliderStunBuffs.Clear();

        _tempRagdollList.Clear();
        hsAttackSoliders.Clear();
        hsDefenceSoliders.Clear();
    }

    public int GetTranslateTime()
    {
        // minTime starts at 0, so the result is the earliest span time found or 0, whichever is
        // smaller; it is never positive.
        int curr = 0;
        int minTime = 0;
        foreach (var soliderPair in soliderDatas)
        {
            curr = soliderPair.Value.GetTranslateTime();
            if (curr < minTime)
            {
                minTime = curr;
            }
        }

        curr = atkHero.GetTranslateTime();
        if (curr < minTime)
        {
            minTime = curr;
        }

        curr = defHero.GetTranslateTime();
        if (curr < minTime)
        {
            minTime = curr;
        }

        return minTime;
    }

    public void PreLoadSkillModelEffect(int effectModelID)
    {
        // Resources.Load runs only for a nonzero id with an effect row; the loaded asset is not
        // kept here.
        if (effectModelID == 0)
            return;

        item_effect_model effectModel = TableManager.GetEffectModel(effectModelID);
        if (effectModel == null)
            return;

        Resources.Load(effectModel.prefab);
    }

    public void PreLoadSkillModels()
    {
        item_skill_model skillModel = null;

        // Every nonzero stage of each listed skill model is preloaded: attack, fly, hit, damage
        // and buff.
        foreach (var id in preLoadSkillModelIDSet)
        {
            skillModel = TableManager.GetSkillModel(id);
            if (skillModel == null)
            {
                Debug.LogError(string.Format("Skill Model Item {0} Does not Exists !", id));
                continue;
            }

            if (skillModel.attack_phase != 0)
            {
                PreLoadSkillModelEffect(skillModel.attack_phase);
            }

            if (skillModel.fly_phase != 0)
            {
                PreLoadSkillModelEffect(skillModel.fly_phase);
            }

            if (skillModel.hit_phase != 0)
            {
                PreLoadSkillModelEffect(skillModel.hit_phase);
            }

            if (skillModel.dmg_phase != 0)
            {
                PreLoadSkillModelEffect(skillModel.dmg_phase);
            }

            if (skillModel.buff_phase != 0)
            {
                PreLoadSkillModelEffect(skillModel.buff_phase);
            }
        }
    }

    public void ConvertBattleReport(core.fightReport.data report)
    {
        //日志输出系统
        BattleLog.ClearLog();

        // State from any earlier report is wiped before anything is read from the new one.
        ClearBattleReport();
        BattleLog.Log("Clear Battle Report");

        OutputOriginReport(report);

        PreLoadSkillModels();

        // The end and death times come first because move-span building caps spans with
        // GetSoliderEndTime, and attack processing copies deadTime from the death table.
        CalculateBattleEndTime(report);
        CalculateSoliderDieTimes(report);
        // Site info creates every SoliderData entry; all later loaders expect them to exist.
        LoadSiteInfo(report);
        BattleLog.Log("Load Battle Site Infos");

        // Move spans must exist before attack loading, because its death pass rewrites move spans
        // after each death.
        LoadSoliderMoveInfos(report);
        BattleLog.Log("Load Solider Move Infos");
        OutputLogForSoliderMoveSpans();
        BattleLog.Log("\n");
        OutputLogForSoliderMoveInfos();
        BattleLog.Log("Output Solider Move Info Log");

        LoadSoliderAttackInfos(report);
        BattleLog.Log("Load Solider Attack Infos");
        BattleLog.Log("\n");
        OutputLogForSoliderAttackInfos();
        BattleLog.Log("Output Solider Attack Info Log");

        // Stun buffs come after attack processing, since an unclosed stun span is ended at the
        // soldier's deadTime, which attack processing sets.
        LoadStunBuffInfos(report);
        BattleLog.Log("Output Stun Buff Infos Log");

        ProcessBloodRefreshDatas(report);
        BattleLog.Log("Process Blood Refresh Data");

        // Move spans are merged only for soldiers whose spans fail validation.
        foreach (var soliderPair in soliderDatas)
        {
            if (!soliderPair.Value.ValidateMoveInfos())
            {
                soliderPair.Value.MergeMoveInfos();
            }
        }
        BattleLog.Log("Merge Move Infos");

        foreach (var soliderPair in soliderDatas)
        {
            soliderPair.Value.ValidateAttackTimeSpans();
        }
        BattleLog.Log("Detect Abnormal Attacks");

        // Hero attacks run after the soldier passes; their kills adjust move spans directly, and
        // PostProcess then closes open silences at the battle end.
        LoadHeroAttackInfos(report);
        BattleLog.Log("Load Hero Attack Inofs");
        BattleLog.Log("\n");
        OutputForHeroAttackInfos();
        BattleLog.Log("Output Hero Attack Info Log");
        PostProcessAllHeroAttackInfos();

        // Runs after every source of death has touched the move spans.
        foreach (var soliderPair in soliderDatas)
        {
            soliderPair.Value.RemoveUnnecessaryDeadMoveTimeSpan();
        }

        //整体时间平移
        int storyTime = GetTranslateTime() - 1000;

        // Example: if the earliest span starts at -300, GetTranslateTime returns -300 and the
        // delta is -1300, so every time grows by 1300 and the earliest start lands at 1000; if
        // nothing is below 0, everything moves 1000 ms later.
        TranslateBattleTime(storyTime);
        // Positions are converted only after every span is final.
        TranslateBattlePosition();

        //输出客户端战报
        BattleLog.Log("\n");
        OutputClientBattleReport();
        BattleLog.Log("Print Final Client Battle Report");
    }

    /// <summary>
    /// Subtracts deltaTime from soldier spans, both heroes, blood snapshots and the end time, so
    /// all of them stay in one time base; ConvertBattleReport passes a negative delta, which pushes
    /// everything later.
    /// </summary>
    public void TranslateBattleTime(int deltaTime)
    {
        foreach (var solider in soliderDatas)
        {
            solider.Value.TranslateTime(deltaTime);
        }

        atkHero.TranslateTime(deltaTime);
        defHero.TranslateTime(deltaTime);

        BattleLog.Log("Translate Time To From Zero");

        //平移血条时间
        TranslateBloodRefreshDataTime(deltaTime);

        _battleEndTime -= deltaTime;
    }

    public void TranslateBattlePosition()
    {
        Ragdoll ragdoll = null;
        foreach (var solider in soliderDatas)
        {
            // After the SoliderData conversions, the ragdoll is placed on its final originPos,
            // keeping its own z.
            solider.Value.TranslatePosition();
            solider.Value.ConvertPositionToScreen();

            ragdoll = GetSolider(solider.Value.gpos);
            ragdoll.Position = new Vector3(solider.Value.originPos.x, solider.Value.originPos.y, ragdoll.Position.z);
            
            BattleLog.Log(string.Format("[Final Origin Pos] gpos={0}, originPos={1}", solider.Value.gpos, solider.Value.originPos));
        }

        BattleLog.Log("Convert Position To Screen");
    }

    public void OutputClientBattleReport()
    {
        BattleLog.Log("========== Client Battle Report Starting... ==========");

        BattleLog.Log("--------- Attack Hero -----------");
        // Writes every hero attack span and every soldier's move and attack spans to the debug
        // logs for comparison with the raw report output.
        foreach (var atkHeroAttackSpan in atkHero.attackInfos)
        {
            AttackTimeSpan attackSpan = atkHeroAttackSpan.Value;
            BattleDebug.LogSoliderMessage(attackSpan.gpos, string.Format("[Solider Attack] startTime={0} endTime={1} type={2} is_hero={3} gpos={4} is_cast={5} cast_time={6} hit_time={7} multitarget={8} target_count={9}",
                                                    attackSpan.startTime,
                                                    attackSpan.endTime,
                                                    attackSpan.type,
                                                    attackSpan.isHero,
                                                    attackSpan.gpos,
                                                    attackSpan.isCast,
                                                    attackSpan.castTime,
                                                    attackSpan.hitTime,
                                                    attackSpan.isMultitarget,
                                                    attackSpan.targets.Count));
        }

        foreach (var defHeroAttackSpan in defHero.attackInfos)
        {
            AttackTimeSpan attackSpan = defHeroAttackSpan.Value;
            BattleDebug.LogSoliderMessage(attackSpan.gpos, string.Format("[Solider Attack] startTime={0} endTime={1} type={2} is_hero={3} gpos={4} is_cast={5} cast_time={6} hit_time={7} multitarget={8} target_count={9}",
                                                    attackSpan.startTime,
                                                    attackSpan.endTime,
                                                    attackSpan.type,
                                                    attackSpan.isHero,
                                                    attackSpan.gpos,
                                                    attackSpan.isCast,
                                                    attackSpan.castTime,
                                                    attackSpan.hitTime,
                                                    attackSpan.isMultitarget,
                                                    attackSpan.targets.Count));
        }
        BattleLog.Log("--------- Defence Hero ----------");

        BattleLog.Log("--------- Soliders --------------");
        foreach (var soliderPair in soliderDatas)
        {
            SoliderData soliderData = soliderPair.Value;
            BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("[Solider] gpos={0}", soliderData.gpos));

            foreach (var move in soliderData.moveInfos)
            {
                MoveTimeSpan moveSpan = move.Value;
                BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("[Solider Move] startTime={0} endTime={1} startPos={2} endPos={3} type={4}",
                                                                                moveSpan.startTime,
                                                                                moveSpan.endTime,
                                                                                moveSpan.startPos,
                                                                                moveSpan.endPos,
                                                                                moveSpan.type.ToString()));
            }

            foreach (var attack in soliderData.attackInfos)
            {
                AttackTimeSpan attackSpan = attack.Value;
                BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("[Solider Attack] startTime={0} endTime={1} type={2} is_hero={3} gpos={4} is_cast={5} cast_time={6} hit_time={7} multitarget={8} target_count={9}",
                                                                                attackSpan.startTime,
                                                                                attackSpan.endTime,
                                                                                attackSpan.type,
                                                                                attackSpan.isHero,
                                                                                attackSpan.gpos,
                                                                                attackSpan.isCast,
                                                                                attackSpan.castTime,
                                                                                attackSpan.hitTime,
                                                                                attackSpan.isMultitarget,
                                                                                attackSpan.targets.Count));
            }
        }
        BattleLog.Log("========== Client Battle Report Finishing... ==========");
    }

    /// <summary>
    /// 将时间转换为秒为单位
    /// </summary>
    public float GetRealTime(int time)
    {
        // Milliseconds to seconds: 2500 becomes 2.5.
        return time * 0.001f;
    }

    public int GetTimeInMillsecond(float realTime)
    {
        // Seconds to milliseconds, rounded to the nearest ms: 0.4996 becomes 500.
        return (int)Math.Round(realTime * 1000);
    }

    /// <summary>
    /// Returns null when BattleFormal has no hero on the requested side.
    /// </summary>
    public Ragdoll GetHero(bool isAttacker)
    {
        if (isAttacker)
        {
            Character character = Singleton<BattleFormal>.Instance.GetAttHero();

            if (character == null)
            {
                return null;
            }

            return character.Role;
        }
        else
        {
            Character character = Singleton<BattleFormal>.Instance.GetDefHero();

            if (character == null)
            {
                return null;
            }

            return character.Role;
        }
    }

    public void GenerateBattleCommands()
    {
        //哨兵，标记战斗开始
        BattleLog.Log("StartBattle");

        // Soldier commands are generated first, then each hero's, then the result commands at the
        // battle end.
        GenerateSoliderBattleCommands();

        GenerateHeroBattleCommands(true); //成功
        GenerateHeroBattleCommands(false);//成功

        //system command
        int endTime = GetBattleEndTime();

        BattleData data = GameData.globalData.battleData;
        // The result type comes from the report held in the global battle data, not from the
        // report passed to ConvertBattleReport.
        FightResult result = (FightResult)data._report.report.result.resultType;
        if (result == FightResult.LeftWin)
        {
            ScreenLog.LogMessage(string.Format("[Battle Result] left win, end time={0}", endTime));
            BattleCommandUtil.RagdollVictory(endTime, GetAtkHero());
            BattleCommandUtil.RagdollFail(endTime, GetDefHero());

            // Surviving soldiers of the winning side also get a victory command; soldiers flagged
            // willDie and the losing side's soldiers get none. Results other than LeftWin and
            // RightWin add no victory or fail commands.
            foreach (var sodliderPair in soliderDatas)
            {
                SoliderData soliderData = sodliderPair.Value;
                if (!soliderData.isAttacker)
                    continue;

                if (soliderData.willDie)
                    continue;

                BattleCommandUtil.RagdollVictory(endTime, GetSolider(soliderData.gpos));
            }
        }
        else if (result == FightResult.RightWin)
        {
            ScreenLog.LogMessage(string.Format("[Battle Result] right win, end time={0}", endTime));
            BattleCommandUtil.RagdollFail(endTime, GetAtkHero());
            BattleCommandUtil.RagdollVictory(endTime, GetDefHero());

            foreach (var sodliderPair in soliderDatas)
            {
                SoliderData soliderData = sodliderPair.Value;
                if (soliderData.isAttacker)
                    continue;

                if (soliderData.willDie)
                    continue;

                BattleCommandUtil.RagdollVictory(endTime, GetSolider(soliderData.gpos));
            }
        }

        // The battle ends 800 ms after the last flip's time, as translated.
        BattleCommandUtil.EndBattle(endTime + 800);
    }

    private void GenerateSoliderBattleCommands()
    {
        Ragdoll solider = null;

        // Each soldier's commands are emitted in this order: summon, moves, death or end marker,
        // stun buffs, skill buffs, attacks; blood-bar commands follow after all soldiers.
        foreach (var pair in soliderDatas)
        {
            SoliderData soliderData = pair.Value;

            //debug log
            Vector2 vector = HotScreen.ScreenToWorld(soliderData.originPos);
            // The converted origin is only logged here.
            BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("{0} Origin Pos {1}", soliderData.gpos, new Vector3(vector.x, vector.y, soliderData.originPos.z)));

            //随时间召唤士兵
            if (soliderData.isSummoned)
            {
                // Summoned soldiers get effect model 30003 at their summon time when that effect
                // row exists, and a visibility command at that time, since LoadSiteInfo hid them.
                Vector3 loc = soliderData.originPos;
                item_effect_model effectModel = TableManager.GetEffectModel(30003);
                if (effectModel != null)
                {
                    BattleCommandUtil.SceneEffect(soliderData.summonTime, 30003, loc);
                    Debug.Log("summon effect time: " + (soliderData.summonTime - BattleUtility.GetTimeInMillsecond(effectModel.time)));
                }

                GetSolider(soliderData.gpos).Position = soliderData.originPos;
                BattleCommandUtil.RagdollSetVisible(soliderData.summonTime, GetSolider(soliderData.gpos), true);
                Debug.Log("summon time: " + soliderData.summonTime);
            }

            // This null check comes after the summon block, which already used the ragdoll.
            solider = GetSolider(soliderData.gpos);
            if (solider == null)
            {
                Debug.LogError(string.Format("Solider {0} Does not Exists !", soliderData.gpos));
                continue;
            }

            // The ragdoll starts at its final originPos, keeping its own z.
            solider.Position = new Vector3(soliderData.originPos.x, soliderData.originPos.y, solider.Position.z);

            //generate battle commands by solider move time span
            foreach (var moveInfo in pair.Value.moveInfos)
            {
                MoveTimeSpan moveTimeSpan = moveInfo.Value;
                // Each move span type maps to one command family: Idle, MoveAhead, Fallback or
                // Dead.
                switch (moveTimeSpan.type)
                {
                    case TimeSpanType.Idle:
                        BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("Time {0}: {1} Idle, elapsed {2}", moveTimeSpan.startTime, soliderData.gpos, moveTimeSpan.ElapsedTime()));

                        // Zero-length idle spans produce no command.
                        if (moveTimeSpan.ElapsedTime() > 0)
                        {
                            BattleCommandUtil.RagdollForceIdle(moveTimeSpan.startTime, moveTimeSpan.ElapsedTime(), GetSolider(soliderData.gpos), soliderData.gpos);
                        }
                        break;
                    case TimeSpanType.MoveAhead:
                        BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("Time {0}: {1} Move Ahead from {2} to {3}, elapsed {4}",
                                                                                        moveTimeSpan.startTime,
                                                                                        soliderData.gpos,
                                                                                        moveTimeSpan.startPos,
                                                                                        moveTimeSpan.endPos,
                                                                                        moveTimeSpan.ElapsedTime()));

                        BattleCommandUtil.LogBattleMessage(moveTimeSpan.startTime, string.Format("[Solider Move] gpos={0}, prefab={1}, from={2}, to={3}, startTime={4}, endTime={5}",
                                                                                        soliderData.gpos,
                                                                                        GetSolider(soliderData.gpos).PrefabName,
                                                                                        moveTimeSpan.startPos, moveTimeSpan.endPos,
                                                                                        moveTimeSpan.startTime, moveTimeSpan.endTime));

                        BattleCommandUtil.RagdollMoveFromTo(moveTimeSpan.startTime, GetSolider(soliderData.gpos), moveTimeSpan.startPos, moveTimeSpan.endPos, moveTimeSpan.ElapsedTime(), soliderData.gpos);

                        BattleCommandUtil.LogBattleMessage(moveTimeSpan.endTime, string.Format("[Solider Stop Move] gpos={0}, prefab={1}, startTime={2}",
                                                                                        soliderData.gpos,
                                                                                        GetSolider(soliderData.gpos).PrefabName,
                                                                                        moveTimeSpan.endTime));
                        break;
                    case TimeSpanType.Fallback:
                        BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("Time {0}: {1} Fallback, from {2} to {3} elapsed {4}",
                                                                                        moveTimeSpan.startTime,
                                                                                        soliderData.gpos,
                                                                                        moveTimeSpan.startPos,
                                                                                        moveTimeSpan.endPos,
                                                                                        moveTimeSpan.ElapsedTime()));

                        BattleCommandUtil.LogBattleMessage(moveTimeSpan.startTime, string.Format("[Solider Fallback] gpos={0}, prefab={1}, from={2}, to={3}, startTime={4}, endTime={5}",
                                                                                        soliderData.gpos,
                                                                                        GetSolider(soliderData.gpos).PrefabName,
                                                                                        moveTimeSpan.startPos,
                                                                                        moveTimeSpan.endPos,
                                                                                        moveTimeSpan.startTime,
                                                                                        moveTimeSpan.endTime));

                        BattleCommandUtil.RagdollFallbackFromToAndFlash(moveTimeSpan.startTime, GetSolider(soliderData.gpos), moveTimeSpan.startPos, moveTimeSpan.endPos, moveTimeSpan.ElapsedTime(), soliderData.gpos);

                        break;
                    case TimeSpanType.Dead:
                        BattleDebug.LogSoliderMessage(soliderData.gpos, string.Format("Time {0}: {1} Dead, elapsed {2}", moveTimeSpan.startTime, soliderData.gpos, moveTimeSpan.ElapsedTime()));

                        BattleCommandUtil.LogBattleMessage(moveTimeSpan.startTime, string.Format("[Solider Die] gpos={0}, prefab={1}, startTime={2}, endTime={3}",
                                                                                                soliderData.gpos,
                                                                                                GetSolider(soliderData.gpos).PrefabName,
                                                                                                moveTimeSpan.startTime,
                                                                                                moveTimeSpan.endTime));

                        // Dead spans start at their dictionary key, then play the death sound and
                        // fade out at the span's end.
                        BattleCommandUtil.RagdollDie(moveInfo.Key, moveTimeSpan.ElapsedTime(), GetSolider(soliderData.gpos), soliderData.gpos);
                        BattleCommandUtil.RagdollSound(moveInfo.Key, GetSolider(soliderData.gpos), "Data/Sound/dead", 1f);
                        BattleCommandUtil.RagdollFadeOut(moveTimeSpan.endTime, GetSolider(soliderData.gpos));
                        break;
                    default:
                        Debug.LogError("Error Move Type");
                        break;
                }
            }

            // A soldier flagged willDie dies at its precomputed deadTime, for the length of its
            // Die_01 animation; the fade-out starts once that animation ends.
            if (soliderData.willDie)
            {
                //Make sure that the solider has died
                int startTime = soliderData.deadTime;

                BattleCommandUtil.LogBattleMessage(startTime, string.Format("[Solider Die] gpos={0}, prefab={1}, startTime={2}",
                                                                                        soliderData.gpos,
                                                                                        GetSolider(soliderData.gpos).PrefabName,
                                                                                        startTime));
                 
                Ragdoll ragdoll = GetSolider(soliderData.gpos);
                BattleCommandUtil.RagdollDie(startTime, ragdoll.GetAnimTime("Die_01"), ragdoll, soliderData.gpos);
                GenerateSoliderDeadSoundCommand(startTime, ragdoll, soliderData.gpos);
                BattleCommandUtil.RagdollFadeOut(startTime + ragdoll.GetAnimTime("Die_01"), ragdoll);
            }
            else
            {
                // A surviving soldier only gets a log marker at its deadTime value; no ragdoll
                // command is issued.
                int startTime = soliderData.deadTime;
                BattleCommandUtil.LogBattleMessage(startTime, string.Format("[Solider End] gpos={0}, prefab={1}, startTime={2}",
                                                                                        soliderData.gpos,
                                                                                        GetSolider(soliderData.gpos).PrefabName,
                                                                                        startTime));
                Ragdoll ragdoll = GetSolider(soliderData.gpos);
            }

            // Each stun span becomes an add-buff command at its start, lasting its elapsed time,
            // and a remove-buff command at its end.
            foreach (var buffInfo in soliderData.stunBuffInfos)
            {
                BuffTimeSpan buffTimeSpan = buffInfo.Value;
                BattleCommandUtil.LogBattleMessage(buffTimeSpan.startTime, string.Format("[Stun Buff] gpos={0}, skill id={1}, startTime={2}, endTime={3}",
                                                                                        soliderData.gpos,
                                                                                        buffTimeSpan.skillId,
                                                                                        buffTimeSpan.startTime,
                                                                                        buffTimeSpan.endTime));
                BattleCommandUtil.RagdollAddBuff(buffTimeSpan.startTime, buffTimeSpan.ElapsedTime(), GetSolider(soliderData.gpos), buffTimeSpan.skillId);
                BattleCommandUtil.RagdollRemoveBuff(buffTimeSpan.endTime, GetSolider(soliderData.gpos), buffTimeSpan.skillId);
            }

            // Hero skill buffs are emitted the same way, using the skill model's buff phase id.
            foreach (var buffInfo in soliderData.skillBuffInfos)
            {
                BuffTimeSpan buffTimeSpan = buffInfo.Value;
                BattleCommandUtil.LogBattleMessage(buffTimeSpan.startTime, string.Format("[Skill Buff] gpos={0}, skill id={1}, startTime={2}, endTime={3}",
                                                                                        soliderData.gpos,
                                                                                        buffTimeSpan.skillId,
                                                                                        buffTimeSpan.startTime,
                                                                                        buffTimeSpan.endTime));
                BattleCommandUtil.RagdollAddBuff(buffTimeSpan.startTime, buffTimeSpan.ElapsedTime(), GetSolider(soliderData.gpos), buffTimeSpan.skillId);
                BattleCommandUtil.RagdollRemoveBuff(buffTimeSpan.endTime, GetSolider(soliderData.gpos), buffTimeSpan.skillId);
            }

            // Attack spans are turned into commands after the soldier's moves, death and buffs.
            foreach (var attackInfo in pair.Value.attackInfos)
            {
                AttackTimeSpan attackTimeSpan = attackInfo.Value;
                GenerateBattleCommandsByAttackTimeSpan(attackTimeSpan);
            }
        }

        //generate battle commands for updte blood
        foreach (var bloodInfo in bloodDataDict)
        {
            // One blood-bar command per snapshot, at its translated time.
            BattleCommandUtil.RefreshBloodBar(bloodInfo.Value.time_pos, bloodInfo.Value.LeftBloodAmount, bloodInfo.Value.RightBloodAmount);
        }
    }

    /// <summary>
    /// Builds the label used in attack log lines: a side name for heroes, the gpos as text for
    /// soldiers.
    /// </summary>
    private string GetRagdollName(bool isHero, bool isAttacker, int gpos)
    {
        string ragdollName = string.Empty;

        if (isHero)
        {
            if (isAttacker)
            {
                ragdollName = "Left Side Hero";
            }
            else
            {
                ragdollName = "Right Side Hero";
            }
        }
        else
        {
            ragdollName = gpos.ToString();
        }

        return ragdollName;
    }

    /// <summary>
    /// A default attack (id 0) is given 240 ms; otherwise the Start stage duration of the skill
    /// model is used.
    /// </summary>
    private int GetAttackElapsedTime(int skillId)
    {
        if (skillId == 0)
        {
            return 240;
        }

        return GetSkillPhaseTime(skillId, SkillPhaseType.Start);
    }

    /// <summary>
    /// Default attacks have no fly stage, so id 0 gives 0.
    /// </summary>
    private int GetFlyElapsedTime(int skillId)
    {
        if (skillId == 0)
        {
            return 0;
        }

        return GetSkillPhaseTime(skillId, SkillPhaseType.Fly);
    }

    /// <summary>
    /// Default attacks have no hit stage, so id 0 gives 0; otherwise the Hit stage, which reads
    /// dmg_phase.
    /// </summary>
    private int GetHitElapsedTime(int skillId)
    {
        if (skillId == 0)
        {
            return 0;
        }
        return GetSkillPhaseTime(skillId, SkillPhaseType.Hit);
    }

    private void GenerateSoliderDeadSoundCommand(int startTime, Ragdoll ragdoll, int gpos)
    {
        SoliderData soliderData = GetSoliderData(gpos);
        if (soliderData == null)
        {
            return;
        }

        // No command is issued when the soldier, its model or its dead_sound is missing; a sound
        // id with no config row is logged.
        item_soldier_model model = BattleUtility.GetSoliderModeBySoliderID(soliderData.sid);
        if (model == null)
        {
            return;
        }

        if (model.dead_sound == 0)
        {
            return;
        }

        item_moviesound audio_config = TableManager.GetMovieSoundConfig(model.dead_sound);
        if (audio_config == null)
        {
            Debug.LogError(string.Format("Sound {0} Does not Exists In moviesound.xlsx", model.dead_sound));
        }
        else
        {
            BattleCommandUtil.RagdollSound(startTime, ragdoll, audio_config.Name, audio_config.Volumn);
        }
    }

    private void GenerateSoliderRoarSoundCommand(int startTime, Ragdoll ragdoll, int gpos)
    {
        // Random.Range(0, 100) returns 0 to 99, so values 70 to 99 pass and a roar plays on about
        // 30 percent of attacks.
        int randNum = UnityEngine.Random.Range(0, 100);
        if (randNum < 70)
        {
            return;
        }

        SoliderData soliderData = GetSoliderData(gpos);
        if (soliderData == null)
        {
            return;
        }

        item_soldier_model model = BattleUtility.GetSoliderModeBySoliderID(soliderData.sid);
        if (model == null)
        {
            return;
        }

        // roar_sounds is a semicolon-separated list of sound ids, one of which is picked at
        // random; an empty entry, "0" or text that does not parse as a number plays nothing.
        string roar_sound = model.roar_sounds.Trim();
        if (roar_sound == string.Empty)
        {
            return;
        }

        string[] sounds = roar_sound.Split(';');
        if (sounds.Length <= 0)
        {
            return;
        }

        int rand = 0;
        // The int Range excludes its upper bound, so every index of the array can be picked.
        rand = UnityEngine.Random.Range(0, sounds.Length);

        string sound = sounds[rand].Trim();
        if (sound == string.Empty || sound == "0")
            return;

        int soundite_id = 0;
        bool result = int.TryParse(sound, out soundite_id);
        if (!result || soundite_id == 0)
            return;

        item_moviesound audio_config = TableManager.GetMovieSoundConfig(soundite_id);
        if (audio_config == null)
        {
            Debug.LogError(string.Format("Sound {0} Does not Exists In moviesound.xlsx !", soundite_id));
        }
        else
        {
            BattleCommandUtil.RagdollSound(startTime, ragdoll, audio_config.Name, audio_config.Volumn);
        }
    }

    private void GenerateHeroRoarSoundCommand(int startTime, Ragdoll ragdoll, bool isAttacker)
    {
        int randNum = UnityEngine.Random.Range(0, 100);
        if (randNum < 70)
        {
            return;
        }

        HeroData hero = null;
        if (isAttacker)
        {
            hero = atkHero;
        }
        else
        {
            hero = defHero;
        }

        // Same roar selection as for soldiers, using the hero model's list.
        item_hero_model model = TableManager.GetHeroModelConfig(hero.hid);
        if (model == null)
        {
            return;
        }

        string roar_sound = model.roar_sounds.Trim();
        if (roar_sound == string.Empty)
        {
            return;
        }

        string[] sounds = roar_sound.Split(';');
        if (sounds.Length <= 0)
        {
            return;
        }

        int rand = 0;
        rand = UnityEngine.Random.Range(0, sounds.Length);

        string sound = sounds[rand].Trim();
        if (sound == string.Empty || sound == "0")
            return;

        int soundite_id = 0;
        bool result = int.TryParse(sound, out soundite_id);
        if (!result || soundite_id == 0)
            return;

        item_moviesound audio_config = TableManager.GetMovieSoundConfig(soundite_id);
        if (audio_config == null)
        {
            Debug.LogError(string.Format("Sound {0} Does not Exists In moviesound.xlsx !", soundite_id));
        }
        else
        {
            BattleCommandUtil.RagdollSound(startTime, ragdoll, audio_config.Name, audio_config.Volumn);
        }
    }

    private void GenerateBattleCommandsByAttackTimeSpan(AttackTimeSpan attackTimeSpan)
    {
        Ragdoll attacker = null;
        if (attackTimeSpan.isHero)
        {
            attacker = GetHero(attackTimeSpan.isAttacker);
        }
        else
        {
            attacker = GetSolider(attackTimeSpan.gpos);
        }

        // victims refers to the shared ragdoll buffer, so the later GetSoliderRagdolls calls in
        // this method refill that same list.
        List<Ragdoll> victims = GetSoliderRagdolls(attackTimeSpan.targets);

        //for log
        bool isHero = attackTimeSpan.isHero;
        bool isAttacker = attackTimeSpan.isAttacker;
        int gpos = attackTimeSpan.gpos;
        // The label is used only in log lines.
        string ragdollName = GetRagdollName(isHero, isAttacker, gpos);

        int startTime = attackTimeSpan.startTime;
        int endTime = attackTimeSpan.endTime;
        int castTime = attackTimeSpan.castTime;
        int hitTime = attackTimeSpan.hitTime;

        //Action(play now)
        item_skill_model skillModel = GetSoliderSkillModel(attackTimeSpan.skill_id);
        // For skill id 0 GetSoliderSkillModel logs and returns null, so default soldier attacks
        // skip every effect stage below and get only the action and numbers.
        if (isHero)
        {
            // The hero's animation comes from the skill model's effect_action, falling back to
            // Attack_Slash_01 when it is empty; its length sets the attack command's duration.
            string action = skillModel.effect_action;
            if (action == string.Empty)
            {
                action = "Attack_Slash_01";
            }

            BattleCommandUtil.RagdollAttack(startTime, attacker.GetAnimTime(action), attacker, true, isAttacker, 0, action);
            BattleCommandUtil.RagdollAttackEnd(endTime, attacker, true, isAttacker, 0);
        }
        else
        {
            SoliderData attackerSolider = GetSoliderData(gpos);
            item_soldier_model soliderData = BattleUtility.GetSoliderModeBySoliderID(attackerSolider.sid);
            BattleDebug.LogSoliderMessage(gpos, string.Format("Time {0}: {1} Perform Attack Action", attackTimeSpan.startTime, ragdollName));

            // Soldiers always play Attack_Slash_01, with a chance of a roar at the same start
            // time.
            GenerateSoliderRoarSoundCommand(startTime, attacker, gpos);
            BattleCommandUtil.RagdollAttack(startTime, attacker.GetAnimTime("Attack_Slash_01"), attacker, false, isAttacker, gpos, "Attack_Slash_01");
            BattleCommandUtil.RagdollAttackEnd(endTime, attacker, false, isAttacker, gpos);

            BattleCommandUtil.LogBattleMessage(startTime, string.Format("Solider({0}) {1} Attack, Use Skill {2}",
                                                                        attacker.PrefabName,
                                                                        attackTimeSpan.gpos,
                                                                        attackTimeSpan.skill_id));
        }


        //Start Attack Phase => No Target
        if (skillModel != null && skillModel.attack_phase != 0)
        {
            // The attack stage effect plays on the attacker itself at the span's start, with no
            // target.
            BattleLog.Log(string.Format("Time {0}: {1} Attack Effect Phase", attackTimeSpan.startTime, ragdollName));
            BattleCommandUtil.RagdollEffectNoTarget(startTime, attacker, skillModel.attack_phase);
        }

        //If there is reflect hurt, generate battle commands for flashing number on screen
        if (attackTimeSpan.HasReflectHurt())
        {
            // Reflected damage shows as red numbers over the attacker at the hit time, one per
            // target that carries a positive value, which in practice is the first target of each
            // record.
            string number = string.Empty;
            int validReflectHurtCount = 0;
            for (int indexVictim = 0; indexVictim < attackTimeSpan.targets.Count; indexVictim++)
            {
                TargetData victim = attackTimeSpan.targets[indexVictim];
                if (victim.gpos == 0)
                {
                    continue;
                }
                if (victim.reflectHurt == 0)
                {
                    continue;
                }

                // Negative reflect values are logged and skipped.
                if (victim.reflectHurt < 0)
                {
                    Debug.LogError(string.Format("Reflect Hurt Error"));
                    continue;
                }

                if (victim.reflectHurt == 0)
                {
                    number = "-0";
                }
                else
                {
                    number = "-" + Mathf.Abs(victim.reflectHurt).ToString();
                }
                BattleCommandUtil.RagdollFloatingText(hitTime, attacker, number, StringNumberType.Red, 0.5f, 1.5f, 2.5f);
                validReflectHurtCount++;
            }
        }

        //If there is absorb hp, generate battle commands for flashing number on screen
        if (attackTimeSpan.HasAbsorbHp())
        {
            // Absorbed health shows as green numbers over the attacker at the hit time, with
            // smaller sizes than the reflect numbers.
            string number = string.Empty;
            int validAbsorbHpCount = 0;
            for (int indexVictim = 0; indexVictim < attackTimeSpan.targets.Count; indexVictim++)
            {
                TargetData victim = attackTimeSpan.targets[indexVictim];
                if (victim.gpos == 0)
                {
                    continue;
                }
                if (victim.absorbHp == 0)
                {
                    continue;
                }

                if (victim.absorbHp < 0)
                {
                    Debug.LogError(string.Format("Reflect Hurt Error"));
                    continue;
                }

                if (victim.absorbHp == 0)
                {
                    number = "+0";
                }
                else
                {
                    number = "+" + Mathf.Abs(victim.absorbHp).ToString();
                }
                BattleCommandUtil.RagdollFloatingText(hitTime, attacker, number, StringNumberType.Green, 0.5f, 1f, 1.5f);
                validAbsorbHpCount++;
            }
        }

        //Start Fly Phase => Apply to Multiple Target
        if (skillModel != null && skillModel.fly_phase != 0)
        {
            // The fly stage starts at castTime. A multitarget skill sends one effect per target
            // with a nonzero gpos; otherwise one effect command takes the whole ragdoll list.
            if (attackTimeSpan.isMultitarget)
            {
                foreach (var target in attackTimeSpan.targets)
                {
                    BattleLog.Log(string.Format("Time {0}: {1} Fly Effect Phase, Victim {2}", attackTimeSpan.startTime, ragdollName, target.gpos));
                    if (target.gpos == 0)
                    {
                        continue;
                    }
                    Ragdoll soliderVictim = GetSolider(target.gpos);
                    BattleCommandUtil.RagdollEffect(castTime, attacker, skillModel.fly_phase, soliderVictim);
                }
            }
            else
            {
                BattleLog.Log(string.Format("Time {0}: {1} Fly Effect Phase", attackTimeSpan.startTime, ragdollName));
                BattleLog.Log("Victime Below =========");
                foreach (var target in attackTimeSpan.targets)
                {
                    BattleLog.Log(string.Format("Solider {0}", target.gpos));
                }
                BattleCommandUtil.RagdollEffect(castTime, attacker, skillModel.fly_phase, GetSoliderRagdolls(attackTimeSpan.targets));
            }
        }

        //Start Hit Effect Phase => Apply to Multiple but must exclude the normal same phase with normal physical attack
        //偶尔可能多打一效果；
        //skill_hit动画播放改为在projectile上添加动画事件，此处不播放且不配置
        if (skillModel != null && skillModel.hit_phase != 0 && isHero)
        {
            // The hit stage effect is emitted only for hero attacks.
            BattleCommandUtil.RagdollEffect(hitTime, attacker, skillModel.hit_phase, GetSoliderRagdolls(attackTimeSpan.targets));
        }

        if (skillModel != null && skillModel.dmg_phase != 0)
        {
            // The damage stage effect plays on each victim that was healed or hurt under Normal or
            // Punch, so a victim with both gets two commands; Miss victims get none.
            for (int indexVictim = 0; indexVictim < attackTimeSpan.targets.Count; indexVictim++)
            {
                TargetData victim = attackTimeSpan.targets[indexVictim];
                Ragdoll victimRagdoll = GetSolider(victim.gpos);

                switch (victim.special_effect)
                {
                    //要排除与普通物理攻击相同的阶段ID
                    case AttackSpecialEffect.Normal:
                        if (victim.heal != 0)
                        {
                            BattleCommandUtil.RagdollEffectNoTarget(hitTime, victimRagdoll, skillModel.dmg_phase);
                        }

                        if (victim.hurt != 0)
                        {
                            BattleLog.Log(string.Format("Time {0}: {1} Hit Effect Phase", attackTimeSpan.hitTime, victim.gpos));
                            BattleCommandUtil.RagdollEffectNoTarget(hitTime, victimRagdoll, skillModel.dmg_phase);
                        }
                        break;
                    case AttackSpecialEffect.Miss:
                        break;
                    case AttackSpecialEffect.Punch:
                        if (victim.heal != 0)
                        {
                            BattleCommandUtil.RagdollEffectNoTarget(hitTime, victimRagdoll, skillModel.dmg_phase);
                        }

                        if (victim.hurt != 0)
                        {
                            BattleLog.Log(string.Format("Time {0}: {1} Hit Effect Phase", attackTimeSpan.hitTime, victim.gpos));
                            BattleCommandUtil.RagdollEffectNoTarget(hitTime, victimRagdoll, skillModel.dmg_phase);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        //If there is no special effect, generate battle commands for flashing number on screen
        for (int indexVictim = 0; indexVictim < attackTimeSpan.targets.Count; indexVictim++)
        {
            // Floating numbers per victim at the hit time: Normal shows red hurt then green heal;
            // Miss shows any heal, then the word Miss; Punch shows a larger yellow hurt, then
            // green heal. Negative values are logged instead of shown.
            TargetData victim = attackTimeSpan.targets[indexVictim];
            Ragdoll victimRagdoll = GetSolider(victim.gpos);

            switch (victim.special_effect)
            {
                //if there is no special effect, show normal hurt and healing, hurt always goes first than healing
                case AttackSpecialEffect.Normal:
                    if (victim.hurt != 0)
                    {
                        if (victim.hurt < 0)
                        {
                            Debug.LogError("Normal Hurt Error");
                        }
                        else
                        {
                            string textHurt = string.Empty;
                            if (victim.hurt == 0)
                            {
                                textHurt = "-0";
                            }
                            else
                            {
                                textHurt = "-" + Mathf.Abs(victim.hurt).ToString();
                            }
                            BattleCommandUtil.RagdollFloatingText(hitTime, victimRagdoll, textHurt, StringNumberType.Red, 0.5f, 1.2f, 2.0f);
                        }
                    }

                    if (victim.heal != 0)
                    {
                        if (victim.heal < 0)
                        {
                            Debug.LogError("Normal Heal Error");
                        }
                        else
                        {
                            string textHeal = string.Empty;
                            if (victim.heal == 0)
                            {
                                textHeal = "+0";
                            }
                            else
                            {
                                textHeal = "+" + Mathf.Abs(victim.heal).ToString();
                            }
                            BattleCommandUtil.RagdollFloatingText(hitTime, victimRagdoll, textHeal, StringNumberType.Green, 0.5f, 1.0f, 1.5f);
                        }
                    }
                    break;
                // A miss still shows healing, since only the damage missed.
                case AttackSpecialEffect.Miss:
                    if (victim.heal != 0)
                    {
                        if (victim.heal < 0)
                        {
                            Debug.LogError("Normal Heal Error");
                        }
                        else
                        {
                            string textHeal = string.Empty;
                            if (victim.heal == 0)
                            {
                                textHeal = "+0";
                            }
                            else
                            {
                                textHeal = "+" + Mathf.Abs(victim.heal).ToString();
                            }
                            BattleCommandUtil.RagdollFloatingText(hitTime, victimRagdoll, textHeal, StringNumberType.Green, 0.5f, 1.0f, 1.5f);
                        }
                    }

                    BattleCommandUtil.RagdollFloatingText(hitTime, victimRagdoll, "Miss", StringNumberType.Red, 0.5f, 0.8f, 1.0f);
                    break;
                // Punch hurt uses yellow with larger scale values than normal hurt.
                case AttackSpecialEffect.Punch:
                    if (victim.hurt != 0)
                    {
                        if (victim.hurt < 0)
                        {
                            Debug.LogError("Punch Hurt Error");
                        }
                        else
                        {
                            string textHurt = string.Empty;
                            if (victim.hurt == 0)
                            {
                                textHurt = "-0";
                            }
                            else
                            {
                                textHurt = "-" + Mathf.Abs(victim.hurt).ToString();
                            }
                            BattleCommandUtil.RagdollFloatingText(hitTime, victimRagdoll, textHurt, StringNumberType.Yellow, 1.0f, 2.0f, 2.5f);
                        }
                    }

                    if (victim.heal != 0)
                    {
                        if (victim.heal < 0)
                        {
                            Debug.LogError("Punch Heal Error");
                        }
                        else
                        {
                            string textHeal = string.Empty;
                            if (victim.heal == 0)
                            {
                                textHeal = "+0";
                            }
                            else
                            {
                                textHeal = "+" + Mathf.Abs(victim.heal).ToString();
                            }
                            BattleCommandUtil.RagdollFloatingText(hitTime, victimRagdoll, textHeal, StringNumberType.Green, 0.5f, 0.8f, 1.0f);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    private void GenerateHeroBattleCommands(bool isAttacker)
    {
        //atk hero対象カード攻撃を生成する
        Ragdoll ragdoll = null;
        HeroData hero = null;
        string heroTxt = string.Empty;

        if (isAttacker)
        {
            ragdoll = GetHero(true);
            hero = atkHero;
            heroTxt = "Atk Hero";
        }
        else
        {
            ragdoll = GetHero(false);
            hero = defHero;
            heroTxt = "defHero";
        }
        // A side with no hero ragdoll gets no hero commands at all, including silence buffs.
        if (ragdoll == null)
        {
            return;
        }

        //戦闘が始まる前にダイレクトヒーローのアニメーションを再生する
        BattleCommandUtil.RagdollPrepareFight(0, ragdoll);
        // The entrance animation is queued at time 0 and a sound plays at once, outside the
        // command timeline; idle starts when the Direct_Hero animation ends.
        Singleton<SoundManager>.Instance.PlaySound(2017);

        BattleCommandUtil.RagdollIdle(ragdoll.GetAnimTime("Direct_Hero"), ragdoll, true, isAttacker, 0);

        // Hero attack spans go through the same command builder as soldier attacks.
        foreach (var attackInfo in hero.attackInfos)
        {
            AttackTimeSpan attackSpan = attackInfo.Value;
            GenerateBattleCommandsByAttackTimeSpan(attackSpan);
        }

        // Silence is shown as the buff phase of skill model 10020; a missing row stops here after
        // the attack commands were already issued.
        item_skill_model silenceSkillModel = TableManager.GetSkillModel(10020);
        if (silenceSkillModel == null)
        {
            Debug.LogError(string.Format("Skill Model {0} Does not Exists !", 10020));
            return;
        }

        foreach (var silenceInfo in hero.heroSilenceTimeSpanDict)
        {
            HeroSilenceTimeSpan silenceTimeSpan = silenceInfo.Value;
            // Only spans typed HeroSilence produce buff commands.
            if (silenceTimeSpan.type != TimeSpanType.HeroSilence)
                continue;

            BattleCommandUtil.RagdollAddBuff(silenceTimeSpan.startTime, silenceTimeSpan.ElapsedTime(), GetHero(isAttacker), silenceSkillModel.buff_phase);
            BattleCommandUtil.RagdollRemoveBuff(silenceTimeSpan.endTime, GetHero(isAttacker), silenceSkillModel.buff_phase);
        }
    }

    #region Stun Buff
    /// <summary>
    /// All stun records are filed by gpos and time first, then turned into spans in time order.
    /// </summary>
    public void LoadStunBuffInfos(core.fightReport.data report)
    {
        foreach (var flip in report.flips)
        {
            foreach (var buffInfo in flip.buffInfos)
            {
                AddStunBuffInfo(flip.curTime, buffInfo);
            }
        }

        ProcessStunBuffInfos();
    }

    public void AddStunBuffInfo(int time_pos, core.fightReport.fightSoldierBuffInfo buffInfo)
    {
        if (buffInfo == null)
        {
            Debug.LogWarning("null");
            return;
        }

        SortedDictionary<int, core.fightReport.fightSoldierBuffInfo> timeBuffInfos = null;

        if (_soliderStunBuffs.ContainsKey(buffInfo.gpos))
        {
            timeBuffInfos = _soliderStunBuffs[buffInfo.gpos];
        }
        else
        {
            timeBuffInfos = new SortedDictionary<int, core.fightReport.fightSoldierBuffInfo>();
            _soliderStunBuffs[buffInfo.gpos] = timeBuffInfos;
        }

        // A second stun record for the same soldier at the same time replaces the first.
        timeBuffInfos[time_pos] = buffInfo;
    }

    public void ProcessStunBuffInfos()
    {
        SoliderData soldier = null;
        BuffTimeSpan buffTimeSpan = null;
        // Each soldier's records are processed in time order so starts and ends pair up.
        foreach (var iter in _soliderStunBuffs)
        {
            foreach (var iter_in in iter.Value)
            {
                core.fightReport.fightSoldierBuffInfo buffInfo = iter_in.Value;
                ProcessSingleStunBuffInfo(iter_in.Key, buffInfo);
            }

            soldier = GetSoliderData(iter.Key);
            if (soldier != null)
            {
                buffTimeSpan = soldier.GetCurrStunBuffTimeSpan();
                if (buffTimeSpan != null)
                {
                    // A stun left open by the report ends at the soldier's deadTime: a stun
                    // starting at 2000 with no end for a soldier dying at 3500 covers 2000 to
                    // 3500.
                    if (!buffTimeSpan.completed)
                    {
                        buffTimeSpan.endTime = soldier.deadTime;
                        buffTimeSpan.completed = true;
                    }
                    // The open-span pointer is reset so it cannot leak into later processing.
                    soldier.ResetCurrStunBuffTimeSpan();
                }
            }
        }
    }

    /// <summary>
    /// 切分眩晕状态 => the current can only handle one buff time span
    /// </summary>
    public void ProcessSingleStunBuffInfo(int time_pos, core.fightReport.fightSoldierBuffInfo buffInfo)
    {
        SoliderData soldierData = GetSoliderData(buffInfo.gpos);
        if (soldierData == null)
        {
            Debug.LogError("Solider No Exists");
            return;
        }

        // stun 0 changes nothing, 1 opens a span and 2 closes the currently open one; other values
        // are ignored.
        switch (buffInfo.stun)
        {
            //no buff
            case 0:
                break;
            //buff start
            case 1:
                // A new stun starts with zero length and uncompleted; its end is set by a later
                // end record or by ProcessStunBuffInfos. Skill id 4 is the buff id used for the
                // stun's commands.
                BuffTimeSpan spanData = new BuffTimeSpan();
                spanData.startTime = time_pos;
                spanData.endTime = time_pos;
                spanData.gpos = buffInfo.gpos;
                spanData.isStun = true;
                spanData.completed = false;
                spanData.skillId = 4;

                soldierData.AddStunBuffTimeSpan(spanData);
                break;
            //buff end
            case 2:
                // An end record with no open span is logged and ignored.
                BuffTimeSpan endSpanData = soldierData.GetCurrStunBuffTimeSpan();
                if (endSpanData == null)
                {
                    Debug.LogError("Current Stun Buff Time Span is Null");
                    return;
                }

                endSpanData.endTime = time_pos;
                endSpanData.completed = true;

                break;
        }
    }
    #endregion Solider Buff

    public void OutputOriginReport(core.fightReport.data report)
    {
        //calculate battle end time
        int battleEndTime = 0;
        // Computes the end time independently, the same way as CalculateBattleEndTime, so the raw
        // report can be logged before any state is built.
        foreach (var flip in report.flips)
        {
            if (battleEndTime < flip.curTime)
            {
                battleEndTime = flip.curTime;
            }
        }

        BattleLog.Log(string.Format("[Origin Report] fightType={0}, result={1}, battleEndTime={2}", report.fightType, report.result.resultType, battleEndTime));

        foreach (var solider in report.atk.soldiers)
        {
            BattleLog.Log(string.Format("[Solider Site Info] gpos={0}, isAttacker=true, posX={1}, pos={2}, hp={3}, lv={4}, sid={5}",
                                        solider.gpos,
                                        solider.posX,
                                        solider.pos,
                                        solider.hp,
                                        solider.lv,
                                        solider.sid));
        }

        foreach (var solider in report.def.soldiers)
        {
            BattleLog.Log(string.Format("[Solider Site Info] gpos={0}, isAttacker=false, posX={1}, pos={2}, hp={3}, lv={4}, sid={5}",
                                        solider.gpos,
                                        solider.posX,
                                        solider.pos,
                                        solider.hp,
                                        solider.lv,
                                        solider.sid));
        }
        // Each flip's move, attack, buff, hero and summon records are logged in report order, with
        // the flip time added.
        foreach (var flip in report.flips)
        {
            foreach (var move in flip.moveInfos)
            {
                BattleLog.Log(string.Format("[Solider Move Info] gpos={0}, time_pos={1}, curPosX={2}, moveDir={3}, speed={4}, moveDist={5}",
                                                    move.gpos,
                                                    flip.curTime,
                                                    move.curPosX,
                                                    move.moveDir,
                                                    move.speed,
                                                    move.moveDist,
                                                    move));
            }

            foreach (var attack in flip.attackInfos)
            {
                BattleLog.Log(string.Format("[Solider Attack Info] gpos={0}, time_pos={1}, absorbHP={2}, isDie={3}, reflectHurt={4}",
                                    attack.gpos,
                                    flip.curTime,
                                    attack.absorbHP,
                                    attack.isDie,
                                    attack.reflectHurt));

                foreach (var effect in attack.effectInfo)
                {
                    BattleLog.Log(string.Format("[Solider Effect Info] gpos={0}, time_pos={1}, victim_gpos={2}, hurt={3}, heal={4}, isDie={5}, specialEffect={6}",
                        attack.gpos,
                        flip.curTime,
                        effect.gpos,
                        effect.hurt,
                        effect.heal,
                        effect.isDie,
                        effect.specialEffect));
                }
            }

            foreach (var buff in flip.buffInfos)
            {
                BattleLog.Log(string.Format("[Solider Buff Info] gpos={0}, time_pos={1}, stun={2}",
                                    buff.gpos,
                                    flip.curTime,
                                    buff.stun));
            }

            if (flip.atkHeroInfo != null)
            {
                BattleLog.Log(string.Format("[Hero Attack] isAttacker=1, timepos={0}, isSilence={1}, skillId={2}",
                                    flip.curTime,
                                    flip.atkHeroInfo.inSilence,
                                    flip.atkHeroInfo.skillID));

                foreach (var soliderInfo in flip.atkHeroInfo.atkSoldierInfos)
                {
                    BattleLog.Log(string.Format("[Hero Attack Solider Info] isAttacker=1, time_pos={0}, victim_gpos={1}, isDie={2}, hurt={3}, heal={4}, buffTime={5}",
                                    flip.curTime,
                                    soliderInfo.gpos,
                                    soliderInfo.isDie,
                                    soliderInfo.hurt,
                                    soliderInfo.heal,
                                    soliderInfo.buffTime));
                }
            }

            if (flip.defHeroInfo != null)
            {
                BattleLog.Log(string.Format("[Hero Attack] isAttacker=0, timepos={0}, isSilence={1}, skillId={2}",
                                    flip.curTime,
                                    flip.defHeroInfo.inSilence,
                                    flip.defHeroInfo.skillID));

                foreach (var soliderInfo in flip.defHeroInfo.atkSoldierInfos)
                {
                    BattleLog.Log(string.Format("[Hero Attack Solider Info] isAttacker=0, time_pos={0}, victim_gpos={1}, isDie={2}, hurt={3}, heal={4}, buffTime={5}",
                                    flip.curTime,
                                    soliderInfo.gpos,
                                    soliderInfo.isDie,
                                    soliderInfo.hurt,
                                    soliderInfo.heal,
                                    soliderInfo.buffTime));
                }
            }

            if (flip.newSoldier != null)
            {
                foreach (var solider in flip.newSoldier)
                {
                    BattleLog.Log(string.Format("[Called Soldier] time_pos={0}, gpos={1}, pos={2}, curPosX={3}, moveDir={4}, speed={5}, moveDist={6}, hp={7}, lv={8}",
                                    flip.curTime,
                                    solider.gpos,
                                    solider.pos,
                                    solider.posX,
                                    solider.moveDir,
                                    solider.speed,
                                    solider.sid,
                                    solider.hp,
                                    solider.lv));
                }
            }
        }

        BattleLog.Log("[Origin Report End]");
    }

    public int GetSoliderEndTime(int gpos)
    {
        // A soldier's timeline ends at its death or at the battle end, whichever is earlier: death
        // at 3000 with battle end 4200 gives 3000, and a soldier that never dies gets 4200.
        if (dictSoliderDieTimes.ContainsKey(gpos))
        {
            int dieTime = dictSoliderDieTimes[gpos];
            return Math.Min(dieTime, GetBattleEndTime());
        }

        return GetBattleEndTime();
    }

    /// <summary>
    /// Collects each soldier's first death time from three sources: the attacker's own isDie, each
    /// attack target's isDie, and each hero attack target's isDie.
    /// </summary>
    public void CalculateSoliderDieTimes(core.fightReport.data report)
    {
        // Rebuilt per report, since ClearBattleReport leaves this table alone.
        dictSoliderDieTimes.Clear();

        foreach (var flip in report.flips)
        {
            foreach (var attack in flip.attackInfos)
            {
                if (attack.isDie == 1)
                {
                    // The earliest recorded time is kept; a repeat at the same time is ignored
                    // silently, and a repeat at a different time is logged without replacing the
                    // stored time.
                    if (dictSoliderDieTimes.ContainsKey(attack.gpos))
                    {
                        if (dictSoliderDieTimes[attack.gpos] != flip.curTime)
                        {
                            Debug.LogError(string.Format("[Calculate Solider Dead Time] Solider(gpos={0}) Dies Many Times", attack.gpos));
                        }
                    }
                    else
                    {
                        dictSoliderDieTimes[attack.gpos] = flip.curTime;
                    }
                }

                foreach (var effect in attack.effectInfo)
                {
                    if (effect.isDie == 1)
                    {
                        if (dictSoliderDieTimes.ContainsKey(effect.gpos))
                        {
                            if (dictSoliderDieTimes[effect.gpos] != flip.curTime)
                            {
                                Debug.LogError(string.Format("[Calculate Solider Dead Time] Solider(gpos={0}) Dies Many Times", effect.gpos));
                            }
                        }
                        else
                        {
                            dictSoliderDieTimes[effect.gpos] = flip.curTime;
                        }
                    }
                }
            }

            // Hero kills use the same first-time-wins rule and log both the old and new times when
            // they differ.
            if (flip.atkHeroInfo != null)
            {
                foreach (var soldier in flip.atkHeroInfo.atkSoldierInfos)
                {
                    if (soldier.isDie == 1)
                    {
                        if (dictSoliderDieTimes.ContainsKey(soldier.gpos))
                        {
                            if (dictSoliderDieTimes[soldier.gpos] != flip.curTime)
                            {
                                Debug.LogError(string.Format("[Calculate Solider Dead Time] Solider(gpos={0}) Dies Many Times, oldTime={1}, newTime={2}", soldier.gpos, dictSoliderDieTimes[soldier.gpos], flip.curTime));
                            }
                        }
                        else
                        {
                            dictSoliderDieTimes[soldier.gpos] = flip.curTime;
                        }
                    }
                }
            }

            if (flip.defHeroInfo != null)
            {
                foreach (var soldier in flip.defHeroInfo.atkSoldierInfos)
                {
                    if (soldier.isDie == 1)
                    {
                        if (dictSoliderDieTimes.ContainsKey(soldier.gpos))
                        {
                            if (dictSoliderDieTimes[soldier.gpos] != flip.curTime)
                            {
                                Debug.LogError(string.Format("[Calculate Solider Dead Time] Solider(gpos={0}) Dies Many Times, oldTime={1}, newTime={2}", soldier.gpos, dictSoliderDieTimes[soldier.gpos], flip.curTime));
                            }
                        }
                        else
                        {
                            dictSoliderDieTimes[soldier.gpos] = flip.curTime;
                        }
                    }
                }
            }
        }
    }

}
