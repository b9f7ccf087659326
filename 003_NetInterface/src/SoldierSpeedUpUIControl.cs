/*
 * Fills the soldier speed-up dialog. It shows the soldier's icons, model preview, level, name and
 * experience, and composes message 200 from the remaining time and a gem cost.
 * RefreshUIWindowControl builds everything and attaches the soldier to the speed-up button.
 * RefreshContent recomputes only the content text from a new remaining-seconds value.
 */
using UnityEngine;
/// <summary>
/// UI控制 士兵加速
/// </summary>
public class SoldierSpeedUpUIControl : UIControl {
    public SoldierUIControl     info = new SoldierUIControl();
    public UIImageButton        close;          //关闭
    public UIImageButton        speedUp;        //加速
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
        info.expValue.text          = UIUtil.CountToString((int)curSoldierInfo.exp) + "/" + UIUtil.CountToString((int)curSoldierInfo.maxExp);
        info.exp.transform.FindChild("Foreground").gameObject.SetActive(curSoldierInfo.exp > 0);
        // The gem cost is one gem per started minute, rounded up: 59 s costs 1, 60 s costs 1, 61 s
        // costs 2, and 0 s costs 0.
        int gemCount = ( curSoldierInfo.leftSec + 59 ) /60 ;
        string gemCountStr = gemCount.ToString();
        // When the cost exceeds the current hero's gems, the number is replaced by
        // ChangeTheColorText's output.
        if ( gemCount > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gem ){
            gemCountStr = UIUtil.ChangeTheColorText( gemCount );
        }
        // Message 200 receives two arguments in order: the formatted remaining time, then the gem
        // string.
        content.text = MessageUtility.ModifyMessage( 200, new string[]{

            TimeUtil.SecondsToTime_Twe( curSoldierInfo.leftSec ) ,gemCountStr} );
        UserInfo userInfo           = CommonUtility.AddComponent<UserInfo>(speedUp.gameObject);
        userInfo.objectValue        = curSoldierInfo;
    }
    /// <summary>
    /// Repeats only the cost and text steps, leaving the model, labels and button's UserInfo
    /// untouched.
    /// </summary>
    public void RefreshContent(int leftSec)
    {
        int gemCount = ( leftSec + 59 ) /60 ;
        string gemCountStr = gemCount.ToString();
        if ( gemCount > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gem ){
            gemCountStr = UIUtil.ChangeTheColorText( gemCount );
        }
        content.text = MessageUtility.ModifyMessage( 200, new string[]{

            TimeUtil.SecondsToTime_Twe(  leftSec) ,gemCountStr} );
    }
}
