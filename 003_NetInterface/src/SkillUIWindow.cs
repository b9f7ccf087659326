/*
 * Builds and refreshes the skill window's display: the skill tree, the equipped bar with its
 * talent slot, the description panel and the main menu tip. Refresh delegates registered by
 * SkillUILogic call OnRefreshSkillData and OnRefreshHeroInfoData, which read the shared skill data
 * and repaint from it. Click handlers open confirmation dialogs whose replies send upgrade or slot
 * unlock requests. The state needed between click and reply is kept in sceneData and unlockPosID.
 * The control object and window root are static, so the static GetSkillPos works once OnInitEvent
 * has run.
 */
using UnityEngine;
using client2game;
using client2game.s2c;
using client2game.c2s;
public class SkillUIWindow : UILogic
{
    #region Field
    public SkillInfoUIControl skillInfoUIControl = new SkillInfoUIControl();

    /// <summary>
    /// Static, so every instance and the static GetSkillPos share one set of controls.
    /// </summary>
    static public SkillWinodwUIControl skillWindowUIControl = new SkillWinodwUIControl();

    /// <summary>
    /// The typeID shown in the description panel, redrawn on every data refresh.
    /// </summary>
    protected int curSkillTypeId;

    /// <summary>
    /// Set in OnInitEvent; GetSkillPos converts positions into this object's local space.
    /// </summary>
    protected static GameObject skillUIWindow = null;

    /// <summary>
    /// Holds the slot chosen in OnUnlockSkillClick until the confirmation dialog replies; -1 before
    /// the first click.
    /// </summary>
    protected int unlockPosID = -1;
    /// <summary>
	/// 得到玩家数据
	/// </summary>
    protected HeroInfoData heroInfoData
    {
        // Read through the global object on each access, not cached.
        get { return GameData.globalData.playerData.heroInfoData; }
    }

    /// <summary>
    /// 得到玩家技能数据
    /// </summary>
    protected SkillData skillData
    {
        get { return GameData.globalData.playerData.skillData; }
    }
    #endregion

    #region Implementation of UIWindow
    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        // The controls are created before any click handler below is attached to them.
        skillWindowUIControl.CreateSkillWinodwUIControl(_win);
        skillInfoUIControl.CreateSkillInfoUIControl(_win);
        // Only slots 1 and 2 get an unlock click handler, slot 0 gets none, and the list needs at
        // least three entries.
        for (int i = 1; i < 3; ++i)
        {
            UIEventListener.Get(skillWindowUIControl.toBattleSkillList[i].unlock.parent).onClick = OnUnlockSkillClick;
        }
        UIEventListener.Get(skillWindowUIControl.close.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(skillInfoUIControl.upgrade.gameObject).onClick = OnUpgradeSkillClick;
        _win.GroupID = 1;
        skillUIWindow = myWindow.uiGameObject;


    }
    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        TweenUtil.PlayerTweenScale(_win.uiGameObject.GetComponent<TweenScale>());
        skillWindowUIControl.RefreshHeroModel();

