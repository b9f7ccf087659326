// Part of the server stand-in: the role's soldiers (3/x), begun from the soldier table.
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public readonly List<core.soldierInfo.data> Soldiers = new List<core.soldierInfo.data>();
    public readonly Dictionary<int, long> PromoteDone = new Dictionary<int, long>();

    public core.soldierInfo.data Soldier(int sid) { return Soldiers.FirstOrDefault(x => x.sid == sid); }
    public IEnumerable<core.soldierInfo.data> BattleSoldiers() { return Soldiers.Where(x => x.isActive == 1 && x.pos > 0).OrderBy(x => x.pos); }
}

public partial class Server
{
    static long Now() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

    void NewSoldiers(Role role)
    {
        int[] ids = { 10001, 10002, 10003 };
        for (int i = 0; i < ids.Length; i++)
        {
            Row row = Row("soldier", "Id", ids[i]);
            role.Soldiers.Add(new core.soldierInfo.data { sid = i + 1, initID = ids[i], curID = ids[i], lv = Math.Max(1, row.I("InitLv")), isActive = i < 2 ? 1 : 0, pos = i < 2 ? i + 1 : 0 });
        }
    }

    static int Leadership(Role role) { Row hero = Row("hero", "Level", role.Lv); return hero != null ? hero.I("SoldierNumber") : 3; }

    static core.soldierInfo.data Fresh(Role role, core.soldierInfo.data soldier)
    {
        long done;
        soldier.leftSec = role.PromoteDone.TryGetValue(soldier.sid, out done) ? (int)Math.Max(0, done - Now()) : 0;
        return soldier;
    }

    static void SendEmbattle(Session s)
    {
        var reply = new s2c.p0308_soldierEmbattle.data();
        int slots = Math.Max(Leadership(s.Role), s.Role.Soldiers.Max(x => x.pos));
        for (int pos = 1; pos <= slots; pos++)
        {
            var at = s.Role.Soldiers.FirstOrDefault(x => x.pos == pos);
            reply.sids.Add(at != null ? at.sid : 0);
        }
        s.Send(3, 8, reply);
    }

    // soldier exp after a fight
    public static void SoldierExp(Session s, int exp)
    {
        foreach (var soldier in s.Role.BattleSoldiers().ToList())
        {
            Row soldierRow = Row("soldier", "Id", soldier.curID);
            Row hero;
            soldier.exp += exp;
            while ((hero = Row("hero", "Level", soldier.lv)) != null && soldier.exp >= hero.I("SoldierExp") && soldier.lv < soldierRow.I("Max_Level"))
            {
                soldier.exp -= hero.I("SoldierExp");
                soldier.lv++;
            }
            s.Send(3, 3, new s2c.p0303_soldier.data { soldier = Fresh(s.Role, soldier) });
        }
    }

