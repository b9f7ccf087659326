/*
 * Static helpers for soldier screens. They turn soldier table rows, the current hero's attributes,
 * equipment bonuses and training bonuses into SoldierInfo stats and costs. They check whether
 * deploying, recruiting, speeding up, changing career or resetting is allowed, showing a numbered
 * message on some refusals. They also build NGUI grid entries for skills, career-change options
 * and battle-settlement items. The career-change choice is shared through
 * soliderGameData.curCareersChangeID: CreateSoldierJob and SelectCareerChangeID write it, and
 * IsCanCareerChange and IsCanChange refuse while it is -1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SoldiersUtility
{
    /// <summary>
    /// Builds a new SoldierInfo from a server message. The name comes from the initID row, and
    /// every other field comes from the curID row. Each stat is Round(base + Add_F / 10000 * (lv +
    /// attribute / 5)), using integer division on the attribute. For example, Attack 100,
    /// Add_Attack_F 25000, lv 4 and Strong 12 give 100 + 2.5 * (4 + 2) = 115. Defence also scales
    /// with Strong, and HP scales with Stamina.
    /// </summary>
    public static SoldierInfo GetSoldierTableInfo(core.soldierInfo.data soldierInfoMsg)
    {
        SoldierInfo soldierInfo = new SoldierInfo();
        item_soldier item_Soldier = TableManager.GetSoldierConfig(soldierInfoMsg.initID);
        soldierInfo.name = item_Soldier.Name;
        item_Soldier = TableManager.GetSoldierConfig(soldierInfoMsg.curID);
        if (item_Soldier == null)
        {
            DebugEx.LogError_ReadSoldierTable(soldierInfoMsg.curID);
        }
        int str = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Strong;
        int agi = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Agility;
        int stamina = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Stamina;
        // These use only the hero's base attributes, with no equipment or training bonuses, unlike
        // GetSoldierAttack_Defence_Hp_Info.
        soldierInfo.attack = Mathf.Round(item_Soldier.Attack + (float)item_Soldier.Add_Attack_F / 10000.0f * (soldierInfoMsg.lv + str / 5));
        soldierInfo.defence = Mathf.Round(item_Soldier.Defence + (float)item_Soldier.Add_Defence_F / 10000.0f * (soldierInfoMsg.lv + str / 5));
        soldierInfo.hp = Mathf.Round(item_Soldier.HP + (float)item_Soldier.Add_HP_F / 10000.0f * (soldierInfoMsg.lv + stamina / 5));
        soldierInfo.recruitingGem = item_Soldier.ActiveGem;
        soldierInfo.recruitingGold = item_Soldier.ActiveGold;
        soldierInfo.careersChangeGold = item_Soldier.NextGold;
        soldierInfo.careersChangeCD = item_Soldier.NextCD;
        soldierInfo.prefabID = item_Soldier.Prefab;
        soldierInfo.icon = item_Soldier.iconName;
        soldierInfo.professionID = item_Soldier.Soldier_Type;
        soldierInfo.careerIcon = UIUtil.GetSoldierCareerIconName(item_Soldier.Soldier_Type);
        soldierInfo.nationalIcon = UIUtil.Get_SoldierCountryIconName_1(Convert.ToInt32(item_Soldier.soldier_country));
        soldierInfo.soldierSkill = GetSoldierSkilList(item_Soldier);
        // Cleared before filling, so the list holds only this row's NextIDs.
        soldierInfo.careersChangeIDs.Clear();
        // NextIDs is a ';'-separated list of soldier ids. Empty pieces, such as those from a
        // trailing ';', are skipped.
        string[] careersChangeIDss = item_Soldier.NextIDs.Split(';');
        foreach (string s in careersChangeIDss)
        {
            if (s != string.Empty)
            {
                soldierInfo.careersChangeIDs.Add(Convert.ToInt32(s));
            }
        }
        soldierInfo.curClassID = item_Soldier.Soldier_Level;
        soldierInfo.baseType = item_Soldier.Type;
        soldierInfo.resetID = item_Soldier.Reset_ID;
        soldierInfo.introduce = item_Soldier.massage;
        // maxExp is read from the hero table row for the next level, capped at the soldier's
        // Max_Level. With Max_Level 10, lv 9 reads row 10, and lv 10 also reads row 10.
        int level = soldierInfoMsg.lv + 1;
        if (level > item_Soldier.Max_Level)
        {
            level = item_Soldier.Max_Level;
        }
        item_hero item_Hero = TableManager.GetHeroDicConfig(level);
        if (item_Hero == null)
        {
            DebugEx.LogError_ReadHeroTable(soldierInfoMsg.lv);
        }
        soldierInfo.maxExp = item_Hero.SoldierExp;
        return soldierInfo;
    }
    /// <summary>
    /// Collects up to three special icons and three special texts, skipping empty table cells. The
    /// two lists are filtered independently, so their counts can differ.
    /// </summary>
    private static SoldierSkillInfo GetSoldierSkilList(item_soldier item_Soldier)
    {

        SoldierSkillInfo skillInfo = new SoldierSkillInfo();
        skillInfo.specialIcons.Clear();
        skillInfo.specialTexts.Clear();
        if (item_Soldier.specialIcon_1 != string.Empty)
        {
            skillInfo.specialIcons.Add(item_Soldier.specialIcon_1);
        }
        if (item_Soldier.specialIcon_2 != string.Empty)
        {
            skillInfo.specialIcons.Add(item_Soldier.specialIcon_2);
        }
        if (item_Soldier.specialIcon_3 != string.Empty)
        {
            skillInfo.specialIcons.Add(item_Soldier.specialIcon_3);
        }
        if (item_Soldier.specialText_1 != string.Empty)
        {
            skillInfo.specialTexts.Add(item_Soldier.specialText_1);
        }
        if (item_Soldier.specialText_2 != string.Empty)
        {
            skillInfo.specialTexts.Add(item_Soldier.specialText_2);
        }
        if (item_Soldier.specialText_3 != string.Empty)
        {
            skillInfo.specialTexts.Add(item_Soldier.specialText_3);
        }
        return skillInfo;
    }
    /// <summary>
    /// Refreshes an existing SoldierInfo from the row of its curID and returns it. Unlike
    /// GetSoldierTableInfo, it leaves name, baseType and resetID untouched.
    /// </summary>
    public static SoldierInfo SetSoldierTableInfo(SoldierInfo curSoldierInfo)
    {
        SoldierInfo soldierInfo = curSoldierInfo;
        item_soldier item_Soldier = TableManager.GetSoldierConfig(curSoldierInfo.curID);
        if (item_Soldier == null)
        {
            DebugEx.LogError_ReadSoldierTable(curSoldierInfo.curID);
        }
        // Attack, defence and HP come from the parameterless overload. That overload reads the id,
        // level and training bonuses of soliderGameData.curSoldierInfo rather than the
        // curSoldierInfo argument, and it adds equipment attributes.
        Vector3 attributeValue = GetSoldierAttack_Defence_Hp_Info();
        soldierInfo.attack = attributeValue.x;
        soldierInfo.defence = attributeValue.y;
        soldierInfo.hp = attributeValue.z;
        soldierInfo.recruitingGem = item_Soldier.ActiveGem;
        soldierInfo.recruitingGold = item_Soldier.ActiveGold;
        soldierInfo.careersChangeGold = item_Soldier.NextGold;
        soldierInfo.careersChangeCD = item_Soldier.NextCD;
        soldierInfo.prefabID = item_Soldier.Prefab;
        soldierInfo.icon = item_Soldier.iconName;
        soldierInfo.professionID = item_Soldier.Soldier_Type;
        soldierInfo.careerIcon = UIUtil.GetSoldierCareerIconName(item_Soldier.Soldier_Type);
        soldierInfo.nationalIcon = UIUtil.Get_SoldierCountryIconName_1(Convert.ToInt32(item_Soldier.soldier_country));
        soldierInfo.soldierSkill = GetSoldierSkilList(item_Soldier);
        soldierInfo.careersChangeIDs.Clear();
        string[] careersChangeIDss = item_Soldier.NextIDs.Split(';');
        int i = 0;
        foreach (string idstr in careersChangeIDss)
        {
            if (idstr != string.Empty)
            {
                soldierInfo.careersChangeIDs.Add(Convert.ToInt32(idstr));
                i++;
            }
        }
        soldierInfo.curClassID = item_Soldier.Soldier_Level;
        soldierInfo.introduce = item_Soldier.massage;
        // Same next-level experience lookup as in GetSoldierTableInfo, capped at Max_Level.
        int level = curSoldierInfo.lv + 1;
        if (level > item_Soldier.Max_Level)
        {
            level = item_Soldier.Max_Level;
        }
        item_hero item_Hero = TableManager.GetHeroDicConfig(level);
        if (item_Hero == null)
        {
            DebugEx.LogError_ReadHeroTable(curSoldierInfo.lv);
        }
        soldierInfo.maxExp = item_Hero.SoldierExp;
        return soldierInfo;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this reads as (lv &gt;= 15 and class 1) or (lv
    /// &gt;= 35 and class 2 and at least one NextIDs target). The target count is checked only in
    /// the class 2 branch.
    /// </summary>
    public static bool IsCareersChange(SoldierInfo info)
    {
        int lv15 = 15;
        int lv35 = 35;
        if (info.lv >= lv15 && info.curClassID == 1 || info.lv >= lv35 && info.curClassID == 2 && info.careersChangeIDs.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Decides whether a soldier may be placed at toPos. Placing into an occupied slot is always
    /// allowed. Placing into an empty slot is refused with message 209 once curLeadershipValue has
    /// reached CurMaxLeaderShip.
    /// </summary>
    public static bool IsToBattle(int toPos = 0)
    {
        bool flag = false;
        foreach (SoldierInfo soldier in GameData.globalData.playerData.soliderGameData.soldierDict.Values)
        {
            if (soldier.pos == toPos)
            {
                flag = true;
                break;
            }
        }
        int leadership = GameData.globalData.playerData.heroInfoData.CurHeroInfo.CurMaxLeaderShip;
        int cost = GameData.globalData.playerData.soliderGameData.curLeadershipValue;
        // For example, with leadership 10 and cost 10, an empty slot is refused, while an occupied
        // slot is still accepted.
        if (cost >= leadership && !flag)
        {
            MessageUtility.ModifyMessage(209, null);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Refuses with message 210 when curLeadershipValue is 1 or less.
    /// </summary>
    public static bool IsNullToBattle()
    {
        if (GameData.globalData.playerData.soliderGameData.curLeadershipValue <= 1)
        {
            MessageUtility.ModifyMessage(210, null);
            return false;
        }
        return true;
    }

    public static bool IsCanRecruit(SoldierInfo info)
    {
        return DataUtil.IsEnoughGold(info.recruitingGold);
    }

    /// <summary>
    /// The gem price is whole minutes of remaining time, with at least 1 gem. For example, 150 s
    /// costs 2 gems, 30 s costs 1 gem, and 60 to 119 s also cost 1 gem.
    /// </summary>
    public static bool IsCanSpeedUp(SoldierInfo info)
    {
        int gem = info.leftSec / 60;
        if (info.leftSec < 60)
        {
            gem = 1;
        }
        return DataUtil.IsEnoughGem(gem);
    }

    /// <summary>
    /// Requires a selected target, so curCareersChangeID must not be -1, or message 211 is shown.
    /// It then checks gold against careersChangeGold.
    /// </summary>
    public static bool IsCanCareerChange(SoldierInfo info)
    {
        if (GameData.globalData.playerData.soliderGameData.curCareersChangeID == -1)
        {
            MessageUtility.ModifyMessage(211, null);
            return false;
        }
        return DataUtil.IsEnoughGold(info.careersChangeGold);
    }

    /// <summary>
    /// Same target check as IsCanCareerChange, but it pays in gems at 200 per current class. Class
    /// 2 costs 400, the same figure CreateSoldierJob displays.
    /// </summary>
    public static bool IsCanChange(SoldierInfo info)
    {
        if (GameData.globalData.playerData.soliderGameData.curCareersChangeID == -1)
        {
            MessageUtility.ModifyMessage(211, null);
            return false;
        }
        return DataUtil.IsEnoughGem(info.curClassID * 200);
    }

    /// <summary>
    /// A running timer (leftSec &gt; 0) blocks the change. The level gates are 15 for class 1 and
    /// 35 for class 2. Unlike IsCareersChange, it does not look at careersChangeIDs, and any other
    /// class returns false.
    /// </summary>
    public static bool IsMeetCareerChange(SoldierInfo info)
    {
        if (info.leftSec > 0)
        {
            return false;
        }
        if (info.lv >= 35 && info.curClassID == 2)
        {
            return true;
        }
        if (info.lv >= 15 && info.curClassID == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the unlock-level hint for a class 1 or 2 soldier below its gate. It returns an empty
    /// string once the gate is reached or for any other class.
    /// </summary>
    public static string CareerChangeTip(SoldierInfo info)
    {
        if (info.lv < 35 && info.curClassID == 2)
        {
            return string.Format("Lv{0} Unlock", 35);
        }
        if (info.lv < 15 && info.curClassID == 1)
        {
            return string.Format("Lv{0} Unlock", 15);
        }
        return string.Empty;
    }

    /// <summary>
    /// Allowed only with no running timer and a class above 1.
    /// </summary>
    public static bool IsMeetReset(SoldierInfo info)
    {
        if (info.leftSec > 0)
        {
            return false;
        }
        if (info.curClassID <= 1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Applies the same two conditions as IsMeetReset.
    /// </summary>
    public static bool isMeetChange(SoldierInfo info)
    {
        if (info.leftSec > 0)
        {
            return false;
        }
        if (info.curClassID <= 1)
        {
            return false;
        }
        return true;
    }
   
    /// <summary>
    /// Rebuilds the skill grid from scratch by destroying existing children. It creates one
    /// SkillsItem per icon. specialTexts is read at the same index, so it needs at least as many
    /// entries as specialIcons. The single SoldierSkillsUIControl is reused, so it ends up pointing
    /// at the last item.
    /// </summary>
    public static void CreateSoldierSkill(SoldierSkillInfo soldierSkill, UIGrid uiGrid)
    {
        SoldierSkillsUIControl skillsUIControl = new SoldierSkillsUIControl();
        string prefabPath = "Solider/SkillsItem";
        CommonUtility.DestroyAllChildControls(uiGrid.gameObject);
        for (int i = 0; i < soldierSkill.specialIcons.Count; i++)
        {
            skillsUIControl.parent = ResourcesEx.CreatePrefabToUIGrid(i, prefabPath, uiGrid);
            skillsUIControl.icon = CommonUtility.FindInChild<UISprite>(skillsUIControl.parent, "Icon");
            skillsUIControl.content = CommonUtility.FindInChild<UILabel>(skillsUIControl.parent, "Title");
            skillsUIControl.icon.spriteName = soldierSkill.specialIcons[i];
            skillsUIControl.content.text = soldierSkill.specialTexts[i];
        }
        // Asks the UIGrid to re-lay out the newly created children.
        uiGrid.repositionNow = true;
    }

    /// <summary>
    /// Click handler for a career option toggle. It reads the option's soldier id from the attached
    /// UserInfo. Clicking the already selected option forces its toggle back on, so it cannot be
    /// cleared while optionCanBeNone is true. Any other option becomes the new curCareersChangeID.
    /// </summary>
    public static void SelectCareerChangeID(GameObject obj)
    {
        UserInfo userInfo = obj.GetComponent<UserInfo>();
        if (GameData.globalData.playerData.soliderGameData.curCareersChangeID == userInfo.userID)
        {
            UIToggle toggle = CommonUtility.GetComponent<UIToggle>(obj);
            toggle.value = true;
        }
        else
        {
            GameData.globalData.playerData.soliderGameData.curCareersChangeID = userInfo.userID;
        }
    }

    /// <summary>
    /// Fills the grid with one entry per target soldier id. Existing children are first hidden and
    /// then reused by index, and new prefabs are created only when the grid has too few. jobInfo is
    /// overwritten on each pass, so the returned control refers to the last entry. Afterwards, the
    /// first toggle is selected and passed to SelectCareerChangeID, so curCareersChangeID defaults
    /// to the first target. With an empty list, no toggle is touched.
    /// </summary>
    public static SoldierUIControl CreateSoldierJob(List<int> careersChangeIDs, UIGrid uiGrid, bool isChangeJob = false)
    {
        List<UIToggle> toggles = new List<UIToggle>();
        SoldierUIControl jobInfo = new SoldierUIControl();
        List<GameObject> objs = CommonUtility.FindAllChildControls(uiGrid.gameObject);
        for (int i = 0; i < objs.Count; i++)
        {
            objs[i].SetActive(false);
        }
        string prefabPath = "Solider/JobInfo";
        for (int i = 0; i < careersChangeIDs.Count; i++)
        {
            int soldierID = careersChangeIDs[i];
            item_soldier item_Soldier = TableManager.GetSoldierConfig(soldierID);
            if (objs.Count > i)
            {
                objs[i].SetActive(true);
                jobInfo.parent = objs[i];
            }
            else
            {
                jobInfo.parent = ResourcesEx.CreatePrefabToUIGrid(soldierID, prefabPath, uiGrid);
            }
            jobInfo.name = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Name");
            jobInfo.name.text = item_Soldier.Name;
            jobInfo.careerIcon = CommonUtility.FindInChild<UISprite>(jobInfo.parent, "ScrollView/Info/CareerIcon");
            jobInfo.careerIcon.spriteName = UIUtil.GetSoldierCareerIconName(item_Soldier.Soldier_Type);
            jobInfo.attck = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Attack/Value");
            // Preview stats for the target at level 1 with the current hero's bonuses.
            Vector3 attributeValue = GetSoldierAttack_Defence_Hp_Info(soldierID);
            jobInfo.attck.text = attributeValue.x.ToString();
            jobInfo.def = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Defense/Value");
            jobInfo.def.text = attributeValue.y.ToString();
            jobInfo.hp = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Hp/Value");
            jobInfo.hp.text = attributeValue.z.ToString();
            SoldierSkillInfo soldierSkillInfo = GetSoldierSkilList(item_Soldier);
            jobInfo.skillUIGrid = CommonUtility.FindInChild<UIGrid>(jobInfo.parent, "ScrollView/Info/UIGrid_Skill");
            CreateSoldierSkill(soldierSkillInfo, jobInfo.skillUIGrid);
            jobInfo.introduce = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/UILabel_SoldierContent");
            jobInfo.introduce.text = item_Soldier.massage;
            SoldierInfo soldierInfo = GameData.globalData.playerData.soliderGameData.curSoldierInfo;
            // Gold price and time come from the current soldier's row (NextGold, NextCD), not from
            // the target's row.
            item_soldier Sodier = TableManager.GetSoldierConfig(soldierInfo.curID);
            GameObject gem = CommonUtility.GetGameObject(jobInfo.parent, "ScrollView/Info/Gem");
            GameObject gold = CommonUtility.GetGameObject(jobInfo.parent, "ScrollView/Info/Gold");
            jobInfo.costTime = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Time/Value");
            gem.SetActive(isChangeJob);
            gold.SetActive(!isChangeJob);
            // In change-job mode, the gem cost is shown instead of gold, at 200 per current class,
            // with zero time. It is passed through ChangeTheColorText when the hero has fewer
            // gems.
            if (isChangeJob)
            {
                jobInfo.costGem = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Gem/Value");
                // Moves the gem widget to gold's x position at y 55, so it takes the place gold
                // would occupy.
                gem.transform.localPosition = new Vector3(gold.transform.localPosition.x, 55.0f, gold.transform.localPosition.z);
                SoldierInfo curSoldierInfo = GameData.globalData.playerData.soliderGameData.curSoldierInfo;
                int gemCost = 200 * curSoldierInfo.curClassID;
                jobInfo.costGem.text = UIUtil.CountToString(200 * curSoldierInfo.curClassID);
                if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.gem < gemCost)
                {
                    jobInfo.costGem.text = UIUtil.ChangeTheColorText(200 * curSoldierInfo.curClassID);
                }
                jobInfo.costTime.text = "0";
            }
            else
            {
                jobInfo.costGold = CommonUtility.FindInChild<UILabel>(jobInfo.parent, "ScrollView/Info/Gold/Value");
                jobInfo.costGold.text = UIUtil.CountToString((int)Sodier.NextGold);
                if (GameData.globalData.playerData.heroInfoData.CurHeroInfo.gold < Sodier.NextGold)
                {
                    jobInfo.costGold.text = UIUtil.ChangeTheColorText((int)Sodier.NextGold);
                }
                gold.transform.localPosition = new Vector3(gold.transform.localPosition.x, 55.0f, gold.transform.localPosition.z);
                jobInfo.costTime.text = TimeUtil.SecondsToTime_One((int)Sodier.NextCD, false);
            }
            UIToggle toggle = CommonUtility.FindInChild<UIToggle>(jobInfo.parent, "ScrollView/Info");
            // The UserInfo on the toggle carries the target soldier id that SelectCareerChangeID
            // reads.
            UserInfo userInfo = CommonUtility.AddComponent<UserInfo>(toggle.gameObject);
            userInfo.userID = soldierID;
            UIEventListener.Get(toggle.gameObject).onClick = SelectCareerChangeID;
            toggles.Add(toggle);
        }
        uiGrid.repositionNow = true;
        if (toggles.Count > 0)
        {
            // All toggles are reset first, so only the first one ends up on, even when objects are
            // reused from an earlier call.
            for (int i = 0; i < toggles.Count; i++)
            {
                toggles[i].optionCanBeNone = true;
                toggles[i].value = false;
                toggles[i].startsActive = false;
                if (i == 0)
                {
                    toggles[i].startsActive = true;
                    toggles[i].value = true;
                    SelectCareerChangeID(toggles[0].gameObject);
                }
            }
        }
        return jobInfo;
    }

    /// <summary>
    /// Preview of attack, defence and HP (x, y, z) for any soldier id at level 1. Because
    /// previousSoldierLv is 1, the level term is zero. The attribute term uses hero plus equipment
    /// Strong or Stamina. For example, Attack 100, Add_Attack_F 5000 and Strong 23 give 100 + 0.5 *
    /// 4 = 102.
    /// </summary>
    public static Vector3 GetSoldierAttack_Defence_Hp_Info(int soldierID)
    {
        Vector3 soldierAddInfo = Vector3.zero;
        int str = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Strong + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Strong;
        int agi = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Agility + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Agility;
        int stamina = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Stamina + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Stamina;
        item_soldier item_Soldier = TableManager.GetSoldierConfig(soldierID);
        int trainingAttack = 0;
        int trainingDef = 0;
        int trainingHp = 0;
        // Adds the bonuses of every technology with lv > 0 whose effectSoldierTypes contains this
        // soldier's Soldier_Type. A technology is counted once for each matching entry in its
        // list.
        foreach (Train train in GameData.globalData.windowData.trainData.trainDict.Values)
        {
            for (int j = 0; j < train.effectSoldierTypes.Length; j++)
            {
                if (Convert.ToInt32(train.effectSoldierTypes[j]) == item_Soldier.Soldier_Type && train.lv > 0)
                {
                    trainingAttack += train.addAttack;
                    trainingDef += train.addDef;
                    trainingHp += train.addHp;
                }
            }
        }
        if (item_Soldier != null)
        {
            int previousSoldierLv = 1;
            soldierAddInfo.x = Mathf.Round(item_Soldier.Attack + (float)item_Soldier.Add_Attack_F / 10000.0f * (previousSoldierLv - 1 + str / 5)) + (int)trainingAttack;
            soldierAddInfo.y = Mathf.Round(item_Soldier.Defence + (float)item_Soldier.Add_Defence_F / 10000.0f * (previousSoldierLv - 1 + str / 5)) + (int)trainingDef;
            soldierAddInfo.z = Mathf.Round(item_Soldier.HP + (float)item_Soldier.Add_HP_F / 10000.0f * (previousSoldierLv - 1 + stamina / 5)) + (int)trainingHp;
        }
        return soldierAddInfo;
    }

    /// <summary>
    /// Stats for soliderGameData.curSoldierInfo, using lv - 1 in the level term plus hero and
    /// equipment attributes. At lv 1, only the attribute term remains. The training bonuses come
    /// from the soldier's own train_add fields rather than from trainDict.
    /// </summary>
    public static Vector3 GetSoldierAttack_Defence_Hp_Info()
    {
        Vector3 soldierAddInfo = Vector3.zero;
        int str = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Strong + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Strong;
        int agi = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Agility + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Agility;
        int stamina = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Stamina + GameData.globalData.playerData.equipmentData.equipMentAddTotal_Stamina;
        SoldierInfo soldierInfo = GameData.globalData.playerData.soliderGameData.curSoldierInfo;
        item_soldier item_Soldier = TableManager.GetSoldierConfig(soldierInfo.curID);
        if (item_Soldier != null)
        {
            int previousSoldierLv = GameData.globalData.playerData.soliderGameData.curSoldierInfo.lv;
            soldierAddInfo.x = Mathf.Round(item_Soldier.Attack + (float)item_Soldier.Add_Attack_F / 10000.0f * (previousSoldierLv - 1 + str / 5)) + soldierInfo.train_addAttack;
            soldierAddInfo.y = Mathf.Round(item_Soldier.Defence + (float)item_Soldier.Add_Defence_F / 10000.0f * (previousSoldierLv - 1 + str / 5)) + soldierInfo.train_addDefence;
            soldierAddInfo.z = Mathf.Round(item_Soldier.HP + (float)item_Soldier.Add_HP_F / 10000.0f * (previousSoldierLv - 1 + stamina / 5)) + soldierInfo.train_addHp;
        }
        return soldierAddInfo;
    }

    /// <summary>
    /// 创建战斗结算计算得军队uiControl
    /// </summary>
    public static BattleSettlementSoldierUIControl CreateBattleSettlementSoldierItem(UIGrid uiGrid,SoldierInfo info)
    {
        string prefabPath = "BattleSettlement/SoldierItem";
        BattleSettlementSoldierUIControl uiControl = new BattleSettlementSoldierUIControl();
        GameObject itemObj = ResourcesEx.CreatePrefabToUIGrid(info.sid, prefabPath, uiGrid);
        uiControl.lv = itemObj.transform.FindChild("UILabel_Lv").GetComponent<UILabel>();
        uiControl.icon = itemObj.transform.FindChild("UISprite_Icon").GetComponent<UISprite>();
        uiControl.exp = itemObj.transform.FindChild("UISlider_Exp").GetComponent<UISlider>();

        return uiControl;
    }

}
