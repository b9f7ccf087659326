/*
 * Builds and drives the soldier sub-panels of one window: a details panel plus recruiting,
 * speed-up, reset, career-change and change panels, each held in its own control object.
 * ReadSubSoldierWindowUIControl must run first. It finds each panel's widgets under the given
 * window and tags every button with a UserInfo whose typeIndex names a panel, so the shared click
 * handlers can tell which panel fired. Opening a panel closes the other sub-panels, refreshes it
 * from the current soldier in the player's global soldier data, then shows it. Confirm buttons
 * mostly check eligibility through SoldiersUtility before passing the soldier's sid to a
 * SoldierUILogic request.
 */
using UnityEngine;


/// <summary>
/// Holds no soldier of its own. Every refresh and request reads the current soldier through
/// curSoldierInfo, so whatever code sets that shared value decides which soldier all six panels
/// show and act on.
/// </summary>
public class SubSoldierUIWindow
{
    /// <summary>
    /// Widget bundles for each panel. ReadSubSoldierWindowUIControl fills their fields, and the
    /// Refresh and Open methods below rely on it having run already.
    /// </summary>
    public SoldierDetailsUIControl soldierDetails = new SoldierDetailsUIControl();
    public SoldiersRecruitingUIControl soldiersRecruiting = new SoldiersRecruitingUIControl();
    public SoldierSpeedUpUIControl soldierSpeedUp = new SoldierSpeedUpUIControl();
    public SoldiersResetUIControl soldiersReset = new SoldiersResetUIControl();
    public SoldiersCareerChangeUIControl soldiersCareerChange = new SoldiersCareerChangeUIControl();
    public SoldiesChangeUIControl soldiesChange = new SoldiesChangeUIControl();


    /// <summary>
    /// Not a cached copy: reads and writes go straight to
    /// GameData.globalData.playerData.soliderGameData. Other code that changes the current soldier
    /// there changes what these panels show and send, and assigning here is visible to that code
    /// too.
    /// </summary>
    public SoldierInfo curSoldierInfo
    {
        get { return GameData.globalData.playerData.soliderGameData.curSoldierInfo; }
        set { GameData.globalData.playerData.soliderGameData.curSoldierInfo = value; }
    }