    void RegisterSoldiers()
    {
        OnGame(3, 1, (s, body) =>
        {
            var reply = new s2c.p0302_soldiers.data();
            foreach (var soldier in s.Role.Soldiers) reply.soldiers.Add(Fresh(s.Role, soldier));
            s.Send(3, 2, reply);
        });
        OnGame(3, 5, (s, body) =>
        {
            var ask = Decode<c2s.p0305_soldierActive.data>(body);
            var soldier = s.Role.Soldier(ask.sid);
            Row row = soldier != null ? Row("soldier", "Id", soldier.curID) : null;
            if (row == null || soldier.isActive == 1 || !Pay(s, row.I("ActiveGold"), row.I("ActiveGem"))) { Deal(s, 3, 5, false); return; }
            soldier.isActive = 1;
            s.Send(3, 6, new s2c.p0306_soldierActive.data { sid = soldier.sid, isActive = 1 });
        });
        OnGame(3, 7, (s, body) =>
        {
            var ask = Decode<c2s.p0307_soldierEmbattle.data>(body);
            var soldier = s.Role.Soldier(ask.sid);
            if (soldier == null || soldier.isActive != 1 || ask.pos < 0) { Deal(s, 3, 7, false); return; }
            if (ask.pos > Leadership(s.Role)) { Notify(s, 209); Deal(s, 3, 7, false); return; }
            var other = s.Role.Soldiers.FirstOrDefault(x => ask.pos > 0 && x.pos == ask.pos && x != soldier);
            if (other != null) other.pos = soldier.pos;
            soldier.pos = ask.pos;
            SendEmbattle(s);
        });
        OnGame(3, 9, (s, body) =>
        {
            var ask = Decode<c2s.p0309_soldierUpdate.data>(body);
            var soldier = s.Role.Soldier(ask.sid);
            Row row = soldier != null ? Row("soldier", "Id", soldier.curID) : null;
            if (row == null || !row.Ids("NextIDs").Contains(ask.nextID) || soldier.nextID != 0 || !Pay(s, row.I("NextGold"), 0)) { Deal(s, 3, 9, false); return; }
            soldier.nextID = ask.nextID;
            s.Role.PromoteDone[soldier.sid] = Now() + row.I("NextCD");
            s.Send(3, 10, new s2c.p030A_soldierUpdate.data { sid = soldier.sid, nextID = soldier.nextID, leftSec = Fresh(s.Role, soldier).leftSec });
        });
        OnGame(3, 11, (s, body) =>
        {
            var ask = Decode<c2s.p030B_soldierDoUpdate.data>(body);
            var soldier = s.Role.Soldier(ask.sid);
            if (soldier == null || soldier.nextID == 0) { Deal(s, 3, 11, false); return; }
            int left = Fresh(s.Role, soldier).leftSec;
            if (left > 0 && (ask.speedUp == 0 || !Pay(s, 0, Math.Max(1, (left + 59) / 60))))
            {
                s.Send(3, 10, new s2c.p030A_soldierUpdate.data { sid = soldier.sid, nextID = soldier.nextID, leftSec = left });
                return;
            }
            soldier.curID = soldier.nextID;
            soldier.nextID = 0;
            soldier.leftSec = 0;
            s.Role.PromoteDone.Remove(soldier.sid);
            s.Send(3, 12, new s2c.p030C_soldierDoUpdate.data { sid = soldier.sid, curSoldierID = soldier.curID });
        });
        OnGame(3, 13, (s, body) =>
        {
            var ask = Decode<c2s.p030D_soldierInit.data>(body);
            var soldier = s.Role.Soldier(ask.sid);
            Row row = soldier != null ? Row("soldier", "Id", soldier.curID) : null;
            if (row == null) { Deal(s, 3, 13, false); return; }
            soldier.curID = row.I("Reset_ID") != 0 ? row.I("Reset_ID") : soldier.initID;
            soldier.lv = Math.Max(1, row.I("InitLv"));
            soldier.exp = 0;
            soldier.nextID = 0;
            s.Role.PromoteDone.Remove(soldier.sid);
            s.Send(3, 14, new s2c.p030E_soldierInit.data { sid = soldier.sid, curSoldierID = soldier.curID });
            s.Send(3, 3, new s2c.p0303_soldier.data { soldier = Fresh(s.Role, soldier) });
        });
        OnGame(3, 17, (s, body) =>
        {
            var ask = Decode<c2s.p0311_soldierChgJob.data>(body);
            var soldier = s.Role.Soldier(ask.sid);
            Row from = soldier != null ? Row("soldier", "Id", soldier.curID) : null, to = Row("soldier", "Id", ask.newID);
            if (from == null || to == null || from.I("Type") != to.I("Type") || from.I("Soldier_Level") != to.I("Soldier_Level")
                || !Pay(s, 0, from.I("Soldier_Level") * 200)) { Deal(s, 3, 17, false); return; }
            soldier.curID = ask.newID;
            s.Send(3, 3, new s2c.p0303_soldier.data { soldier = Fresh(s.Role, soldier) });
        });
    }
}
