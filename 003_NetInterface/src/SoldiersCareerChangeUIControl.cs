/*
 * Fills the career change dialog from one SoldierInfo: icon, level, name and experience. It then
 * builds the list of target careers into ProfessionUIGrid and attaches the soldier to the career
 * change button. A null soldier leaves everything untouched.
 */
using UnityEngine;
/// <summary>
/// UI控制 士兵职业转换
/// </summary>
public class SoldiersCareerChangeUIControl : UIControl {
    public SoldierUIControl     info = new SoldierUIControl();
    public UIImageButton        close;              //关闭
    public UIImageButton        careerChange;       //职业转换
    public UIGrid               ProfessionUIGrid;   //职业游戏对象 
    public ModelPreview         modelPreview;       //模型预览
    /// <summary>
    /// 刷新UI窗口控件
    /// </summary>
    public void RefreshUIWindowControl(SoldierInfo curSoldierInfo) {
        if (curSoldierInfo == null) {
            return;
        }
        // This dialog sets info.icon rather than the career and national icons, and does not build
        // a model preview.
        info.icon.spriteName        = curSoldierInfo.icon;
        info.lv.text                = "Lv." + curSoldierInfo.lv;
        info.name.text              = curSoldierInfo.name;
        info.exp.value              = curSoldierInfo.exp / curSoldierInfo.maxExp;
        info.expValue.text          = UIUtil.CountToString((int)curSoldierInfo.exp) + "/" + UIUtil.CountToString((int)curSoldierInfo.maxExp);
        info.exp.transform.FindChild("Foreground").gameObject.SetActive(curSoldierInfo.exp > 0);
        // The career options come from careersChangeIDs, and the third argument here is false.
        SoldierUIControl soldierUIControl   = SoldiersUtility.CreateSoldierJob(curSoldierInfo.careersChangeIDs, ProfessionUIGrid, false);
        // The button's UserInfo.objectValue holds this SoldierInfo.
        UserInfo userInfo = CommonUtility.AddComponent<UserInfo>(careerChange.gameObject);
        userInfo.objectValue = curSoldierInfo;
    }
}
