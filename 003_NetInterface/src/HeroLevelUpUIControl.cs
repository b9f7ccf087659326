/*
 * Fills a hero level-up panel. FindUIControl caches every widget under "Window", and
 * RefreshUIControl then reads the current hero, equipment totals and alchemy bonuses from the
 * global player data. Each of four attributes is shown twice: the old value from the hero table
 * row for LastLv and the new value from the hero info, both with the same bonuses added. It then
 * writes the next leadership hint or Max, decides whether to show a newly unlocked skill, and
 * builds the hero model preview dressed in the listed equipment.
 */
using System.Collections.Generic;

public class HeroLevelUpUIControl :UIControl {
    public UIImageButton confirm;
    public UITexture model;
    public ModelPreview modelPreview;
    public UILabel level;
    public UISlider exp;
    public UILabel expText;
    public UILabel strong;
    public UILabel stamina;
    public UILabel agility;
    public UILabel intelligence;
    public UILabel lastStrong;
    public UILabel lastStamina;
    public UILabel lastAgility;
    public UILabel lastIntelligence;
    public UILabel lastMaxLeadership;
    public UILabel curMaxLeadership;
    public UILabel addLeadershipTipText;
    public UISprite newSkill;
    public UILabel newSkillName;
    public UISprite newSkillIcon;

