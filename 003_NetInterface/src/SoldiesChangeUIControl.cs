/*
 * Fills the soldier change dialog from one SoldierInfo: icon, level, name and experience. It then
 * builds the target career options into ProfessionUIGrid and attaches the soldier to the change
 * button. A null soldier leaves everything untouched.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// UI控制 士兵转换
/// </summary>
public class SoldiesChangeUIControl : UIControl {
    public SoldierUIControl     info = new SoldierUIControl();
    public UIImageButton        close;                          //关闭
    public UIImageButton        change;                         //转换
    public UIGrid               ProfessionUIGrid;               //职业游戏对象 
    /// <summary>
    /// 刷新UI窗口控件
    /// </summary>
    public void RefreshUIWindowControl(SoldierInfo curSoldierInfo) {
        if (curSoldierInfo == null) {
            return;
        }
        info.icon.spriteName = curSoldierInfo.icon;
		info.lv.text = "Lv." + curSoldierInfo.lv;
		info.name.text = curSoldierInfo.name;
		info.exp.value = curSoldierInfo.exp / curSoldierInfo.maxExp;
		info.expValue.text = UIUtil.CountToString((int)curSoldierInfo.exp) + "/" + UIUtil.CountToString((int)curSoldierInfo.maxExp);
        info.exp.transform.FindChild("Foreground").gameObject.SetActive(curSoldierInfo.exp > 0);
        // Unlike the career change dialog, the option IDs come from the table manager based on the
        // whole SoldierInfo, not from the soldier's own list.
        List<int> changeCareer              = TableManager.GetSoldierChangeCareerIdList(curSoldierInfo);
        // The third argument is true here, where the career change dialog passes false.
        SoldierUIControl soldierUIControl   = SoldiersUtility.CreateSoldierJob( changeCareer , ProfessionUIGrid, true );

        UserInfo userInfo                   = CommonUtility.AddComponent<UserInfo>(change.gameObject);
        userInfo.objectValue                = curSoldierInfo;
    }
}