        MainGameData.FunctionTipEvnet functionTipEvent = GameData.globalData.windowData.mainGameData.functionTipEvent;
        if (functionTipEvent != null)
        {
            // Opening the window clears the skill tip in the main menu.
            functionTipEvent(MainFunctionType.Skill, false);
        }
    }
    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        MainGameUILogic_MainFunction.SetMainFunctionState(MainFunctionType.Skill);
        // The model preview is destroyed by its tag, and only when one exists.
        if (skillWindowUIControl.heroInfo.modelPreview != null)
        {
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(skillWindowUIControl.heroInfo.modelPreview.tag);
        }
    }
    #endregion

    #region DataRefresh
    /// <summary>
    /// Unlike the skill data path, this redraws bar, description, unlock state and tip but leaves
    /// the skill tree entries untouched.
    /// </summary>
    protected void OnRefreshHeroInfoData(GameData _gameData)
    {
        RefreshTheSkillsBarData(skillData);
        RefreshSkillDescription(curSkillTypeId);

        skillWindowUIControl.RefreshSkillUnLock();
        skillWindowUIControl.RefreshSkillWinodwUIControl();

        SetTip();

    }
    protected void OnRefreshSkillData(GameData _gameData)
    {
        // The local variable shadows the skillData property; the cast yields null for any other
        // GameData type.
        SkillData skillData = _gameData as SkillData;

        // Order matters: unlock state and window controls first, then tree entries, then the bar,
        // then the description for curSkillTypeId, then the tip.
        skillWindowUIControl.RefreshSkillUnLock();

        skillWindowUIControl.RefreshSkillWinodwUIControl();

        RefreshTheActiveSkillsData(skillData);

        RefreshTheSkillsBarData(skillData);

        RefreshSkillDescription(curSkillTypeId);

        SetTip();

    }
    protected void SetTip()
    {
        // The tip is not recomputed while the window is active; OnOpen has already cleared it.
        if (myWindow.Ative)
        {
            return;
        }
        bool ISRed = false;
        // The tip turns red as soon as any tree entry reports isInitState.
        foreach (var tmpSkillInfo in skillWindowUIControl.skillTreeDict.Values)
        {
            if (tmpSkillInfo.isInitState)
            {
                ISRed = true;
                break;
            }
        }
        MainGameData.FunctionTipEvnet functionTipEvent = GameData.globalData.windowData.mainGameData.functionTipEvent;
        if (functionTipEvent != null)
        {
            functionTipEvent(MainFunctionType.Skill, ISRed);
        }
    }
	/// <summary>
	/// 刷新上阵技能数据
	/// </summary>
	/// <param name="_skillData"></param>
    private void RefreshTheSkillsBarData(SkillData _skillData)
    {
        // With no equipped skills nothing is redrawn, not even the talent slot.
        if (_skillData.skillList.Count <= 0)
        {
            return;
        }

        if (_skillData.talentSkill != null)
        {
            item_skill skillConfigs = TableManager.GetSkill(_skillData.talentSkill.tableID);
            if (skillConfigs != null)
            {
                skillWindowUIControl.default_Skill.icon.spriteName = skillConfigs.IconName;
                skillWindowUIControl.default_Skill.label.text = "Lv." + _skillData.talentSkill.lv.ToString();
                // The talent slot cannot be dragged; its userId is the config TypeId, so a click
                // still shows its description.
                skillWindowUIControl.default_Skill.drag.allow_drag = false;
                skillWindowUIControl.default_Skill.drag.userId = skillConfigs.TypeId;

                UIEventListener.Get(skillWindowUIControl.default_Skill.icon.gameObject).onClick = OnShowSkillInfoClick;
            }
        }
        foreach (var _toBattleSkill in skillWindowUIControl.toBattleSkillList)
        {
            // Every equipped slot loses its selection highlight and gets the description click
            // handler.
            _toBattleSkill.selectBackGroup.gameObject.SetActive(false);

            UIEventListener.Get(_toBattleSkill.icon.gameObject).onClick = OnShowSkillInfoClick;
        }
    }
	/// <summary>
	/// 刷新左侧技能数据
	/// </summary>
	/// <param name="_skillData"></param>
    private void RefreshTheActiveSkillsData(SkillData _skillData)
    {
        // Every tree icon gets the click handler, whether its skill is learned or not.
        foreach (SkillUIControl _tmpImg in skillWindowUIControl.skillTreeDict.Values)
        {
            UIEventListener.Get(_tmpImg.icon.gameObject).onClick = OnShowSkillInfoClick;
        }
        foreach (var dictItem in _skillData.active_SkillDict.Values)
        {
            // Learned skills without a tree entry are ignored. Learned ones become draggable
            // standby skills whose userId is their typeID, the value DragItemToSkillTheSwap sends
            // to equip.
            if (skillWindowUIControl.skillTreeDict.ContainsKey(dictItem.typeID))
            {
                SkillUIControl _treeSkill = skillWindowUIControl.skillTreeDict[dictItem.typeID];

                _treeSkill.tableID = dictItem.tableID;
                _treeSkill.drag.allow_drag = true;
                _treeSkill.label.text = "Lv." + dictItem.lv.ToString();
                _treeSkill.drag.userId = dictItem.typeID;
                _treeSkill.drag.type = DragItemType.StandBySkill;

                UIEventListener.Get(_treeSkill.icon.gameObject).onClick = OnShowSkillInfoClick;
            }
        }
    }
    public void RefreshSkillDescription(int _skillTypeID)
    {
        skillInfoUIControl.RefreshSkillInfoUIControl(_skillTypeID);
    }
    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }
    protected void OnUpgradeSkillClick(GameObject _obj)
    {
        UserInfo skillInfo = _obj.GetComponent<UserInfo>();

        string tmpCosetSp = UIUtil.CountToString(skillInfo.costSkillPosValue);
        // The costs are stored in sceneData so that OnReceiveAddSkill can deduct them when the
        // server's reply arrives.
        GameData.globalData.sceneData.curSkillNeedSp = skillInfo.costSkillPosValue;
        GameData.globalData.sceneData.curSkillNeedGold = skillInfo.costGoldValue;
        // A cost above the hero's current amount is recoloured, e.g. a cost of 5 when only 3
        // points are left.
        if (skillInfo.costSkillPosValue > GameData.globalData.playerData.heroInfoData.CurHeroInfo.skillPoint)
        {
            tmpCosetSp = UIUtil.ChangeTheColorText(skillInfo.costSkillPosValue);
        }
        string tmpCosetGold = UIUtil.CountToString(skillInfo.costGoldValue);
        if (skillInfo.costGoldValue > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gold)
        {
            tmpCosetGold = UIUtil.ChangeTheColorText(skillInfo.costGoldValue);
        }
        string[] _tmpstr = new string[] { tmpCosetSp, tmpCosetGold };
        // Message 305 shows both cost strings and passes the player's choice to
        // OnUpgradeSkillReply.
        MessageUtility.ModifyMessage(305, _tmpstr, OnUpgradeSkillReply);
    }
    protected void OnUpgradeSkillReply(bool _isOK)
    {
        if (_isOK)
        {
            // The costs are read again from the upgrade button's UserInfo, the same component
            // OnUpgradeSkillClick read.
            UserInfo skillInfo = skillInfoUIControl.upgrade.gameObject.GetComponent<UserInfo>();
            // Gold is checked first; a gold shortfall returns before the skill point check and its
            // message.
            if (!DataUtil.IsEnoughGold(skillInfo.costGoldValue, 0))
            {
                return;
            }
            if (heroInfoData.CurHeroInfo.skillPoint < skillInfo.costSkillPosValue)
            {
                MessageUtility.ModifyMessage(306, null);
                return;
            }
            NetInterface.client2game.p0507_skillUpdate.Request(skillInfo.userID);
        }
    }
    public void OnShowSkillInfoClick(GameObject _obj)
    {
        DragControl _drag = _obj.GetComponent<DragControl>();
        curSkillTypeId = _drag.userId;
        // -1 marks a slot with no skill; curSkillTypeId still keeps -1, so later refreshes pass -1
        // to the description.
        if (curSkillTypeId == -1)
        {
            return;
        }
        skillWindowUIControl.SelectSkillUIControl(_obj);
        RefreshSkillDescription(curSkillTypeId);
    }
    protected void OnUnlockSkillClick(GameObject _obj)
    {
        UserInfo _skillInfo = _obj.GetComponent<UserInfo>();
        // The slot id is kept until OnUnlicSkillReply looks up the config again.
        unlockPosID = _skillInfo.userID;
        item_skillpos skillPosConfigs = TableManager.GetSkillPosConfigs(unlockPosID);
        if (skillPosConfigs != null)
        {
            // Without a config entry no dialog is shown.
            MessageUtility.ModifyMessage(303, skillPosConfigs.CostGem, OnUnlicSkillReply);
        }
    }
    protected void OnUnlicSkillReply(bool _isOK)
    {
        if (_isOK)
        {
            item_skillpos skillPosConfigs = TableManager.GetSkillPosConfigs(unlockPosID);
            // The gem amount is checked again at reply time, before the unlock request is sent.
            if (skillPosConfigs != null && DataUtil.IsEnoughGem(skillPosConfigs.CostGem, 0))
            {
                NetInterface.client2game.p050B_activePos.Request(unlockPosID);
            }
        }
    }
    public static Vector3 GetSkillPos(int _skillTableID)
    {
        foreach (var item in skillWindowUIControl.skillTreeDict.Values)
        {
            // Matches on tableID, not typeID, and returns the first hit in the window root's local
            // space; Vector3.zero when nothing matches.
            if (item.tableID == _skillTableID)
            {
                return skillUIWindow.transform.InverseTransformPoint(item.parent.transform.position);
            }
        }
        return Vector3.zero;
    }
    #endregion
}