    /// <summary>
    /// Binds widgets by child path under the panel objects of _win, then wires their buttons by
    /// dereferencing the found components right away. The child paths must match the window's
    /// hierarchy. Call this once per window before any Open or Refresh.
    /// </summary>
    public void ReadSubSoldierWindowUIControl(Window _win)
    {
        // Details_Window
        UserInfo tempUserInfo = null;
        string tempName = string.Empty;

        tempName = "Details_Window";
        // The details panel keeps its header widgets under SoldierInfo1 and its stats, description
        // and skill grid under SoldierInfo2/UIScrollView. The other panels use a single
        // SoldierInfo node instead.
        soldierDetails.parent = _win.GetGameObject(tempName);
        soldierDetails.careerChange = CommonUtility.FindInChild<UIImageButton>(soldierDetails.parent, "UIImageButton_Promotion");
        soldierDetails.reset = CommonUtility.FindInChild<UIImageButton>(soldierDetails.parent, "UIImageButton_Rest");
        soldierDetails.change = CommonUtility.FindInChild<UIImageButton>(soldierDetails.parent, "UIImageButton_Change");
        soldierDetails.close = CommonUtility.FindInChild<UIImageButton>(soldierDetails.parent, "UIImageButton_Close");
        soldierDetails.info.lv = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo1/UILabel_Lv");
        soldierDetails.info.name = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo1/UILabel_Name");
        soldierDetails.info.exp = CommonUtility.FindInChild<UISlider>(soldierDetails.parent, "SoldierInfo1/UISlider_Exp");
        soldierDetails.info.expValue = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo1/UISlider_Exp/Value");
        soldierDetails.info.careerIcon = CommonUtility.FindInChild<UISprite>(soldierDetails.parent, "SoldierInfo1/UISprite_CareerIcon");
        soldierDetails.info.model = CommonUtility.FindInChild<UITexture>(soldierDetails.parent, "SoldierInfo1/Soldier_Model");
        soldierDetails.info.nationalIcon = CommonUtility.FindInChild<UISprite>(soldierDetails.parent, "SoldierInfo1/UISprite_NationalIcon");
        soldierDetails.info.attck = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo2/UIScrollView/Attack/Value");
        soldierDetails.info.def = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo2/UIScrollView/Defense/Value");
        soldierDetails.info.hp = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo2/UIScrollView/Hp/Value");
        soldierDetails.info.introduce = CommonUtility.FindInChild<UILabel>(soldierDetails.parent, "SoldierInfo2/UIScrollView/UILabel_SldierContent");
        soldierDetails.info.skillUIGrid = CommonUtility.FindInChild<UIGrid>(soldierDetails.parent, "SoldierInfo2/UIScrollView/UIGrid_Skill");


        // The typeIndex stored on each button is how the shared handlers learn which panel a click
        // refers to. They read it back with GetComponent, so the component has to be added before
        // the button can be clicked.
        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldierDetails.close.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Details;
        UIEventListener.Get(soldierDetails.close.gameObject).onClick = OnCloseWindowClick;

        // The promotion, reset and change buttons on the details panel do not act themselves; they
        // open another panel. Their typeIndex names the panel to open, and this one opens the
        // career-change panel.
        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldierDetails.careerChange.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.CareerChange;
        // OnOpenWindowClick also casts this button's UserInfo.objectValue to SoldierInfo and makes
        // it the current soldier, so objectValue must hold a SoldierInfo by the time of the click.
        UIEventListener.Get(soldierDetails.careerChange.gameObject).onClick = OnOpenWindowClick;

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldierDetails.reset.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Reset;
        UIEventListener.Get(soldierDetails.reset.gameObject).onClick = OnOpenWindowClick;

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldierDetails.change.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Change;
        UIEventListener.Get(soldierDetails.change.gameObject).onClick = OnOpenWindowClick;


        // Recruiting_Window
        tempName = "Recruiting_Window";
        // Recruiting panel: a confirm button and a description label, in addition to the shared
        // soldier header widgets.
        soldiersRecruiting.parent = _win.GetGameObject(tempName);
        soldiersRecruiting.recruiting = CommonUtility.FindInChild<UIImageButton>(soldiersRecruiting.parent, "UIImageButton_Recruiting");
        soldiersRecruiting.close = CommonUtility.FindInChild<UIImageButton>(soldiersRecruiting.parent, "UIImageButton_Close");
        soldiersRecruiting.content = CommonUtility.FindInChild<UILabel>(soldiersRecruiting.parent, "Describe/Text");
        soldiersRecruiting.info.lv = CommonUtility.FindInChild<UILabel>(soldiersRecruiting.parent, "SoldierInfo/UILabel_Lv");
        soldiersRecruiting.info.name = CommonUtility.FindInChild<UILabel>(soldiersRecruiting.parent, "SoldierInfo/UILabel_Name");
        soldiersRecruiting.info.exp = CommonUtility.FindInChild<UISlider>(soldiersRecruiting.parent, "SoldierInfo/UISlider_Exp");
        soldiersRecruiting.info.expValue = CommonUtility.FindInChild<UILabel>(soldiersRecruiting.parent, "SoldierInfo/UISlider_Exp/Value");
        soldiersRecruiting.info.careerIcon = CommonUtility.FindInChild<UISprite>(soldiersRecruiting.parent, "SoldierInfo/UISprite_CareerIcon");
        soldiersRecruiting.info.model = CommonUtility.FindInChild<UITexture>(soldiersRecruiting.parent, "SoldierInfo/Soldier_Model");
        soldiersRecruiting.info.nationalIcon = CommonUtility.FindInChild<UISprite>(soldiersRecruiting.parent, "SoldierInfo/UISprite_NationalIcon");

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiersRecruiting.close.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Recruiting;
        UIEventListener.Get(soldiersRecruiting.close.gameObject).onClick = OnCloseWindowClick;

        // The close and confirm buttons carry the same typeIndex. OnClickConfirm switches on it to
        // choose the recruit request.
        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiersRecruiting.recruiting.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Recruiting;
        UIEventListener.Get(soldiersRecruiting.recruiting.gameObject).onClick = OnClickConfirm;


        // SpeedUp_Window
        tempName = "SpeedUp_Window";
        // The speed-up panel uses the same layout and child paths as the recruiting panel.
        soldierSpeedUp.parent = _win.GetGameObject(tempName);
        soldierSpeedUp.speedUp = CommonUtility.FindInChild<UIImageButton>(soldierSpeedUp.parent, "UIImageButton_SpeedUp");
        soldierSpeedUp.close = CommonUtility.FindInChild<UIImageButton>(soldierSpeedUp.parent, "UIImageButton_Close");
        soldierSpeedUp.content = CommonUtility.FindInChild<UILabel>(soldierSpeedUp.parent, "Describe/Text");
        soldierSpeedUp.info.lv = CommonUtility.FindInChild<UILabel>(soldierSpeedUp.parent, "SoldierInfo/UILabel_Lv");
        soldierSpeedUp.info.name = CommonUtility.FindInChild<UILabel>(soldierSpeedUp.parent, "SoldierInfo/UILabel_Name");
        soldierSpeedUp.info.exp = CommonUtility.FindInChild<UISlider>(soldierSpeedUp.parent, "SoldierInfo/UISlider_Exp");
        soldierSpeedUp.info.expValue = CommonUtility.FindInChild<UILabel>(soldierSpeedUp.parent, "SoldierInfo/UISlider_Exp/Value");
        soldierSpeedUp.info.careerIcon = CommonUtility.FindInChild<UISprite>(soldierSpeedUp.parent, "SoldierInfo/UISprite_CareerIcon");
        soldierSpeedUp.info.model = CommonUtility.FindInChild<UITexture>(soldierSpeedUp.parent, "SoldierInfo/Soldier_Model");
        soldierSpeedUp.info.nationalIcon = CommonUtility.FindInChild<UISprite>(soldierSpeedUp.parent, "SoldierInfo/UISprite_NationalIcon");

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldierSpeedUp.close.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.SpeedUp;
        UIEventListener.Get(soldierSpeedUp.close.gameObject).onClick = OnCloseWindowClick;

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldierSpeedUp.speedUp.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.SpeedUp;
        UIEventListener.Get(soldierSpeedUp.speedUp.gameObject).onClick = OnClickConfirm;


        // Init_Window
        tempName = "Init_Window";
        // The panel object named Init_Window backs the reset control, and its confirm button sends
        // the reset request.
        soldiersReset.parent = _win.GetGameObject(tempName);
        soldiersReset.reset = CommonUtility.FindInChild<UIImageButton>(soldiersReset.parent, "UIImageButton_Reset");
        soldiersReset.close = CommonUtility.FindInChild<UIImageButton>(soldiersReset.parent, "UIImageButton_Close");
        soldiersReset.content = CommonUtility.FindInChild<UILabel>(soldiersReset.parent, "Describe/Text");
        soldiersReset.info.lv = CommonUtility.FindInChild<UILabel>(soldiersReset.parent, "SoldierInfo/UILabel_Lv");
        soldiersReset.info.name = CommonUtility.FindInChild<UILabel>(soldiersReset.parent, "SoldierInfo/UILabel_Name");
        soldiersReset.info.exp = CommonUtility.FindInChild<UISlider>(soldiersReset.parent, "SoldierInfo/UISlider_Exp");
        soldiersReset.info.expValue = CommonUtility.FindInChild<UILabel>(soldiersReset.parent, "SoldierInfo/UISlider_Exp/Value");
        soldiersReset.info.careerIcon = CommonUtility.FindInChild<UISprite>(soldiersReset.parent, "SoldierInfo/UISprite_CareerIcon");
        soldiersReset.info.model = CommonUtility.FindInChild<UITexture>(soldiersReset.parent, "SoldierInfo/Soldier_Model");
        soldiersReset.info.nationalIcon = CommonUtility.FindInChild<UISprite>(soldiersReset.parent, "SoldierInfo/UISprite_NationalIcon");

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiersReset.close.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Reset;
        UIEventListener.Get(soldiersReset.close.gameObject).onClick = OnCloseWindowClick;

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiersReset.reset.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Reset;
        UIEventListener.Get(soldiersReset.reset.gameObject).onClick = OnClickConfirm;


        // Promotion_Window
        tempName = "Promotion_Window";
        // Promotion_Window backs the career-change control. It shows only level, name, experience
        // and one icon, plus a grid of careers.
        soldiersCareerChange.parent = _win.GetGameObject(tempName);
        soldiersCareerChange.careerChange = CommonUtility.FindInChild<UIImageButton>(soldiersCareerChange.parent, "UIImageButton_Promotion");
        soldiersCareerChange.close = CommonUtility.FindInChild<UIImageButton>(soldiersCareerChange.parent, "UIImageButton_Close");
        soldiersCareerChange.info.lv = CommonUtility.FindInChild<UILabel>(soldiersCareerChange.parent, "SoldierInfo/UILabel_Lv");
        soldiersCareerChange.info.name = CommonUtility.FindInChild<UILabel>(soldiersCareerChange.parent, "SoldierInfo/UILabel_Name");
        soldiersCareerChange.info.exp = CommonUtility.FindInChild<UISlider>(soldiersCareerChange.parent, "SoldierInfo/UISlider_Exp");
        soldiersCareerChange.info.expValue = CommonUtility.FindInChild<UILabel>(soldiersCareerChange.parent, "SoldierInfo/UISlider_Exp/Value");
        soldiersCareerChange.info.icon = CommonUtility.FindInChild<UISprite>(soldiersCareerChange.parent, "SoldierInfo/UISprite_Icon");
        soldiersCareerChange.ProfessionUIGrid = CommonUtility.FindInChild<UIGrid>(soldiersCareerChange.parent, "UIGrid_CareerChange");

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiersCareerChange.close.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.CareerChange;
        UIEventListener.Get(soldiersCareerChange.close.gameObject).onClick = OnCloseWindowClick;

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiersCareerChange.careerChange.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.CareerChange;
        UIEventListener.Get(soldiersCareerChange.careerChange.gameObject).onClick = OnClickConfirm;


        // Change_Window
        tempName = "Change_Window";
        // The change panel uses the same child names as the career-change panel, including the
        // UIGrid_CareerChange grid.
        soldiesChange.parent = _win.GetGameObject(tempName);
        soldiesChange.change = CommonUtility.FindInChild<UIImageButton>(soldiesChange.parent, "UIImageButton_Change");
        soldiesChange.close = CommonUtility.FindInChild<UIImageButton>(soldiesChange.parent, "UIImageButton_Close");
        soldiesChange.info.lv = CommonUtility.FindInChild<UILabel>(soldiesChange.parent, "SoldierInfo/UILabel_Lv");
        soldiesChange.info.name = CommonUtility.FindInChild<UILabel>(soldiesChange.parent, "SoldierInfo/UILabel_Name");
        soldiesChange.info.exp = CommonUtility.FindInChild<UISlider>(soldiesChange.parent, "SoldierInfo/UISlider_Exp");
        soldiesChange.info.expValue = CommonUtility.FindInChild<UILabel>(soldiesChange.parent, "SoldierInfo/UISlider_Exp/Value");
        soldiesChange.info.icon = CommonUtility.FindInChild<UISprite>(soldiesChange.parent, "SoldierInfo/UISprite_Icon");
        soldiesChange.ProfessionUIGrid = CommonUtility.FindInChild<UIGrid>(soldiesChange.parent, "UIGrid_CareerChange");

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiesChange.close.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Change;
        UIEventListener.Get(soldiesChange.close.gameObject).onClick = OnCloseWindowClick;

        tempUserInfo = CommonUtility.AddComponent<UserInfo>(soldiesChange.change.gameObject);
        tempUserInfo.typeIndex = (int)SubSoldierWindowType.Change;
        UIEventListener.Get(soldiesChange.change.gameObject).onClick = OnClickConfirm;
    }

