// Part of the server stand-in: cheats (1/37), money, exp and rewards, chat (6/x), daily values (8/x), food (1/53).
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public int PowerPointBuys;
    // DailyRefreshValueType 1..5: quest refresh, exchange, arena refresh, daily quest accept, food buy
    public readonly int[] Daily = new int[5];
}

public partial class Server
{
    readonly List<core.talkInfo.data> talks = new List<core.talkInfo.data>();
    int nextTalk;

    partial void RegisterFeatures()
    {
        RegisterPlayer();
        RegisterSoldiers();
        RegisterItems();
        RegisterSkills();
        RegisterFights();
        RegisterQuests();
        RegisterArena();
        RegisterShop();
        RegisterMining();
        RegisterGift();
        RegisterGuild();
    }

    partial void NewRole(Role role)
    {
        NewSoldiers(role);
        NewItems(role);
        NewSkills(role);
        NewQuests(role);
        NewMining(role);
    }

    public static void SendMoney(Session s) { s.Send(1, 51, new s2c.p0133_playerMoney.data { gold = s.Role.Gold, gem = s.Role.Gem }); }
    public static void SendExp(Session s) { s.Send(1, 52, new s2c.p0134_playerExp.data { exp = s.Role.Exp, lv = s.Role.Lv }); }
    public static void SendPower(Session s) { s.Send(1, 54, new s2c.p0136_playerPowerPoint.data { curPoint = s.Role.PowerPoint }); }
    public static void SendSkillPoint(Session s) { s.Send(1, 56, new s2c.p0138_skillPoint.data { point = s.Role.SkillPoint }); }
    public static void SendMaterials(Session s)
    {
        var m = s.Role.Materials;
        s.Send(1, 55, new s2c.p0137_playerMaterial.data { m1 = m[0], m2 = m[1], m3 = m[2], m4 = m[3] });
    }

    // the request's id as dealID; ret 1 is done, anything else refused
    public static void Deal(Session s, int main, int sub, bool done)
    {
        s.Send(1, 0, new client2center.s2c.p0100_dealResult.data { dealID = (main << 8) | sub, ret = done ? 1 : 0 });
    }

    public static void SendDaily(Session s, int index)
    {
        s.Send(8, 4, new s2c.p0804_dailyValue.data { index = index, value = s.Role.Daily[index - 1] });
    }

    // a system message (systemmsg table) to the client
    public static void Notify(Session s, int id, params int[] values)
    {
        var notify = new s2c.p0121_notify.data { notifyID = id };
        notify.@params.AddRange(values);
        s.Send(1, 33, notify);
    }

    public static bool Pay(Session s, int gold, int gem)
    {
        if (s.Role.Gold < gold) { Notify(s, 4); return false; }
        if (s.Role.Gem < gem) { Notify(s, 5); return false; }
        s.Role.Gold -= gold;
        s.Role.Gem -= gem;
        SendMoney(s);
        return true;
    }

    public void AddExp(Session s, int exp)
    {
        var role = s.Role;
        role.Exp += exp;
        Row next;
        while ((next = Row("hero", "Level", role.Lv + 1)) != null && role.Exp >= next.I("HeroExp"))
        {
            role.Exp -= next.I("HeroExp");
            role.Lv++;
        }
        SendExp(s);
        QuestProgress(s);
    }

    // gives one reward row to the role and sends what changed
    public void GiveReward(Session s, int rewardId, int bonus = 0)
    {
        Row reward = Row("reward", "RewardID", rewardId);
        if (reward == null) return;
        var role = s.Role;
        int num = reward.I("Num");
        switch (reward.S("Type"))
        {
            case "Gold": role.Gold += num + num * bonus / 100; SendMoney(s); break;
            case "Gems": role.Gem += num; SendMoney(s); break;
            case "SP": role.SkillPoint += num; SendSkillPoint(s); break;
            case "Food": role.PowerPoint += num; SendPower(s); break;
            case "Exp": AddExp(s, num + num * bonus / 100); break;
            case "Item": AddItem(s, reward.I("ItemID"), num); break;
            case "Material": role.Materials[Math.Max(0, Math.Min(4, reward.I("ItemID") - 1))] += num; SendMaterials(s); break;
        }
    }

