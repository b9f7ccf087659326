/*
 * Fills the recruiting dialog from one SoldierInfo. It shows the icons, model preview, level, name
 * and experience, then composes the cost text from the gold price or, when there is one, the gem
 * price. It finally attaches the soldier to the recruit button.
 */
using UnityEngine;
/// <summary>
/// UI控制 士兵招募
/// </summary>
public class SoldiersRecruitingUIControl : UIControl {
    public SoldierUIControl     info = new SoldierUIControl();
    public UIImageButton        close;          //关闭
    public UIImageButton        recruiting;     //招募
    public UILabel              content;        //内容
    public ModelPreview         modelPreview;   //模型预览
    /// <summary>
    /// 刷新UI窗口控件
    /// </summary>
    public void RefreshUIWindowControl(SoldierInfo curSoldierInfo) {
        if (curSoldierInfo == null) {
            return;
        }
        info.careerIcon.spriteName  = curSoldierInfo.careerIcon;
        info.nationalIcon.spriteName = curSoldierInfo.nationalIcon;
        modelPreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview("士兵_" + curSoldierInfo.prefabID);
        modelPreview.SetModelPreview(curSoldierInfo.prefabID, CharacterType.SOLIDER);
        info.model.mainTexture      = modelPreview.GetRenderTexture;
        info.model.width            = 200;
        info.model.height           = 200;
        info.lv.text                = "Lv." + curSoldierInfo.lv;
        info.name.text              = curSoldierInfo.name;
        info.exp.value              = curSoldierInfo.exp / curSoldierInfo.maxExp;
        info.exp.transform.FindChild("Foreground").gameObject.SetActive(curSoldierInfo.exp > 0);
        info.expValue.text          = UIUtil.CountToString((int)curSoldierInfo.exp) + "/" + UIUtil.CountToString((int)curSoldierInfo.maxExp);
        string coinCountStr         = UIUtil.CountToString( curSoldierInfo.recruitingGold );
        // A gold price above the hero's current gold is replaced with ChangeTheColorText's output.
        if ( curSoldierInfo.recruitingGold > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gold ){
            coinCountStr = UIUtil.ChangeTheColorText( curSoldierInfo.recruitingGold ) ;
        }
        // Message 202 carries the gold cost string.
        content.text = MessageUtility.ModifyMessage( 202, new string[]{coinCountStr} );
        if (curSoldierInfo.recruitingGem > 0) {
            string gemCountStr = UIUtil.CountToString(curSoldierInfo.recruitingGem); 
            if ( curSoldierInfo.recruitingGem > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gem ){
                gemCountStr = UIUtil.ChangeTheColorText( curSoldierInfo.recruitingGem );
            }
            // A positive gem price overwrites the gold text with message 203. For example, 500
            // gold and 10 gems shows only the gem message.
            content.text = MessageUtility.ModifyMessage(203, new string[] { gemCountStr });
        }
        // The recruit button's UserInfo.objectValue holds this SoldierInfo.
        UserInfo userInfo           = CommonUtility.AddComponent<UserInfo>(recruiting.gameObject);
        userInfo.objectValue        = curSoldierInfo;
    }
}
