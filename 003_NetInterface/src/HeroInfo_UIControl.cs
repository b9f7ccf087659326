/*
 * Binds and fills the hero panel: model texture, name, level, experience slider with text, and
 * four attribute labels. Every value is read from the global player data rather than passed in.
 * CreateHeroInfoUIControl must run after parent is set, before either refresh. RefreshHeroModel
 * builds a render-texture preview of the current hero's class and applies the preview equipment
 * list. RefreshHeroInfoUIControl writes the text and slider from the current hero, its equipment
 * totals and its alchemy bonuses.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// UI控制 英雄信息
/// </summary>
public class HeroInfo_UIControl : UIControl{
	public UISprite             icon;               //图标
	public UITexture       model;				    //模型
	public UILabel              agility;            //敏捷
	public UILabel              stamina;            //耐力
	public UILabel              intelligence;       //智力
	public UILabel              strong;             //强壮
	public UILabel              name;               //名字
	public UILabel              level;              //等级
	public UISlider             exp;                //经验进度
	public UILabel              expTip;             //经验提示
    public ModelPreview         modelPreview;       //模型预览
    /// <summary>
    /// 创建英雄信息UI控件
    /// </summary>
    public void CreateHeroInfoUIControl() {
        // icon and modelPreview are not bound here. modelPreview is assigned later by
        // RefreshHeroModel.
        model                   = CommonUtility.FindInChild<UITexture>(parent , "HeroModel"); 
        name                    = CommonUtility.FindInChild<UILabel>(parent , "Name");
        level                   = CommonUtility.FindInChild<UILabel>(parent , "Level");
        exp                     = CommonUtility.FindInChild<UISlider>(parent , "Exp");
        expTip                  = CommonUtility.FindInChild<UILabel>(parent , "Exp/ExpText");
        agility                 = CommonUtility.FindInChild<UILabel>(parent , "UIGrid/Agility/Value");
        stamina                 = CommonUtility.FindInChild<UILabel>(parent , "UIGrid/Stamina/Value");
        intelligence            = CommonUtility.FindInChild<UILabel>(parent , "UIGrid/Intelligence/Value");
        strong                  = CommonUtility.FindInChild<UILabel>(parent , "UIGrid/Strong/Value");
    }
    /// <summary>
    /// 刷新英雄模型
    /// </summary>
    public void RefreshHeroModel() {
        modelPreview                    = Singleton<ModelPreviewManager>.Instance.CreateModelPreview( "英雄" );
        // The model ID comes from the current hero's classID, with 0 passed as the second
        // argument.
        int modelID                     = BattleUtility.GetHeroModelID( GameData.globalData.playerData.heroInfoData.CurHeroInfo.classID , 0 );
        modelPreview.SetModelPreview( modelID , CharacterType.HERO );
        // The preview's render texture is shown in the HeroModel UITexture at a fixed 200x200.
        model.mainTexture               = modelPreview.GetRenderTexture;
        model.width                     = 200;
        model.height                    = 200;
        // A null list skips equipping entirely. Otherwise each table ID is applied to the preview
        // in list order.
        if( GameData.globalData.playerData.equipmentData.modelPreviewEquipMentTableIDList != null ) {
            List<int> modelPreviewEquipMentTableIDList = GameData.globalData.playerData.equipmentData.modelPreviewEquipMentTableIDList;
            foreach( int id in modelPreviewEquipMentTableIDList ){
                modelPreview.EqueimentItemToModel( id );
            }
        }
    }
    /// <summary>
    /// 刷新英雄UI信息
    /// </summary>
    public void RefreshHeroInfoUIControl() {
        HeroInfoData heroInfoData       = GameData.globalData.playerData.heroInfoData;
        HeroInfo heroInfo               = heroInfoData.CurHeroInfo;
        EquipmentData equipmentData     = GameData.globalData.playerData.equipmentData;

        //基础信息
        name.text                       = heroInfo.cName;
        level.text                      = "Lv." + heroInfo.Lv;
        exp.value                       = heroInfo.exp / heroInfo.maxExp;
        // From level 60 on, the tip reads maxExp / maxExp, so the text shows a full bar whatever
        // exp holds.
        if(heroInfo.Lv < 60) {
            expTip.text                 = string.Format("{0} / {1}",heroInfo.exp,heroInfo.maxExp) ;
        }
        else {
            expTip.text                 = string.Format("{0} / {1}", heroInfo.maxExp, heroInfo.maxExp);
        }
        // The slider's Foreground child is switched off whenever the bar value is 0 or below.
        exp.transform.FindChild("Foreground").gameObject.SetActive( exp.value > 0 );

        //属性信息                    
        item_hero item                  = TableManager.GetHeroDicConfig( heroInfo.Lv >= 60 ? 60 : heroInfo.Lv + 1);
        // The attribute labels are only written when that config row exists. Otherwise they keep
        // their previous text.
        if (item != null) 
        {
            // Each shown attribute is the sum of the base value, the equipment total and the
            // alchemy bonus, e.g. 10 + 5 + 2 displays "17".
            agility.text = (heroInfo.Agility + equipmentData.equipMentAddTotal_Agility + heroInfoData.addAlchemyData.addAgility).ToString();
            stamina.text = (heroInfo.Stamina + equipmentData.equipMentAddTotal_Stamina + heroInfoData.addAlchemyData.addStamina).ToString();
            intelligence.text = (heroInfo.Intelligence + equipmentData.equipMentAddTotal_Intelligence + heroInfoData.addAlchemyData.addIntelligence).ToString();
            strong.text = (heroInfo.Strong + equipmentData.equipMentAddTotal_Strong + heroInfoData.addAlchemyData.addStrong).ToString();
        }
    }
}