    /// <summary>
    /// Recomputes the training bonuses before drawing the details panel. The three train_add fields
    /// are zeroed first, so repeated calls do not stack. Then every train entry with lv above 0
    /// adds its attack, defence and hp once for each element of effectSoldierTypes that equals the
    /// soldier's professionID. Example: two entries list the profession, one at level 2 with
    /// addAttack 5 and one at level 0 with addAttack 3; the result is train_addAttack 5.
    /// </summary>
    public void RefreshSubSoldier_Details_UIWindowControl()
    {
        curSoldierInfo.train_addAttack = 0;
        curSoldierInfo.train_addDefence = 0;
        curSoldierInfo.train_addHp = 0;
        foreach (var item in GameData.globalData.windowData.trainData.trainDict.Values)
        {
            for (int i = 0; i < item.effectSoldierTypes.Length; i++)
            {
                // If the same profession appears twice in one entry's list, that entry's bonus is
                // added twice.
                if (System.Convert.ToInt32(item.effectSoldierTypes[i]) == curSoldierInfo.professionID && item.lv > 0)
                {
                    curSoldierInfo.train_addAttack += item.addAttack;
                    curSoldierInfo.train_addDefence += item.addDef;
                    curSoldierInfo.train_addHp += item.addHp;
                }
            }
        }
        soldierDetails.RefreshUIWindowControl(curSoldierInfo);
    }
    /// <summary>
    /// The remaining refresh methods only pass the current soldier to their panel control, with no
    /// extra computation.
    /// </summary>
    public void RefreshSubSoldier_Recruiting_UIWindowControl()
    {
        soldiersRecruiting.RefreshUIWindowControl(curSoldierInfo);
    }
    public void RefreshSubSoldier_SpeedUp_UIWindowControl()
    {
        soldierSpeedUp.RefreshUIWindowControl(curSoldierInfo);
    }
    public void RefreshSubSoldier_Reset_UIWindowControl()
    {
        soldiersReset.RefreshUIWindowControl(curSoldierInfo);
    }
    public void RefreshSubSoldier_CareerChange_UIWindowControl()
    {
        soldiersCareerChange.RefreshUIWindowControl(curSoldierInfo);
    }
    public void RefreshSubSoldier_Change_UIWindowControl()
    {
        soldiesChange.RefreshUIWindowControl(curSoldierInfo);
    }



