/*
 * Builds, tracks and tears down the characters of one battle scene from a fight report, and runs
 * the battle's outer lifecycle around BattleScheduleManager and BattleFormalReport. LoadBattle
 * first unloads whatever was there. It then creates both heroes and every soldier, including
 * summoned ones, which are created up front and hidden. Next it has the shared BattleFormalReport
 * convert the report and generate commands, and it records the result in GameData; Start then
 * resets the blood bars. Soldiers are stored twice, in a per-side map and in one map covering both
 * sides, all keyed by the report's gpos, so lookups can go by side or by position alone.
 * UnloadBattle must run before characters are created again, because CreateHero overwrites the
 * stored hero references without destroying the old characters and CreateSolider refuses positions
 * that are already taken.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Single shared instance; Replay reaches it through BattleFormal.Instance.
/// </summary>
public class BattleFormal : Singleton<BattleFormal>
{
    /// <summary>
    /// Attacker soldiers by gpos; every entry is also put into _soliderModelDict, and
    /// DestroyAttSoliders destroys these characters before clearing the map.
    /// </summary>
    private Dictionary<int, Character> _attSoliderDict = new Dictionary<int, Character>();
    /// <summary>
    /// Defender soldiers by gpos, mirrored into _soliderModelDict the same way and destroyed by
    /// DestroyDefSoliders.
    /// </summary>
    private Dictionary<int, Character> _defSoliderDict = new Dictionary<int, Character>();
    /// <summary>
    /// Soldiers of both sides by gpos, holding the same Character objects as the two side maps.
    /// DestroySoliders and UnloadBattle only clear it without destroying anything, so its
    /// characters are destroyed through the side maps.
    /// </summary>
    private Dictionary<int, Character> _soliderModelDict = new Dictionary<int, Character>();

    /// <summary>
    /// Set by CreateHero and cleared by DestroyHeros; stays null when the report names neither an
    /// NPC nor a player class for that side, when a config lookup fails, or when the NPC has a
    /// HeroId of 0.
    /// </summary>
    private Character _attHero;
    private Character _defHero;

    /// <summary>
    /// Taken once when this instance is constructed, so every load and replay goes through the same
    /// BattleFormalReport object.
    /// </summary>
    private BattleFormalReport _report = Singleton<BattleFormalReport>.Instance;

    // 战斗回合池
    private Queue<core.fightReport.fightFlipInfo> _completedAttacks = new Queue<core.fightReport.fightFlipInfo>();
    /// <summary>
    /// Filled with each flip of a report by CreateAttacks and emptied by DestroyAttacks;
    /// IsBattleEnded treats any entry left here as a battle still running.
    /// </summary>
    private Queue<core.fightReport.fightFlipInfo> _incompletedAttacks = new Queue<core.fightReport.fightFlipInfo>();

    private List<Ragdoll> _tempRagdollList = new List<Ragdoll>();

    // 停止模式（战斗）
    private bool _isStopped = false;

    /// <summary>
    /// 获取战场士兵的Character
    /// </summary>
    /// <param name="gPos">战场位置索引</param>
    /// <returns>士兵的模型</returns>
    public Ragdoll GetSoliderRagdoll(int gPos)
    {
        // Looks in the combined map, so a soldier of either side is found by gpos alone; an empty
        // position gives null rather than an exception.
        if( _soliderModelDict.ContainsKey(gPos) )
        {
            return _soliderModelDict[gPos].Role;
        }

        return null;
    }

    /// <summary>
    /// Routes to the attacker or defender hero; either one may be null before CreateHeros or after
    /// DestroyHeros.
    /// </summary>
    public Character GetHero(bool isAttacker)
    {
        if( isAttacker )
        {
            return GetAttHero();
        }
        else
        {
            return GetDefHero();
        }
    }

    public Character GetAttHero()
    {
        return _attHero;
    }

    public Character GetDefHero()
    {
        return _defHero;
    }

    public Character GetAttSolider(int sitePos)
    {
        if( _attSoliderDict.ContainsKey(sitePos) )
        {
            return _attSoliderDict[sitePos];
        }

        return null;
    }

    public Character GetDefSolider(int sitePos)
    {
        if( _defSoliderDict.ContainsKey(sitePos) )
        {
            return _defSoliderDict[sitePos];
        }

        return null;
    }

    public Character GetSolider(bool isAttacker, int sitePos)
    {
        if( isAttacker )
        {
            return GetAttSolider(sitePos);
        }
        else
        {
            return GetDefSolider(sitePos);
        }
    }

    /// <summary>
    /// Side-agnostic lookup in the combined map; unlike GetSolider(bool, int), it also finds a
    /// soldier that was registered by the other side.
    /// </summary>
    public Character GetSolider(int gSitePos)
    {
        if( _soliderModelDict.ContainsKey(gSitePos) )
        {
            return _soliderModelDict[gSitePos];
        }

        return null;
    }

    /// <summary>
    /// Checks this side's map first and then the combined map, so a gpos used by the other side
    /// also counts as taken. Example: with a defender at gpos 12, IsSoliderExists(true, info with
    /// gpos 12) returns true even though the attacker map has no key 12.
    /// </summary>
    public bool IsSoliderExists(bool isAttacker, core.fightReport.fightSoldierInfo soliderInfo)
    {
        if( isAttacker )
        {
            if( _attSoliderDict.ContainsKey(soliderInfo.gpos) )
            {
                return true;
            }

            return _soliderModelDict.ContainsKey(soliderInfo.gpos);
        }

        if( _defSoliderDict.ContainsKey(soliderInfo.gpos) )
        {
            return true;
        }

        return _soliderModelDict.ContainsKey(soliderInfo.gpos);
    }

    // 创建一个士兵，用于战斗单元
    // 以下几种情形调用此函数：
    // - 左方初始化士兵
    // - 右方初始化士兵
    // - 被召唤士兵(isSummoned为真)
    public Character CreateSolider(bool isAttacker, bool isSummoned, core.fightReport.fightSoldierInfo soliderInfo)
    {
        // A gpos of 0 is treated as no position, and nothing is created or registered.
        if( soliderInfo.gpos == 0 )
        {
            Debug.LogError(string.Format("Solider(gpos={0}) Does not Exists !", soliderInfo.gpos));
            return null;
        }

        // A taken position is never replaced. The existing soldier is looked up in this side's map
        // and returned, which gives null when the position is held only by the other side.
        if( IsSoliderExists(isAttacker, soliderInfo) )
        {
            Debug.LogError(string.Format("Solider in Site(gpos={0}) Has Exists", soliderInfo.gpos));
            return GetSolider(isAttacker, soliderInfo.gpos);
        }

        // 获得士兵的配置
        item_soldier soliderConfig = TableManager.GetSoldierConfig(soliderInfo.sid);
        if( soliderConfig == null )
        {
            Debug.LogError(string.Format("Solider {0} does not Exists !", soliderInfo.sid));
            return null;
        }

        // 创建Character
        Character soliderModel = Singleton<CharacterManager>.Instance.CreateCharacter(CharacterType.SOLIDER, soliderConfig.Prefab, BattleUtility.IsBossSolider(soliderInfo.sid));
        if( soliderModel == null )
        {
            Debug.LogError(string.Format("Solider id {0} does not Exists", soliderInfo.sid));
            return null;
        }

        // 创建位置
        if( isSummoned )
        {
            // Summoned soldiers always take their Y from row 1 of the battle scene position table
            // instead of soliderInfo.pos. For example, a summoned attacker with pos 4 still uses
            // row 1's left_y, while its X still comes from its own posX.
            if( isAttacker )
            {
                // 左侧
                item_battle_scene_pos leftPos = TableManager.GetBattleScenePos(1);
                // X converts the report's scene posX to world X with scale, Y converts the table's
                // screen Y, and Z is kept from the freshly created model; attackers face right.
                soliderModel.Position = new Vector3(BattleUtility.CalcSceneXToWorldXWithScale(soliderInfo.posX), HotScreen.ScreenYToWorldY(leftPos.left_y), soliderModel.Position.z);
                soliderModel.IsForwardRight = true;

                // Registered in both maps so that side lookups and gpos-only lookups agree.
                _attSoliderDict[soliderInfo.gpos] = soliderModel;
                _soliderModelDict[soliderInfo.gpos] = soliderModel;
            }
            else
            {
                // 右侧
                item_battle_scene_pos rightPos = TableManager.GetBattleScenePos(1);
                soliderModel.Position = new Vector3(BattleUtility.CalcSceneXToWorldXWithScale(soliderInfo.posX), HotScreen.ScreenYToWorldY(rightPos.right_y), soliderModel.Position.z);
                soliderModel.IsForwardRight = false;

                _defSoliderDict[soliderInfo.gpos] = soliderModel;
                _soliderModelDict[soliderInfo.gpos] = soliderModel;
            }
        }
        else
        {
            // Initial soldiers take their Y from their own pos row of the battle scene position
            // table.
            if( isAttacker )
            {
                // 左侧
                item_battle_scene_pos leftPos = TableManager.GetBattleScenePos(soliderInfo.pos);
                soliderModel.Position = new Vector3(BattleUtility.CalcSceneXToWorldXWithScale(soliderInfo.posX), HotScreen.ScreenYToWorldY(leftPos.left_y), soliderModel.Position.z);
                soliderModel.IsForwardRight = true;

                _attSoliderDict[soliderInfo.gpos] = soliderModel;
                _soliderModelDict[soliderInfo.gpos] = soliderModel;
            }
            else
            {
                // 右侧
                item_battle_scene_pos rightPos = TableManager.GetBattleScenePos(soliderInfo.pos);
                soliderModel.Position = new Vector3(BattleUtility.CalcSceneXToWorldXWithScale(soliderInfo.posX), HotScreen.ScreenYToWorldY(rightPos.right_y), soliderModel.Position.z);
                soliderModel.IsForwardRight = false;

                _defSoliderDict[soliderInfo.gpos] = soliderModel;
                _soliderModelDict[soliderInfo.gpos] = soliderModel;
            }
        }

        return soliderModel;
    }

    // 创建左方士兵
    public void CreateAttSoliders(core.fightReport.fightSiteInfo siteInfo)
    {
        Character solider = null;

        foreach(core.fightReport.fightSoldierInfo soliderInfo in siteInfo.soldiers)
        {
            // Soldiers that fail to create are skipped. A duplicate gpos returns the existing
            // soldier, which then has its standby animation restarted and is shown.
            solider = CreateSolider(true, false, soliderInfo);
            if( solider == null ) continue;

            solider.Role.PlayAnim("Standby_01", true);
            solider.Role.SetVisible(true);
        }
    }

    /// <summary>
    /// 创建召唤出来的士兵
    /// </summary>
    /// <param name="report">战报</param>
    public void CreateCalledSoliders(core.fightReport.data report)
    {
        Character solider = null;

        // Each soldier summoned anywhere in the report is created ahead of time, with its side
        // decided from its gpos by BattleUtility.IsAttacker; flips without newSoldier are skipped.
        foreach(core.fightReport.fightFlipInfo fightInfo in report.flips)
        {
            if( fightInfo.newSoldier == null ) continue;

            foreach(core.fightReport.fightSoldierInfo soliderInfo in fightInfo.newSoldier)
            {
                solider = CreateSolider(BattleUtility.IsAttacker(soliderInfo.gpos), true, soliderInfo);
                if( solider == null ) continue;

                solider.Role.PlayAnim("Standby_01", true);
                // Created hidden; nothing in this class makes them visible again.
                solider.Role.SetVisible(false);
                Debug.Log(string.Format("set visible: gpos={0}, visible={1}, prefab={2}", soliderInfo.gpos, "false", solider.Role.PrefabName));
            }
        }
    }

    /// <summary>
    /// Clears only the attacker map, so the combined map keeps references to destroyed characters
    /// until DestroySoliders or UnloadBattle clears it.
    /// </summary>
    public void DestroyAttSoliders()
    {
        foreach(KeyValuePair<int, Character> kvp in _attSoliderDict)
        {
            Singleton<CharacterManager>.Instance.DestroyCharacter(kvp.Value);
        }

        _attSoliderDict.Clear();
    }

    // 创建右方士兵
    public void CreateDefSoliders(core.fightReport.fightSiteInfo siteInfo)
    {
        Character solider = null;

        foreach(core.fightReport.fightSoldierInfo soliderInfo in siteInfo.soldiers)
        {
            solider = CreateSolider(false, false, soliderInfo);
            if( solider == null ) continue;

            solider.Role.PlayAnim("Standby_01", true);
            solider.Role.SetVisible(true);
        }
    }

    public void DestroyDefSoliders()
    {
        foreach(KeyValuePair<int, Character> kvp in _defSoliderDict)
        {
            Singleton<CharacterManager>.Instance.DestroyCharacter(kvp.Value);
        }

        _defSoliderDict.Clear();
    }

    /// <summary>
    /// Order matters here: initial attackers and defenders claim their gpos first. A summoned
    /// soldier whose gpos is already held on its own side gets the initial soldier back from
    /// CreateSolider, and that soldier is then hidden.
    /// </summary>
    public void CreateSoliders(core.fightReport.data report)
    {
        CreateAttSoliders(report.atk);
        CreateDefSoliders(report.def);
        CreateCalledSoliders(report);
    }

    /// <summary>
    /// The combined map is cleared only after both side maps have destroyed their characters.
    /// </summary>
    public void DestroySoliders()
    {
        DestroyAttSoliders();
        DestroyDefSoliders();
        _soliderModelDict.Clear();
    }

    /// <summary>
    /// 创建英雄，如果是Boss关卡，创建Npc，否则创建玩家英雄
    /// </summary>
    public void CreateHero(bool isAttacker, core.fightReport.data report)
    {
        // Row 0 of the battle scene position table holds the hero positions: left_x/left_y for the
        // attacker and right_x/right_y for the defender.
        item_battle_scene_pos battleSceneHeroPos = TableManager.GetBattleScenePos(0);

        // Attacker
        if( isAttacker )
        {
            // Npc英雄
            if( report.atk.npcid != 0 )
            {
                // An NPC id takes precedence over a player class id. The model id is reached in
                // two hops, from npc to HeroId and from npchero to Hero_Id.
                item_npc heroNpc = TableManager.GetNpc(report.atk.npcid);
                if( heroNpc == null )
                {
                    Debug.LogError(string.Format("NPC {0} Not Exists!", report.atk.npcid));
                    return;
                }

                if( heroNpc.HeroId != 0 )
                {
                    item_npchero npcHeroConfig = TableManager.GetNpcHero(heroNpc.HeroId);
                    if( npcHeroConfig == null )
                    {
                        Debug.LogError(string.Format("NPC Hero {0} Not Exists!", heroNpc.HeroId));
                        return;
                    }

                    if( npcHeroConfig.Hero_Id == 0 )
                    {
                        Debug.LogError(string.Format("Miss Npc Hero Model"));
                        return;
                    }

                    // Overwrites _attHero without destroying any earlier hero, so callers unload
                    // first, as LoadBattle and Replay do.
                    _attHero = Singleton<CharacterManager>.Instance.CreateCharacter(CharacterType.HERO, npcHeroConfig.Hero_Id);
                    _attHero.IsForwardRight = true;
                    Vector2 heroPos = BattleUtility.ConvertHeroPostionFromSceneToWorld(battleSceneHeroPos.left_x, battleSceneHeroPos.left_y);
                    _attHero.Position = new Vector3(heroPos.x, heroPos.y, _attHero.Position.z);
                    _attHero.Role.PlayAnim("Standby_01", true);
                }
            }
            // 玩家英雄
            else if( report.atk.classID != 0 )
            {
                // Player path: the class id selects an avatar config, and its Model_ID is the hero
                // model; a missing config or a zero model id leaves _attHero unchanged.
                item_chooseavatar heroConfig = TableManager.GetChooseAvatarConfig(report.atk.classID);
                if( heroConfig == null )
                {
                    Debug.LogError(string.Format("Attacker ClassID {0} is Invalid", report.atk.classID));
                    return;
                }

                if( heroConfig.Model_ID == 0 )
                {
                    Debug.LogError("Player Hero Model ID is Invalid");
                    return;
                }

                //创建模型
                _attHero = Singleton<CharacterManager>.Instance.CreateCharacter(CharacterType.HERO, heroConfig.Model_ID);

                EquipmentData equipmentData = GameData.globalData.playerData.equipmentData;
                InventoryData invData = GameData.globalData.playerData.inventoryData;
                // The preview list is rebuilt from scratch from the local player's GameData, not
                // from the report. For each equipped item id, every inventory entry with a
                // matching sid adds its tableID, so two entries sharing a sid are both added.
                equipmentData.modelPreviewEquipMentTableIDList.Clear();
                int i = 0;
                foreach(int itemID in equipmentData.equipmentList)
                {
                    foreach(InventoryInfo info in invData.inventoryDictionary.Values)
                    {
                        if( info.sid == itemID )
                        {
                            InventoryInfo tempInfo = info;
                            tempInfo.dragItemType = DragItemType.Equip;
                            equipmentData.modelPreviewEquipMentTableIDList.Add(tempInfo.tableID);
                        }
                        else
                        {
                            continue;
                        }
                    }

                    ++i;
                }

                // 装备模型翅膀
                if( GameData.globalData.playerData.equipmentData.modelPreviewEquipMentTableIDList != null )
                {
                    List<int> equipTableIDList = GameData.globalData.playerData.equipmentData.modelPreviewEquipMentTableIDList;
                    foreach(int tableID in equipTableIDList)
                    {
                        // Each collected table id is applied to the hero model in list order.
                        _attHero.EqueimentItemToModel(tableID);
                    }
                }

                _attHero.IsForwardRight = true;
                Vector2 heroPos = BattleUtility.ConvertHeroPostionFromSceneToWorld(battleSceneHeroPos.left_x, battleSceneHeroPos.left_y);
                _attHero.Position = new Vector3(heroPos.x, heroPos.y, _attHero.Position.z);
                _attHero.Role.PlayAnim("Standby_01", true);
            }
            else
            {
                Debug.LogError("Battle Report Not Contains Player Or Npc Info");
            }
        }
        // Defender
        else
        {
            // Npc英雄
            if( report.def.npcid != 0 )
            {
                item_npc heroNpc = TableManager.GetNpc(report.def.npcid);
                if( heroNpc == null )
                {
                    Debug.LogError(string.Format("NPC {0} Not Exists!", report.def.npcid));
                    return;
                }

                if( heroNpc.HeroId != 0 )
                {
                    item_npchero npcHeroConfig = TableManager.GetNpcHero(heroNpc.HeroId);
                    if( npcHeroConfig == null )
                    {
                        Debug.LogError(string.Format("NPC Hero {0} Not Exists!", heroNpc.HeroId));
                        return;
                    }

                    if( npcHeroConfig.Hero_Id == 0 )
                    {
                        Debug.LogError("NPC Hero Model ID is Invalid");
                        return;
                    }

                    _defHero = Singleton<CharacterManager>.Instance.CreateCharacter(CharacterType.HERO, npcHeroConfig.Hero_Id);
                    _defHero.IsForwardRight = false;
                    Vector2 heroPos = BattleUtility.ConvertHeroPostionFromSceneToWorld(battleSceneHeroPos.right_x, battleSceneHeroPos.right_y);
                    _defHero.Position = new Vector3(heroPos.x, heroPos.y, _defHero.Position.z);
                    _defHero.Role.PlayAnim("Standby_01", true);
                }
            }
            // 玩家英雄
            else if( report.def.classID != 0 )
            {
                // The defender's player hero is built from its class model only, and no equipment
                // is applied to it.
                item_chooseavatar heroConfig = TableManager.GetChooseAvatarConfig(report.def.classID);
                if( heroConfig == null )
                {
                    Debug.LogError(string.Format("Class ID {0} is Invalid", report.def.classID));
                    return;
                }

                if( heroConfig.Model_ID == 0 )
                {
                    Debug.LogError("Player Hero ID is Invalid");
                    return;
                }

                _defHero = Singleton<CharacterManager>.Instance.CreateCharacter(CharacterType.HERO, heroConfig.Model_ID);
                _defHero.IsForwardRight = false;
                Vector2 heroPos = BattleUtility.ConvertHeroPostionFromSceneToWorld(battleSceneHeroPos.right_x, battleSceneHeroPos.right_y);
                _defHero.Position = new Vector3(heroPos.x, heroPos.y, _defHero.Position.z);
                _defHero.Role.PlayAnim("Standby_01", true);
            }
            else
            {
                Debug.LogError("Battle Report Not Contains Player Or Npc Info");
            }
        }
    }

    /// <summary>
    /// Attacker first, then defender; an early return on one side ends only that call and does not
    /// stop the other side.
    /// </summary>
    public void CreateHeros(core.fightReport.data report)
    {
        CreateHero(true, report);
        CreateHero(false, report);
    }

    /// <summary>
    /// Destroys and nulls each hero separately, which covers a side whose hero was never created.
    /// </summary>
    public void DestroyHeros()
    {
        if( _attHero != null )
        {
            Singleton<CharacterManager>.Instance.DestroyCharacter(_attHero);
            _attHero = null;
        }

        if( _defHero != null )
        {
            Singleton<CharacterManager>.Instance.DestroyCharacter(_defHero);
            _defHero = null;
        }
    }

    //////////////////////////////////////////////////
    // 战斗生命周期
    //////////////////////////////////////////////////
    public void Update()
    {
    }

    public bool IsAlive(Character character)
    {
        return true;
    }

    public void GenerateCommands(core.fightReport.fightFlipInfo fightInfo)
    {
    }

    /// <summary>
    /// Over only when no flip is left in the incomplete queue and the schedule manager has nothing
    /// left; for example, 2 queued flips return false whatever the schedule holds.
    /// </summary>
    public bool IsBattleEnded()
    {
        if( _incompletedAttacks.Count > 0 ) return false;
        if( !BattleScheduleManager.Instance.IsEmpty() ) return false;

        return true;
    }

    public void OnBattleEnded()
    {
        // 战斗结束，关闭声音
        Singleton<SoundManager>.Instance.StopMusic();

        BattleData battleData = GameData.globalData.battleData;
        // The result is read from the report stored in GameData. LeftWin plays the victory sound,
        // RightWin the defeat sound, and any other result plays neither.
        FightResult resultType = (FightResult)battleData._report.report.result.resultType;

        if(resultType == FightResult.LeftWin)
        {
            Singleton<SoundManager>.Instance.PlaySound("Data/Sound/Victory");
        }
        else if(resultType == FightResult.RightWin)
        {
            Singleton<SoundManager>.Instance.PlaySound("Data/Sound/Defeat");
        }

        // 直接显示结算窗口
        if( !Singleton<WindowManager>.Instance.IsActiveWindow("BattleSettlement") )
        {
            // Opened only when not already active, so a repeated end call does not open a second
            // settlement window.
            Singleton<WindowManager>.Instance.OpenWindow("BattleSettlement");
        }

        Stop();
    }

    /// <summary>
    /// Appends every flip in report order without clearing first, so DestroyAttacks or UnloadBattle
    /// has to run before the queue is reused for another report.
    /// </summary>
    public void CreateAttacks(core.fightReport.data report)
    {
        foreach(core.fightReport.fightFlipInfo flipInfo in report.flips)
        {
            _incompletedAttacks.Enqueue(flipInfo);
        }
    }
    
    public void DestroyAttacks()
    {
        _incompletedAttacks.Clear();
        _completedAttacks.Clear();
    }

    /// <summary>
    /// Read from the schedule manager's Enable flag alone; Time.timeScale is not consulted.
    /// </summary>
    public bool IsPaused()
    {
        return !BattleScheduleManager.Instance.Enable;
    }

    /// <summary>
    /// Both settings change together: the schedule flag is what IsPaused reports, and a timeScale
    /// of 0 freezes anything driven by Unity's scaled time.
    /// </summary>
    public void Pause()
    {
        // 暂停战斗
        BattleScheduleManager.Instance.Enable = false;

        // 暂停动画播放
        Time.timeScale = 0.0f;
    }

    public void Resume()
    {
        // Sets timeScale to exactly 1.0, not back to whatever value it had before Pause.
        BattleScheduleManager.Instance.Enable = true;
        Time.timeScale = 1.0f;
    }

    public void Replay()
    {
        // 卸载战斗
        core.fightReport.data cache = GameData.globalData.battleData._report.report;
        // Without a cached report nothing happens. ConvertBattleReport is not called again, so
        // GenerateBattleCommands works on whatever BattleFormalReport already holds. Unlike
        // LoadBattle, this path leaves the schedule Enable flag and the recorded battle result as
        // they were.
        if( cache != null )
        {
            UnloadBattle();

            CreateHeros(cache);
            CreateSoliders(cache);

            BattleScheduleManager.Instance.Clear();
            _report.GenerateBattleCommands();
            BattleFormal.Instance.Start();

            Singleton<SoundManager>.Instance.PlayMusic("Data/Music/Music_Battle_Normal");
        }
    }

    public void ResetBloodBar()
    {
        // 重置左右两边的血条
        BattleData battleData = GameData.globalData.battleData;
        // Both hero total HP values become 1 before Refresh, whatever the report contains.
        battleData.ourArmy.HeroTotalHp = 1;
        battleData.enemy.HeroTotalHp = 1;
        battleData.Refresh();
    }

    public void LoadBattle(core.fightReport.data report)
    {
        UnloadBattle();

        // 禁止当前的所有战斗
        BattleScheduleManager.Instance.Enable = false;

        // The schedule was disabled just before this and stays disabled after loading; Start does
        // not enable it, and Resume does.
        CreateHeros(report);
        CreateSoliders(report);

        // 复制战报
        _report.ConvertBattleReport(report);

        // 生成指令
        _report.GenerateBattleCommands();

        // 设置战斗结果
        BattleData battleData = GameData.globalData.battleData;
        // The result comes from battleData._report, not from the report argument, and DOGFALL is
        // used when none is stored. resultType is cast straight to BattleResultsType, so the
        // numeric values of the two enums have to line up.
        if( battleData._report != null )
        {
            battleData.BattleResults = (BattleResultsType)battleData._report.report.result.resultType;
        }
        else
        {
            battleData.BattleResults = BattleResultsType.DOGFALL;
        }
    }

    public void Start()
    {
        // Resets the blood bars and clears the stopped flag; the schedule manager's Enable flag is
        // left unchanged.
        ResetBloodBar();

        _isStopped = false;
    }

    public void Stop()
    {
        _isStopped = true;
    }

    public void UnloadBattle()
    {
        // Clears floating blood and the schedule, then all queued flips, soldiers and heroes, and
        // finally resets BattleTime.
        Singleton<FloatingBloodManager>.Instance.Clear();
        BattleScheduleManager.Instance.Clear();

        // Clearing is enough here, because these same characters are destroyed through the side
        // maps by the next calls.
        _soliderModelDict.Clear();

        DestroyAttacks();
        DestroyAttSoliders();
        DestroyDefSoliders();
        DestroyHeros();

        BattleTime.Reset();
    }
}
