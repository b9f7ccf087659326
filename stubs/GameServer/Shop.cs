// Part of the server stand-in: the shop (16/x; real-money goods end unpaid) and the gem-to-gold exchange (18/1).
using System;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Server
{
    static readonly string[] moneyTypes = { "None", "Gems", "Gold", "RealMoney" };

    void RegisterShop()
    {
        OnGame(16, 1, (s, body) =>
        {
            var reply = new s2c.p1002_shopInfo.data { time = (int)Now() };
            foreach (Row row in Rows("shopitem"))
                reply.shopItemInfo.Add(new core.shopItemInfo.data
                {
                    id = row.I("ID"), pageType = row.I("PageType"), rewardID = row.I("RewardID"), shopName = row.S("ShopName"), unlockLevel = row.I("UnlockLevel"),
                    saleType = row.I("SaleType"), moneyType = Math.Max(0, Array.IndexOf(moneyTypes, row.S("MoneyType"))), prize = row.I("Prize"), discount = row.I("Discount"), description = row.S("Description")
                });
            s.Send(16, 2, reply);
        });
        OnGame(16, 3, (s, body) =>
        {
            var ask = Decode<c2s.p1003_buyShopItem.data>(body);
            Row row = Row("shopitem", "ID", ask.id);
            if (row == null || s.Role.Lv < row.I("UnlockLevel")) { Deal(s, 16, 3, false); return; }
            string money = row.S("MoneyType");
            if (money == "RealMoney")
            {
                // billing: the client asks the store, which answers unpaid; nothing is granted here
                s.Send(16, 18, new s2c.p1012_payload.data { id = ask.id, payload = Guid.NewGuid().ToString("N") });
                return;
            }
            if (!Pay(s, money == "Gold" ? row.I("Prize") : 0, money == "Gems" ? row.I("Prize") : 0)) { Deal(s, 16, 3, false); return; }
            GiveReward(s, row.I("RewardID"));
        });
        OnGame(16, 19, (s, body) =>
        {
            var ask = Decode<c2s.p1013_consumePayload.data>(body);
            s.Send(16, 20, new s2c.p1014_consumePayload.data { payload = ask.payload ?? "" });
        });
        OnGame(18, 1, (s, body) =>
        {
            var role = s.Role;
            Row cost = Row("exchangecost", "PurchaseTimes", role.Daily[1] + 1);
            Row bonus = Row("exchangeherobonus", "HeroLevel", role.Lv);
            if (cost == null) { Notify(s, 52); return; }
            if (!Pay(s, 0, cost.I("GemCost") * cost.I("Discount") / 100)) return;
            role.Gold += (int)(cost.I("GoldGain") * (1 + cost.I("Bonus") / 10000f)) + (bonus != null ? bonus.I("GoldBonus") : 0);
            role.Daily[1]++;
            SendMoney(s);
            SendDaily(s, 2);
        });
    }
}