    /// <summary>
    /// All sub-panels except details are closed first, even when the details case later returns
    /// early under the guide check. An unlisted type therefore just closes them and shows nothing.
    /// </summary>
    public void OpenWindow(SubSoldierWindowType subType)
    {
        CloseAllWindow();

        switch (subType)
        {
            case SubSoldierWindowType.Details:
                // While a guide step is active and its arrow form is Arrow or ArrowDrag, the
                // details panel is neither refreshed nor shown.
                if (GuideManager.curGuideID != 0)
                {
                    Guide _guide = GuideManager.GetGuide(GuideManager.curGuideID);
                    if (_guide.arrowFormType == ArrowFormType.ArrowDrag || _guide.arrowFormType == ArrowFormType.Arrow)
                        return;
                }

                RefreshSubSoldier_Details_UIWindowControl();
                soldierDetails.OpenUIControl();
                break;
            case SubSoldierWindowType.Recruiting:
                RefreshSubSoldier_Recruiting_UIWindowControl();
                soldiersRecruiting.OpenUIControl();
                break;
            case SubSoldierWindowType.SpeedUp:
                RefreshSubSoldier_SpeedUp_UIWindowControl();
                soldierSpeedUp.OpenUIControl();
                break;
            case SubSoldierWindowType.Reset:
                RefreshSubSoldier_Reset_UIWindowControl();
                soldiersReset.OpenUIControl();
                break;
            case SubSoldierWindowType.CareerChange:
                RefreshSubSoldier_CareerChange_UIWindowControl();
                soldiersCareerChange.OpenUIControl();
                break;
            case SubSoldierWindowType.Change:
                RefreshSubSoldier_Change_UIWindowControl();
                soldiesChange.OpenUIControl();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Closes only the named panel and leaves the others as they are.
    /// </summary>
    public void CloseWindow(SubSoldierWindowType subType)
    {
        switch (subType)
        {
            case SubSoldierWindowType.Details:
                soldierDetails.CloseUIControl();
                break;
            case SubSoldierWindowType.Recruiting:
                soldiersRecruiting.CloseUIControl();
                break;
            case SubSoldierWindowType.SpeedUp:
                soldierSpeedUp.CloseUIControl();
                break;
            case SubSoldierWindowType.Reset:
                soldiersReset.CloseUIControl();
                break;
            case SubSoldierWindowType.CareerChange:
                soldiersCareerChange.CloseUIControl();
                // Sets the shared selected career to -1 when the career-change or change panel
                // closes. Both panels read the same curCareersChangeID, so a later confirm in
                // either one does not reuse this visit's selection.
                GameData.globalData.playerData.soliderGameData.curCareersChangeID = -1;
                break;
            case SubSoldierWindowType.Change:
                soldiesChange.CloseUIControl();
                GameData.globalData.playerData.soliderGameData.curCareersChangeID = -1;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// The details panel is not closed here. Opening a sub-panel from the details buttons leaves
    /// details in whatever state it had.
    /// </summary>
    public void CloseAllWindow()
    {
        soldiersRecruiting.CloseUIControl();
        soldierSpeedUp.CloseUIControl();
        soldiersReset.CloseUIControl();
        soldiersCareerChange.CloseUIControl();
        soldiesChange.CloseUIControl();
    }


    /// <summary>
    /// Relies on the UserInfo added during wiring; typeIndex picks the panel to close.
    /// </summary>
    public void OnCloseWindowClick(GameObject obj)
    {
        UserInfo userInfo = obj.GetComponent<UserInfo>();
        SubSoldierWindowType type = (SubSoldierWindowType)userInfo.typeIndex;
        CloseWindow(type);
    }
    public void OnOpenWindowClick(GameObject obj)
    {
        UserInfo userInfo = obj.GetComponent<UserInfo>();
        // Sets the shared current soldier before opening, so the refresh inside OpenWindow draws
        // that soldier.
        curSoldierInfo = (SoldierInfo)userInfo.objectValue;
        OpenWindow((SubSoldierWindowType)userInfo.typeIndex);
    }
    /// <summary>
    /// Each confirm case checks eligibility before sending a request, with two exceptions: Reset
    /// sends its request without any check, and Details does nothing.
    /// </summary>
    public void OnClickConfirm(GameObject obj)
    {
        SoliderGameData gameData = GameData.globalData.playerData.soliderGameData;
        UserInfo userInfo = obj.GetComponent<UserInfo>();
        SubSoldierWindowType type = (SubSoldierWindowType)userInfo.typeIndex;

        switch (type)
        {
            case SubSoldierWindowType.Details:
                break;
            case SubSoldierWindowType.Recruiting:
                if (SoldiersUtility.IsCanRecruit(curSoldierInfo))
                {
                    SoldierUILogic.OnRequestRecruiting(curSoldierInfo.sid);
                }
                break;
            case SubSoldierWindowType.SpeedUp:
                if (SoldiersUtility.IsCanSpeedUp(curSoldierInfo))
                {
                    SoldierUILogic.OnRequestSoldierSpeedUp(curSoldierInfo.sid, 1);
                }
                break;
            case SubSoldierWindowType.Reset:
                SoldierUILogic.OnRequestInitSoldier(curSoldierInfo.sid);
                break;
            case SubSoldierWindowType.CareerChange:
                // Career change needs the dungeon condition for Soldier_Update to pass and the
                // soldier to qualify. The career it sends is curCareersChangeID from the shared
                // soldier data.
                if (TableManager.IsDungeonEventOpenMessage(FuncCondition_Dungeon.Soldier_Update))
                {
                    if (SoldiersUtility.IsCanCareerChange(curSoldierInfo))
                    {
                        SoldierUILogic.OnRequestSoldierUpdate(curSoldierInfo.sid, gameData.curCareersChangeID);
                    }
                }
                break;
            case SubSoldierWindowType.Change:
                if (SoldiersUtility.IsCanChange(curSoldierInfo))
                {
                    // Change does not send a request at once. It shows message 213 and leaves the
                    // request to OnChange, which receives the message's boolean result.
                    MessageUtility.ModifyMessage(213, OnChange);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Acts only on a true result. It reads curSoldierInfo and curCareersChangeID when the callback
    /// runs, so if either changes while the message is up, the newer values are sent.
    /// </summary>
    protected void OnChange(bool _isOK)
    {
        if (_isOK)
        {
            SoldierUILogic.OnChangeCareer(curSoldierInfo.sid, GameData.globalData.playerData.soliderGameData.curCareersChangeID);
        }
    }
}
