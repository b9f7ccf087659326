/*
 * Shows the gem-for-gold exchange offer and sends the exchange request. The hero-info and
 * daily-refresh delegates and each open all funnel into DialyDataRefresh. It reads the exchange
 * count, looks up the cost row for the next exchange and the bonus row for the hero's level, and
 * fills the gem cost, gold gain and bonus percentage labels. The click handler sends the request
 * only when DataUtil.IsEnoughGem accepts the gem cost computed by the last refresh, so the shown
 * and checked values match.
 */
using UnityEngine;

using NetInterface;
using client2game.c2s;
using client2game.s2c;

public class ExchangeUILogic : UILogic
{
    /// <summary>
    /// Cap on the cost-row index: counts of 10 or more all use row 10.
    /// </summary>
    protected const int MAX_COUNT = 10;
    private HeroInfo CurHeroInfo
    {
        get
        {
            return GameData.globalData.playerData.heroInfoData.CurHeroInfo;
        }
    }

    /// <summary>
    /// Last cost-row index shown; -1 means none yet, so the first refresh never resets the gold
    /// effect.
    /// </summary>
    protected int lastCount = -1;

    protected UIImageButton close;

    protected UILabel exChangeLabel;
    protected UIImageButton exChange;

    protected UILabel gem;
    protected UILabel gemDiscount;
    protected int gemExpendValue;

    protected UILabel gold;
    protected UISpriteAnimation goldEffects;
    protected int getGoldValue;

    protected int gemDiscountValue;
    protected UILabel goldAdditional;
    protected int goldAdditionalValue;
    protected UILabel describe;

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        close = _win.GetComponent<UIImageButton>("UIImageButton_Close");
        exChangeLabel = _win.GetComponent<UILabel>("UIImageButton_Exchange/Label");
        exChange = _win.GetComponent<UIImageButton>("UIImageButton_Exchange");

        gem = _win.GetComponent<UILabel>("Window/Gem/Value");
        gemDiscount = _win.GetComponent<UILabel>("Window/Gem/Discount");

        gold = _win.GetComponent<UILabel>("Window/Gold/Value");
        goldEffects = _win.GetComponent<UISpriteAnimation>("Window/Gold/Effects");
        goldAdditional = _win.GetComponent<UILabel>("Window/Gold/Discount");
        describe = _win.GetComponent<UILabel>("Window/Describe");

        UIEventListener.Get(close.gameObject).onClick = OnCloseWindowClick;
        UIEventListener.Get(exChange.gameObject).onClick = OnExChangeClick;

        GameData.globalData.playerData.heroInfoData.AddDelegate(HeroInfoRefresh);
        GameData.globalData.dailyRefreshData.AddDelegate(DialyDataRefresh);

        _win.GroupID = 1;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        TweenUtil.PlayerTween<TweenScale>(_win.GetComponent<TweenScale>());
        DialyDataRefresh(GameData.globalData.dailyRefreshData);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    protected void HeroInfoRefresh(GameData _data)
    {
        // The argument is ignored. A hero change re-runs the daily refresh, so the level bonus row
        // is looked up again.
        DialyDataRefresh(GameData.globalData.dailyRefreshData);
    }

    protected void DialyDataRefresh(GameData _data)
    {
        DailyRefreshData data = _data as DailyRefreshData;

        if (data != null)
        {
            int _currentCount = 0;

            // With exchange_Times 3 the next exchange uses row 4. At 10 or more the index stays at
            // 10, and lastCount is not updated.
            if (data.exchange_Times >= MAX_COUNT)
            {
                _currentCount = MAX_COUNT;
            }
            else
            {
                _currentCount = data.exchange_Times + 1;

                // The gold animation restarts only when the index differs from the one shown last
                // time.
                if (lastCount != -1 && lastCount != _currentCount)
                {
                    goldEffects.Reset();
                }

                lastCount = _currentCount;
            }

            exChange.isEnabled = true;

            exChangeLabel.text = MessageUtility.ModifyMessage(600);

            item_exchangecost _exchangecost = TableManager.GetExChangeCostConfig(_currentCount);
            item_exchangeherobonus _exchangebonus = TableManager.GetExChangeHeroBonusConfig(CurHeroInfo.Lv);

            gemDiscountValue = 100 - _exchangecost.Discount;

            if (gemDiscountValue > 0)
            {
				gemDiscount.text = string.Empty;
            }
            else
            {
				gemDiscount.text = string.Empty;
            }

            describe.text = MessageUtility.ModifyMessage(601);

            // Example: GemCost 50 with Discount 80 costs 40 gems. GoldGain 1000 with Bonus 2500
            // (scaled by 1/10000) and GoldBonus 100 gives 1000 × 1.25 + 100 = 1350 gold, shown as
            // a 25% bonus. The int casts truncate.
            gemExpendValue = (int)(_exchangecost.GemCost * (_exchangecost.Discount / 100f));
            getGoldValue = (int)(_exchangecost.GoldGain * (1 + _exchangecost.Bonus / 10000f) + _exchangebonus.GoldBonus);
            goldAdditionalValue = (int)((_exchangecost.Bonus / 10000f) * 100);

            goldAdditional.text = string.Empty;
            goldAdditional.text = "(" + MessageUtility.ModifyMessage(10010) + goldAdditionalValue + "%)";

            gem.text = gemExpendValue.ToString();

            // When the cost exceeds the hero's gems, the number is recoloured through
            // UIUtil.ChangeTheColorText.
            if (gemExpendValue > GameData.globalData.playerData.heroInfoData.CurHeroInfo.gem)
            {
                gem.text = UIUtil.ChangeTheColorText (gemExpendValue);
            }

            gold.text = getGoldValue.ToString();
        }
    }
    protected void OnCloseWindowClick(GameObject _obj)
    {
        OnClose(myWindow);
    }

    protected void OnExChangeClick(GameObject _obj)
    {
        // gemExpendValue comes from the most recent refresh; nothing is sent when the check fails.
        if (DataUtil.IsEnoughGem(gemExpendValue))
        {
            OnRequestExChaneClick();
        }
    }

    protected void OnRequestExChaneClick()
    {
        NetInterface.client2game.p1201_exchange.Request();
    }

 
}