    public void FindUIControl(Window _win)
    {
        confirm = _win.GetComponent<UIImageButton>("Window/UIImageButton_Confirm");
        level = _win.GetComponent<UILabel>("Window/Level");
        exp = _win.GetComponent<UISlider>("Window/Exp");
        expText = _win.GetComponent<UILabel>("Window/Exp/Label");
        strong = _win.GetComponent<UILabel>("Window/UIGrid/1_Strong/CurValue");
        stamina = _win.GetComponent<UILabel>("Window/UIGrid/2_Stamina/CurValue");
        agility = _win.GetComponent<UILabel>("Window/UIGrid/3_Agility/CurValue");
        intelligence = _win.GetComponent<UILabel>("Window/UIGrid/4_Intelligence/CurValue");
        lastStrong = _win.GetComponent<UILabel>("Window/UIGrid/1_Strong/LastValue");
        lastStamina = _win.GetComponent<UILabel>("Window/UIGrid/2_Stamina/LastValue");
        lastAgility = _win.GetComponent<UILabel>("Window/UIGrid/3_Agility/LastValue");
        lastIntelligence = _win.GetComponent<UILabel>("Window/UIGrid/4_Intelligence/LastValue");
        lastMaxLeadership = _win.GetComponent<UILabel>("Window/Leadership/LastValue");
        curMaxLeadership = _win.GetComponent<UILabel>("Window/Leadership/CurValue");
        addLeadershipTipText = _win.GetComponent<UILabel>("Window/Leadership/NextTipText");
        newSkill = _win.GetComponent<UISprite>("Window/NewSkill");
        newSkillName = _win.GetComponent<UILabel>("Window/NewSkill/SkillIcon/Label");
        newSkillIcon = _win.GetComponent<UISprite>("Window/NewSkill/SkillIcon/Background");
        model = _win.GetComponent<UITexture>("Window/Texture_Model");
    }
    public void RefreshUIControl()
    {
        HeroInfoData _heroInfoData = GameData.globalData.playerData.heroInfoData;
        HeroInfo _heroInfo = _heroInfoData.CurHeroInfo;
        EquipmentData _equipmentData = GameData.globalData.playerData.equipmentData;
        level.text = "Lv." + _heroInfo.Lv;
        exp.value = (_heroInfo.exp) / (_heroInfo.maxExp);
        // The text shows the raw exp against maxExp, which is truncated to int before
        // CountToString formats it.
        expText.text = _heroInfo.exp + "/" + UIUtil.CountToString((int)_heroInfo.maxExp);

        // This row for the previous level is used without a null check, so the table must have an
        // entry for LastLv.
        item_hero itemHero = TableManager.GetHeroDicConfig(_heroInfo.LastLv);
        // Equipment and alchemy bonuses are added to both old and new values, so the visible
        // change is only the base gain; e.g. base Strong 10 before and 12 now, with +5 equipment
        // and +3 alchemy, shows 18 then 20.
        lastStrong.text =(itemHero.Strong+_equipmentData.equipMentAddTotal_Strong +_heroInfoData.addAlchemyData.addStrong).ToString();
        lastStamina.text = (itemHero.Stamina + _equipmentData.equipMentAddTotal_Stamina + _heroInfoData.addAlchemyData.addStamina).ToString();
        lastAgility.text = (itemHero.Agility + _equipmentData.equipMentAddTotal_Agility + _heroInfoData.addAlchemyData.addAgility).ToString();
        lastIntelligence.text = (itemHero.Intelligence + _equipmentData.equipMentAddTotal_Intelligence + _heroInfoData.addAlchemyData.addIntelligence).ToString();
        // Leadership compares the table's SoldierNumber for the previous level with the hero's
        // current maximum, with no bonuses added to either.
        lastMaxLeadership.text = itemHero.SoldierNumber.ToString();
        strong.text = (_heroInfo.Strong + _equipmentData.equipMentAddTotal_Strong + _heroInfoData.addAlchemyData.addStrong).ToString();
        stamina.text = (_heroInfo.Stamina + _equipmentData.equipMentAddTotal_Stamina + _heroInfoData.addAlchemyData.addStamina).ToString();
        agility.text = (_heroInfo.Agility + _equipmentData.equipMentAddTotal_Agility + _heroInfoData.addAlchemyData.addAgility).ToString();
        intelligence.text = (_heroInfo.Intelligence + _equipmentData.equipMentAddTotal_Intelligence + _heroInfoData.addAlchemyData.addIntelligence).ToString();
        curMaxLeadership.text = _heroInfo.CurMaxLeaderShip.ToString();

        item_hero nextItemHero = TableManager.GetNextHeroInfoConfig((_heroInfoData.CurHeroInfo.Lv));
        // No row for the next level means the hero is at the top level, so Max is shown instead of
        // a next-step hint.
        if(nextItemHero == null)
        {
            addLeadershipTipText.text = "『 Max 』";
        }
        else
        {
            // Placeholder {0} takes the next soldier number and {1} the level that unlocks it.
            string[] str = { nextItemHero.SoldierNumber.ToString(), nextItemHero.Level.ToString() };
            addLeadershipTipText.text = MessageUtility.ModifyMessage(10000 , str, null);            //带领人数提升，下一级:人数{0}，{1}级解锁。
        }
        
        Dictionary<int, item_skill_tree> dirTree= SkillWinodwUIControl.skill_Tree;
        bool _isShow = false;
        // Reads keys 1 through Count-1 of the skill tree, each of which must exist or the
        // dictionary indexer throws; key 0 is not visited.
        for (int i = 1; i < dirTree.Count; i++)
        {
            int nextSkillLv = TableManager.GetSkillUnLock(dirTree[i].TypeId + 1);
            // Only strictly greater levels count. Each match overwrites the name and icon, so the
            // last matching key wins; e.g. matches at keys 2 and 4 show key 4.
            if(_heroInfo.Lv > nextSkillLv)
            {
                item_skill_tree next = dirTree[i];
                newSkillName.text = next.Name;
                newSkillIcon.spriteName = next.IconName;
                _isShow = true;
            }
        }
        // The new-skill block stays hidden when no entry matched.
        newSkill.gameObject.SetActive(_isShow);
        modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview("英雄");
        // The model id comes from the hero's class, with a second argument of 0.
        int heroModelID = BattleUtility.GetHeroModelID(GameData.globalData.playerData.heroInfoData.CurHeroInfo.classID, 0);
        modelPreview.SetModelPreview(heroModelID, CharacterType.HERO);
        model.mainTexture = modelPreview.GetRenderTexture;
        model.width = 200;
        model.height = 200;
        // A null list skips equipping and leaves the bare hero model; otherwise each table ID is
        // attached in list order.
        if(GameData.globalData.playerData.equipmentData.modelPreviewEquipMentTableIDList != null)
        {
            List<int> tableIDList = GameData.globalData.playerData.equipmentData.modelPreviewEquipMentTableIDList;
            foreach(int tableID in tableIDList)
            {
                modelPreview.EqueimentItemToModel(tableID);
            }
        }
    }
}
