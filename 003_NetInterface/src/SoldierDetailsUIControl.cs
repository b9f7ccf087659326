/*
 * Fills the soldier details window from one SoldierInfo. It sets the icons, a model preview,
 * level, name and experience. If a config row exists it adds attack, defence and HP, and then it
 * fills the introduction and skills. It also works out which action buttons are enabled or
 * visible, and attaches the soldier to each button through a UserInfo component. A null soldier
 * leaves everything untouched.
 */
using UnityEngine;
/// <summary>
/// UI控制 士兵详细信息
/// </summary>
public class SoldierDetailsUIControl : UIControl {
    public SoldierUIControl     info = new SoldierUIControl();
    public UIImageButton        close;            //关闭
    public UIImageButton        reset;            //重置
    public UIImageButton        careerChange;     //职业转换
    public UIImageButton        change;           //转换
    public ModelPreview         modelPreview;     //模型预览
    /// <summary>
    /// 刷新UI窗口控件
    /// </summary>
    public void RefreshUIWindowControl(SoldierInfo curSoldierInfo) {
        if (curSoldierInfo == null) {
            return;
        }
        //基础信息
        info.careerIcon.spriteName = curSoldierInfo.careerIcon;
        info.nationalIcon.spriteName = curSoldierInfo.nationalIcon;
        // The preview name is "士兵_" plus the prefab ID, and that prefab ID is also the model
        // passed to SetModelPreview.
        modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview( "士兵_" + curSoldierInfo.prefabID );
        modelPreview.SetModelPreview(curSoldierInfo.prefabID, CharacterType.SOLIDER);
        info.model.mainTexture          = modelPreview.GetRenderTexture;
        info.model.width = 200;
        info.model.height = 200;
        info.lv.text                    = "Lv." + curSoldierInfo.lv;
        info.name.text                  = curSoldierInfo.name;
        info.exp.value                  = curSoldierInfo.exp / curSoldierInfo.maxExp;
        // The Foreground is tested against the raw exp, so a soldier with 0 experience shows no
        // fill.
        info.exp.transform.FindChild("Foreground").gameObject.SetActive( curSoldierInfo.exp > 0 );
        // exp and maxExp are cast to int before formatting, so any fractional part is dropped from
        // the "exp/maxExp" text.
        info.expValue.text              = UIUtil.CountToString((int)curSoldierInfo.exp) + "/" + UIUtil.CountToString((int)curSoldierInfo.maxExp);

        // The config is looked up by curID. When it is missing, attack, defence and HP keep their
        // old text.
        item_soldier itemSoldier        = TableManager.GetSoldierConfig(curSoldierInfo.curID);
        if (itemSoldier != null) {
            // The x, y and z of the returned vector map to attack, defence and HP respectively.
            Vector3 attackDefenceHp = SoldiersUtility.GetSoldierAttack_Defence_Hp_Info();
            info.attck.text             = attackDefenceHp.x.ToString();
            info.def.text               = attackDefenceHp.y.ToString();
            info.hp.text                = attackDefenceHp.z.ToString();
        }
        info.introduce.text             = curSoldierInfo.introduce;

        //士兵技能
        SoldiersUtility.CreateSoldierSkill(curSoldierInfo.soldierSkill, info.skillUIGrid);

        // The unlock hint label is a child named "UnlockTip" under the career change button.
        UILabel unlockTip = CommonUtility.GetChildControl<UILabel>(careerChange.gameObject , "UnlockTip");
        unlockTip.text = SoldiersUtility.CareerChangeTip(curSoldierInfo);
        // Enabled decides whether the button can be pressed. The SetActive call below separately
        // hides the whole button.
        careerChange.isEnabled              = SoldiersUtility.IsMeetCareerChange(curSoldierInfo);
        careerChange.gameObject.SetActive( curSoldierInfo.curClassID != 3 ); //隐藏最大等级
        reset.isEnabled                     = SoldiersUtility.IsMeetReset(curSoldierInfo);
        change.isEnabled                    = SoldiersUtility.isMeetChange(curSoldierInfo);

        //添加信息组件
        UserInfo userInfo                   = CommonUtility.AddComponent<UserInfo>(careerChange.gameObject);
        // Each of the three action buttons gets a UserInfo whose objectValue is this SoldierInfo.
        userInfo.objectValue                = curSoldierInfo;
        userInfo                            = CommonUtility.AddComponent<UserInfo>(reset.gameObject);
        userInfo.objectValue                = curSoldierInfo;
        userInfo                            = CommonUtility.AddComponent<UserInfo>(change.gameObject);
        userInfo.objectValue                = curSoldierInfo;
    }
}
