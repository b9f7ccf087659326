/*
 * Static helpers that build the UI for a dungeon entrance from table data. The two small creators
 * instantiate fixed prefabs keyed by an id through ResourcesEx.CreatePrefab.
 * CreateFBCheckPointSolider reads an NPC row and, for each soldier id in its list, adds a card to
 * the given grid. It computes the card's attack, defence and HP, renders a model preview into its
 * icon, adds ability icons and attaches the soldier row to its tip object. ShowSuspendedTips reads
 * that row back on press to fill the shared tip data and open or close the tooltip.
 */
using UnityEngine;
using System.Collections.Generic;

public class FBEntranceUtility
{
    public FBEntranceUtility()
    {

    }
    /// <summary>
    /// 创建FB节点
    /// </summary>
    /// <param name="chatPointID"></param>
    /// <returns></returns>
    public static GameObject CreateFBCheckPoint(int chatPointID)
    {
        string _CheckPointPath = "FBEntrance/CheckPoint";

        GameObject _go = ResourcesEx.CreatePrefab(chatPointID,_CheckPointPath);

        return _go;
    }
    /// <summary>
    /// 创建节点的奖励
    /// </summary>
    /// <param name="_fbCheckPointRewardID"></param>
    /// <returns></returns>
    public static GameObject CreateFBCheckPointReward(int _fbCheckPointRewardID)
    {
        string _CheckPointRewardPath = "Reward/RewardItem_02";

        GameObject _go = ResourcesEx.CreatePrefab(_fbCheckPointRewardID, _CheckPointRewardPath);

        return _go;
    }
    /// <summary>
    /// 创建节点的士兵
    /// </summary>
    /// <param name="fbID"></param>
    /// <param name="soliderUIGrid"></param>
    /// <returns></returns>
    public static List<GameObject> CreateFBCheckPointSolider(int fbID, UIGrid soliderUIGrid)
    {
        string _SoliderPath = "FBEntrance/SoliderInfoItem";

        // A missing NPC row logs an error and returns before any card is created.
        item_npc _Item_Npc = TableManager.GetNpc(fbID);

        if (_Item_Npc == null)
        {
            Debug.LogError(string.Format("item_npc id:{0} is null..", fbID));
            return null ;
        }

        // SoldierIdList is ';'-separated. For example, '1001;0;1002' gives three entries, and the
        // 0 is skipped. A part that is not an integer makes Convert.ToInt32 throw.
        string[] _Item_Npc_List = _Item_Npc.SoldierIdList.Split(new char[] { ';' });

        for (int i = 0; i < _Item_Npc_List.Length; i++)
        {
            int soliderConfigID = System.Convert.ToInt32(_Item_Npc_List[i]);

            if (soliderConfigID == 0)
            {
                continue;
            }

            // The card is created before its soldier row is checked, so a missing row returns with
            // this card and earlier ones already created.
            GameObject go = ResourcesEx.CreatePrefabToUIGrid(soliderConfigID, _SoliderPath, soliderUIGrid);

            item_soldier _ItemSolider = TableManager.GetSoldierConfig(soliderConfigID);

            if (_ItemSolider == null)
            {
                Debug.LogError(string.Format("item_Solider id:{0} is null..",soliderConfigID));
                return null;
            }

            // Child names must match the SoliderInfoItem prefab; FindChild returns null for a
            // missing child, and the GetComponent call then throws.
            UILabel titleLabel = go.transform.FindChild("StatsTitle").GetComponent<UILabel>();
            UITexture icon = go.transform.FindChild("Icon").GetComponent<UITexture>();
            UISprite infobg = go.transform.FindChild("InfoBG").GetComponent<UISprite>();

            UILabel statsStrongValueLabel = go.transform.FindChild("StatsUIGrid/1_Strong/value").GetComponent<UILabel>();
            UILabel statsStaminaValueLabel = go.transform.FindChild("StatsUIGrid/2_Stamina/value").GetComponent<UILabel>();
            UILabel statsHpValueLabel = go.transform.FindChild("StatsUIGrid/3_Hp/value").GetComponent<UILabel>();

            UIGrid abilitiesUIGrid = go.transform.FindChild("AbilitiesUIGrid").GetComponent<UIGrid>();

            UIPlaySound soliderTip = go.transform.FindChild("Tip").GetComponent<UIPlaySound>();
            
            infobg.spriteName = UIUtil.Get_SoldierCountryIconName_2(System.Convert.ToInt32(_ItemSolider.soldier_country));
            titleLabel.text = _ItemSolider.Name;

            int soliderStrong = 0;
            int soliderStamina = 0;
            int soliderHp = 0;

            // With an NPC hero, a hero attribute divided by 5 is added to the level step; without
            // one, only InitLv - 1 counts.
            if (_Item_Npc.HeroId != 0)
            {
                item_npchero _Item_Npc_Hero = TableManager.GetNpcHero(_Item_Npc.HeroId);

                if (_Item_Npc_Hero == null)
                {
                    Debug.LogError(string.Format("item_Npc_Hero id:{0} is null..", _Item_Npc.HeroId));
                    return null;
                }

                // All maths is integer. With Attack 100, Add_Attack_F 5000, InitLv 3 and Strong
                // 12, Strong / 5 is 2, so 5000 × 4 / 10000 = 2 and attack shows 102. Multiplying
                // before dividing keeps small growth from truncating to 0.
                soliderStrong = _ItemSolider.Attack + _ItemSolider.Add_Attack_F * (_ItemSolider.InitLv - 1 + _Item_Npc_Hero.Strong / 5) / 10000;
                // Defence grows with the hero's Agilty and fills the Stamina label; HP grows with
                // the hero's Stamina.
                soliderStamina = _ItemSolider.Defence + _ItemSolider.Add_Defence_F * (_ItemSolider.InitLv - 1 + _Item_Npc_Hero.Agilty / 5) / 10000;
                soliderHp = _ItemSolider.HP + _ItemSolider.Add_HP_F * (_ItemSolider.InitLv - 1 + _Item_Npc_Hero.Stamina / 5) / 10000;


            }
            else
            {
                soliderStrong = _ItemSolider.Attack + _ItemSolider.Add_Attack_F * (_ItemSolider.InitLv - 1) / 10000;
                soliderStamina = _ItemSolider.Defence + _ItemSolider.Add_Defence_F * (_ItemSolider.InitLv - 1) / 10000;
                soliderHp = _ItemSolider.HP + _ItemSolider.Add_HP_F * (_ItemSolider.InitLv - 1) / 10000;
            }

            statsStrongValueLabel.text = soliderStrong.ToString();
            statsStaminaValueLabel.text = soliderStamina.ToString();
            statsHpValueLabel.text = soliderHp.ToString();

            // Preview names carry the loop index, so the cards of one call get distinct names. The
            // previews are kept in RaidDungeonsWindow.solidermodelPreviewList after this call.
            ModelPreview modelpreview = Singleton<ModelPreviewManager>.Instance.CreateModelPreview(string.Format("敌军士兵_" + i));
            item_soldier_model _Item_Soldier_Model = BattleUtility.GetSoliderModeBySoliderID(soliderConfigID);
            modelpreview.SetModelPreview(_Item_Soldier_Model.id, CharacterType.SOLIDER);
            icon.mainTexture = modelpreview.GetRenderTexture;

            RaidDungeonsWindow.solidermodelPreviewList.Add(modelpreview);
            
            GameObject _abilitiesItemGO = null;
            UISprite _abilitiesBtn = null;

            string _AbilitiesItemPath = "FBEntrance/AbilitiesItem";
            
            // 特殊能力1
            if (_ItemSolider.specialIcon_1 != "0")
            {
                // A slot whose icon is '0' gets no ability item; the ids 1, 2 and 3 passed here
                // tell the three slots apart.
                _abilitiesItemGO = ResourcesEx.CreatePrefabToUIGrid(1, _AbilitiesItemPath, abilitiesUIGrid);
                _abilitiesBtn = _abilitiesItemGO.GetComponent<UISprite>();

                _abilitiesBtn.spriteName = _ItemSolider.specialIcon_1;
            }

            // 特殊能力2
            if (_ItemSolider.specialIcon_2 != "0")
            {
                _abilitiesItemGO = ResourcesEx.CreatePrefabToUIGrid(2, _AbilitiesItemPath, abilitiesUIGrid);
                _abilitiesBtn = _abilitiesItemGO.GetComponent<UISprite>();
                
                _abilitiesBtn.spriteName = _ItemSolider.specialIcon_2;
            }

            // 特殊能力3
            if (_ItemSolider.specialIcon_3 != "0")
            {
                _abilitiesItemGO = ResourcesEx.CreatePrefabToUIGrid(3, _AbilitiesItemPath, abilitiesUIGrid);
                _abilitiesBtn = _abilitiesItemGO.GetComponent<UISprite>();

                _abilitiesBtn.spriteName = _ItemSolider.specialIcon_3;
            }

            // Each grid is repositioned after its children are added: abilities once per card,
            // soldiers once after the loop.
            abilitiesUIGrid.repositionNow = true;
            
            // The soldier row rides on a UserInfo component, so ShowSuspendedTips can read it on
            // press without another table lookup.
            UserInfo userInfo = CommonUtility.AddComponent<UserInfo>(soliderTip.gameObject);
            userInfo.objectValue = _ItemSolider;
            UIEventListener.Get(soliderTip.gameObject).onPress = ShowSuspendedTips;
        }

        soliderUIGrid.repositionNow = true;

        // The return value is null on every path; callers reach the cards through soliderUIGrid.
        return null;
    }

