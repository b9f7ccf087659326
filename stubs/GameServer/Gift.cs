// Part of the server stand-in: the login reward (22/x): one level after another, each due after its seconds.
using System;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public int GiftLevel = 1;
    public long GiftDue = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + (Server.Row("loginreward", "Level", 1) ?? new Row()).I("Second");
}

public partial class Server
{
    static void SendGift(Session s)
    {
        var role = s.Role;
        bool over = Row("loginreward", "Level", role.GiftLevel) == null;
        s.Send(22, 2, new s2c.p1602_loginRewardInfo.data { level = over ? role.GiftLevel - 1 : role.GiftLevel, leftSec = over ? 0 : (int)Math.Max(0, role.GiftDue - Now()), achieved = over ? 1 : 0 });
    }

    void RegisterGift()
    {
        OnGame(22, 1, (s, body) => SendGift(s));
        OnGame(22, 3, (s, body) =>
        {
            var ask = Decode<c2s.p1603_achieveLoginReward.data>(body);
            var role = s.Role;
            Row row = Row("loginreward", "Level", role.GiftLevel);
            if (row == null || ask.level != role.GiftLevel || role.GiftDue > Now()) { Deal(s, 22, 3, false); SendGift(s); return; }
            foreach (int id in row.Ids("Rewards")) GiveReward(s, id);
            role.GiftLevel++;
            Row next = Row("loginreward", "Level", role.GiftLevel);
            if (next != null) role.GiftDue = Now() + next.I("Second");
            SendGift(s);
        });
    }
}