    // "Player Gem 9999", "player gold N", "player exp N", "player lvevent N", "dungeon mid N", ...
    string Cheat(Session s, string cmd)
    {
        string[] words = cmd.Trim().ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int value;
        if (words.Length < 3 || !int.TryParse(words[2], out value)) return cmd + " ?";
        var role = s.Role;
        string what = words[0] + " " + words[1];
        switch (what)
        {
            case "player gem": role.Gem += value; SendMoney(s); break;
            case "player gold": role.Gold += value; SendMoney(s); break;
            case "player exp": AddExp(s, value); break;
            case "player lv":
            case "player lvevent":
                role.Lv = Math.Max(1, Math.Min(value, Rows("hero").Max(r => r.I("Level"))));
                role.Exp = 0;
                SendExp(s);
                QuestProgress(s);
                break;
            case "player sp": role.SkillPoint += value; SendSkillPoint(s); break;
            case "player food":
            case "player power": role.PowerPoint += value; SendPower(s); break;
            case "player material": for (int i = 0; i < 4; i++) role.Materials[i] += value; SendMaterials(s); break;
            case "dungeon mid":
                role.MainId = Rows("dungeon").Where(r => r.S("Type") == "Main" && r.I("LevelID") <= value).Select(r => r.I("LevelID")).DefaultIfEmpty(0).Max();
                SendFbInfo(s);
                break;
            default: return cmd + " ?";
        }
        return cmd;
    }

    void RegisterPlayer()
    {
        OnGame(1, 37, (s, body) =>
        {
            var cmd = Decode<c2s.p0125_cheatCmd.data>(body);
            s.Send(1, 38, new s2c.p0126_cheatCmdRet.data { cmdRet = Cheat(s, cmd.cmd ?? "") });
        });
        OnGame(1, 53, (s, body) =>
        {
            Row buy = Row("foodbuy", "Times", s.Role.Daily[4] + 1);
            if (buy == null || !Pay(s, 0, buy.I("Price"))) { Deal(s, 1, 53, false); return; }
            s.Role.Daily[4]++;
            s.Role.PowerPoint += buy.I("RegenValue");
            SendPower(s);
            SendDaily(s, 5);
        });
        OnGame(6, 1, (s, body) =>
        {
            var ask = Decode<c2s.p0601_askCacheTalk.data>(body);
            var list = new s2c.p0611_talkList.data();
            list.talkList.AddRange(talks.Where(t => t.id > ask.id));
            s.Send(6, 17, list);
        });
        OnGame(6, 2, (s, body) =>
        {
            var talk = Decode<c2s.p0602_worldTalk.data>(body);
            var info = Talk(s, talk.info);
            talks.Add(info);
            if (talks.Count > 50) talks.RemoveAt(0);
            foreach (var other in GameSessions()) SendTalk(other, info);
        });
        OnGame(6, 3, (s, body) =>
        {
            var talk = Decode<c2s.p0603_privateTalk.data>(body);
            var info = Talk(s, talk.info);
            SendTalk(s, info);
            foreach (var other in GameSessions().Where(o => o != s && o.Role.Cid == talk.cid)) SendTalk(other, info);
        });
        OnGame(8, 1, (s, body) =>
        {
            var values = new s2c.p0802_dailyRefreshValue.data();
            values.values.AddRange(s.Role.Daily);
            s.Send(8, 2, values);
        });
    }

    core.talkInfo.data Talk(Session s, string msg)
    {
        return new core.talkInfo.data { cid = s.Role.Cid, name = s.Role.Name, msg = msg ?? "", id = ++nextTalk, time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
    }

    static void SendTalk(Session s, core.talkInfo.data info)
    {
        var list = new s2c.p0611_talkList.data();
        list.talkList.Add(info);
        s.Send(6, 17, list);
    }
}
