/*
 * Base UI wrapper around a root GameObject, whose visibility the open, close and switch methods
 * control. CurrencyUIControl instantiates a cost prefab into a grid and repaints it against the
 * current hero's resources. SoldierUIControl is a plain bag of widgets that SoldiersUtility fills.
 */
using UnityEngine;

/// <summary>
/// parent must be assigned before any method that toggles visibility is called.
/// </summary>
public class UIControl
{
    public GameObject parent;
    public UIGrid uiGrid;
    public DragControl drag;
    public UserInfo userInfo;

    public UIControl() { }

    /// <summary>
    /// Empty hook that subclasses may override.
    /// </summary>
    public virtual void ResetUIControl() { }

    public bool IsOpening()
    {
        return parent.activeSelf;
    }

    public void SetSwitchState(bool open)
    {
        parent.SetActive(open);
    }

    public void CloseUIControl()
    {
        parent.SetActive(false);
    }

    public void OpenUIControl()
    {
        parent.SetActive(true);
    }
}

/// <summary>
/// One resource cost widget. The constructor instantiates the prefab, keyed by the material type,
/// and then refreshes it once.
/// </summary>
public class CurrencyUIControl : UIControl
{
    public UIImageButton add;
    public UISprite icon;
    public UILabel value;

    public CurrencyUIControl(Currency currency, UIGrid uiGrid)
    {
        CreateUIControl(currency, uiGrid);
    }

    protected void CreateUIControl(Currency currency, UIGrid uiGrid)
    {
        string prefabPath = "Money/Money_1";
        parent = ResourcesEx.CreatePrefabToUIGrid((int)currency.type, prefabPath, uiGrid);
        // The icon sprite is on the prefab root itself. The value label and add button are child
        // objects named "Value" and "Button_Add".
        icon = CommonUtility.GetComponent<UISprite>(parent);
        value = CommonUtility.FindInChild<UILabel>(parent, "Value");
        add = CommonUtility.FindInChild<UIImageButton>(parent, "Button_Add");
        RefreshCurrencyUIControl(currency);
    }

    /// <summary>
    /// The widget is hidden unless the amount is above 0. When the hero holds less of the matching
    /// resource, the add button appears and the amount goes through ChangeTheColorText. Other is
    /// compared against gold. For example, a cost of 500 ore with 300 ore held shows the button.
    /// </summary>
    public void RefreshCurrencyUIControl(Currency currency)
    {
        parent.SetActive(currency.value > 0);
        icon.spriteName = currency.iconName;
        HeroInfo userData = GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        value.text = UIUtil.CountToString(currency.value);
        switch (currency.type)
        {
            case MaterialType.Ore:
                add.gameObject.SetActive(userData.ore < currency.value);
                if (userData.ore < currency.value)
                {
                    value.text = UIUtil.ChangeTheColorText(currency.value);
                }  
                break;
            case MaterialType.Crystal:
                add.gameObject.SetActive(userData.crystal < currency.value);
                if (userData.crystal < currency.value)
                {
                    value.text = UIUtil.ChangeTheColorText(currency.value);
                }
                break;
            case MaterialType.Mithril: 
                add.gameObject.SetActive(userData.mithril < currency.value);
                if (userData.mithril < currency.value)
                {
                    value.text = UIUtil.ChangeTheColorText(currency.value);
                }  
                break;
            case MaterialType.Thorium:
                add.gameObject.SetActive(userData.thorium < currency.value);
                if (userData.thorium < currency.value)
                {
                    value.text = UIUtil.ChangeTheColorText(currency.value);
                }  
                break;
            case MaterialType.Other:
                add.gameObject.SetActive(userData.gold < currency.value);
                if (userData.gold < currency.value)
                {
                    value.text = UIUtil.ChangeTheColorText(currency.value);
                }  
                break;
            default:
                break;
        }

        // Tags the add button with the material type so a click handler can tell which resource to
        // top up.
        UserInfo userInfo = CommonUtility.AddComponent<UserInfo>(add.gameObject);
        userInfo.typeIndex = (int)currency.type;
    }
 }

/// <summary>
/// Widget references for a soldier panel. CreateSoldierJob fills only name, careerIcon, attck, def,
/// hp, introduce, the cost labels and skillUIGrid.
/// </summary>
public class SoldierUIControl : UIControl
{
    public int soldierID;
    public UILabel lv;
    public UILabel name;
    public UILabel attck;
    public UILabel def;
    public UILabel hp;
    public UILabel introduce;
    public UILabel costGold;
    public UILabel costGem;
    public UILabel costTime;
    public UITexture model;
    public UISprite icon;
    public UISprite careerIcon;
    public UISprite nationalIcon;
    public UISlider exp;
    public UILabel expValue;
    public UIGrid skillUIGrid;
}