    protected static void ShowSuspendedTips(GameObject _obj, bool _isPress)
    {
        UserInfo userInfo = _obj.GetComponent<UserInfo>();

        if (userInfo != null)
        {
            SuspendedTipsData _tipsData = GameData.globalData.windowData.specialTipData;
            Vector3 _v = _obj.transform.position;
            // The tip is placed 150 units right of and 50 below the pressed object's world
            // position, with z at 0.
            _tipsData.pos = new Vector3(_v.x + 150, _v.y - 50);
            item_soldier _Item_Soldier = userInfo.objectValue as item_soldier;

            if (_Item_Soldier != null)
            {
                SuspendedTipsInfo _tipsInfo = new SuspendedTipsInfo();
                // The shared tip list is cleared and rebuilt only when the object carries a
                // soldier row; otherwise the previous list stays.
                _tipsData.specialTipList.Clear();
                // Each non-empty icon slot adds one entry, in slot order.
                if (_Item_Soldier.specialIcon_1 != string.Empty)
                {
                    _tipsInfo.icon = _Item_Soldier.specialIcon_1;
                    _tipsInfo.name = _Item_Soldier.specialText_1;
                    _tipsData.specialTipList.Add(_tipsInfo);
                }

                if (_Item_Soldier.specialIcon_2 != string.Empty)
                {
                    _tipsInfo = new SuspendedTipsInfo();
                    _tipsInfo.icon = _Item_Soldier.specialIcon_2;
                    _tipsInfo.name = _Item_Soldier.specialText_2;
                    _tipsData.specialTipList.Add(_tipsInfo);
                }

                if (_Item_Soldier.specialIcon_3 != string.Empty)
                {
                    _tipsInfo = new SuspendedTipsInfo();
                    _tipsInfo.icon = _Item_Soldier.specialIcon_3;
                    _tipsInfo.name = _Item_Soldier.specialText_3;
                    _tipsData.specialTipList.Add(_tipsInfo);
                }
            }
        }

        // Press opens and release closes the tooltip window, whether or not the tip data was
        // refreshed.
        if (_isPress)
        {
            Singleton<WindowManager>.Instance.OpenWindow("SpecialTextToolTip");
        }
        else
        {
            Singleton<WindowManager>.Instance.CloseWindow("SpecialTextToolTip");
        }
    }
}
