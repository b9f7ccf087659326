// Part of the server stand-in: the arena (20/x): targets, fights against roles or the arena npc, reports and rewards.
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public int Integral;
    public readonly List<core.arenaTarget.data> Targets = new List<core.arenaTarget.data>();
    public readonly List<core.arenaTarget.data> BeatBack = new List<core.arenaTarget.data>();
    public long RankRewardDue, SortRewardDue;
}

public partial class Server
{
    // a paid refresh costs 50 gems and 10 more for each one before it today, as the Pvp window shows
    const int ArenaNpc = 9999, ArenaWin = 20, RefreshGem = 50, RefreshGemStep = 10;

    IEnumerable<Role> AllRoles() { return accounts.Values.SelectMany(a => a.Roles); }

    Role RoleOf(int cid) { return AllRoles().FirstOrDefault(r => r.Cid == cid); }

    int Sort(Role role) { return AllRoles().Count(r => r.Integral > role.Integral) + 1; }

    static long NextDay() { return (Now() / 86400 + 1) * 86400; }

    void PickTargets(Role role)
    {
        role.Targets.Clear();
        foreach (var other in AllRoles().Where(r => r != role && !role.BeatBack.Any(b => b.cid == r.Cid)).OrderBy(r => Rand.Next()).Take(2))
            role.Targets.Add(new core.arenaTarget.data { cid = other.Cid });
        role.Targets.Add(new core.arenaTarget.data { cid = -1 });
    }

    static void SendTargets(Session s)
    {
        var reply = new s2c.p1404_arenaSelectedTarget.data();
        reply.selectedTargets.AddRange(s.Role.Targets);
        s.Send(20, 4, reply);
    }

    // fights a target (cid -1: the arena npc) and sends the report; a win gives the arena points
    void ArenaFight(Session s, int cid, int main, int sub)
    {
        var role = s.Role;
        Role target = cid == -1 ? null : RoleOf(cid);
        if (cid != -1 && (target == null || target == role)) { Deal(s, main, sub, false); return; }
        var report = BuildReport(2, RoleSide(role), target != null ? RoleSide(target) : NpcSide(ArenaNpc));
        int id = nextReport++;
        reports[id] = report;
        bool win = report.result.resultType == 0;
        if (win)
        {
            role.Integral += ArenaWin;
            report.reward.arenaInteral = ArenaWin;
            foreach (var t in role.Targets.Where(t => t.cid == cid)) t.isKilled = 1;
            role.BeatBack.RemoveAll(t => t.cid == cid);
        }
        if (target != null) target.BeatBack.Add(new core.arenaTarget.data { cid = role.Cid, reportID = id });
        s.Send(2, 17, new s2c.p0211_fightReportInfo.data { report = report });
        s.Send(20, 2, new s2c.p1402_arenaRankInfo.data { integral = role.Integral });
    }

    // the reward states: achiveTimes is the claims left today, leftTime the seconds until the next
    static void SendRankReward(Session s)
    {
        var role = s.Role;
        s.Send(20, 33, new s2c.p1421_arenaReward_Rank.data { integral = role.Integral, achiveTimes = role.RankRewardDue > Now() ? 0 : 1, leftTime = (int)Math.Max(0, role.RankRewardDue - Now()) });
    }

    void SendSortReward(Session s)
    {
        var role = s.Role;
        s.Send(20, 34, new s2c.p1422_arenaReward_Integral.data { sort = Sort(role), achiveTimes = role.SortRewardDue > Now() ? 0 : 1, leftTime = (int)Math.Max(0, role.SortRewardDue - Now()) });
    }

    void RegisterArena()
    {
        OnGame(20, 1, (s, body) =>
        {
            s.Send(20, 2, new s2c.p1402_arenaRankInfo.data { integral = s.Role.Integral, freeRefreshTimes = s.Role.Targets.Count == 0 ? 1 : 0 });
            SendRankReward(s);
            SendSortReward(s);
        });
        OnGame(20, 3, (s, body) =>
        {
            if (s.Role.Targets.Count == 0) PickTargets(s.Role);
            SendTargets(s);
            var back = new s2c.p1406_arenaBeatbackTarget.data();
            back.beatbackTarget.AddRange(s.Role.BeatBack);
            s.Send(20, 6, back);
        });
        OnGame(20, 5, (s, body) =>
        {
            var ask = Decode<c2s.p1405_askRefreshSelectedTarget.data>(body);
            if (ask.isUseMoney != 0 && !Pay(s, 0, RefreshGem + RefreshGemStep * s.Role.Daily[2])) { Deal(s, 20, 5, false); return; }
            if (ask.isUseMoney != 0)
            {
                s.Role.Daily[2]++;
                SendDaily(s, 3);
            }
            PickTargets(s.Role);
            SendTargets(s);
        });
        OnGame(20, 21, (s, body) =>
        {
            var ask = Decode<c2s.p1415_askPlayerFightInfo.data>(body);
            Role target = RoleOf(ask.cid);
            if (target == null) { Deal(s, 20, 21, false); return; }
            Side side = RoleSide(target);
            var info = new core.playerFightInfo.data
            {
                cid = target.Cid, lv = target.Lv, name = target.Name, classID = target.ClassID, arenaIntegral = target.Integral, arenaSort = Sort(target),
                str = side.Str, agi = side.Agi, sta = side.Sta, inte = side.Inte
            };
            foreach (var soldier in target.BattleSoldiers())
            {
                info.soldierInitID.Add(soldier.initID);
                info.soldierCurID.Add(soldier.curID);
            }
            s.Send(20, 22, new s2c.p1416_playerInfo.data { playerInfo = info });
        });
        OnGame(20, 50, (s, body) => s.Send(20, 51, new s2c.p1433_arenaSort.data { sort = Sort(s.Role) }));
        OnGame(20, 7, (s, body) =>
        {
            var ask = Decode<c2s.p1407_arenaFightSelected.data>(body);
            if (!s.Role.Targets.Any(t => t.cid == ask.cid && t.isKilled == 0)) { Deal(s, 20, 7, false); return; }
            ArenaFight(s, ask.cid, 20, 7);
        });
        OnGame(20, 8, (s, body) =>
        {
            var ask = Decode<c2s.p1408_arenaFightbeatback.data>(body);
            if (!s.Role.BeatBack.Any(t => t.cid == ask.cid)) { Deal(s, 20, 8, false); return; }
            ArenaFight(s, ask.cid, 20, 8);
        });
        OnGame(20, 49, (s, body) =>
        {
            var ask = Decode<c2s.p1431_askArenaFightReport.data>(body);
            core.fightReport.data report;
            if (reports.TryGetValue(ask.rptID, out report)) s.Send(2, 17, new s2c.p0211_fightReportInfo.data { report = report });
            else s.Send(20, 52, new s2c.p1434_notFindFightReport.data { rptID = ask.rptID });
        });
        OnGame(20, 35, (s, body) =>
        {
            var ask = Decode<c2s.p1423_askAchiveReward_Rank.data>(body);
            var role = s.Role;
            Row rank = Row("arena_rankreward", "RankID", ask.rank);
            bool done = rank != null && role.Integral >= rank.I("IntegralLimited") && role.RankRewardDue <= Now();
            if (done)
            {
                role.RankRewardDue = NextDay();
                foreach (int id in rank.Ids("RewardID")) GiveReward(s, id);
            }
            else Deal(s, 20, 35, false);
            SendRankReward(s);
        });
        OnGame(20, 36, (s, body) =>
        {
            var role = s.Role;
            int sort = Sort(role);
            Row reward = Rows("arena_integralreward").FirstOrDefault(r => r.I("Rank_Start") <= sort && sort <= r.I("Rank_End"));
            if (reward != null && role.SortRewardDue <= Now())
            {
                role.SortRewardDue = NextDay();
                int steps = sort - reward.I("Rank_Start");
                role.Gold += Math.Max(0, reward.I("Gold") - reward.I("GoldDegression") * steps);
                role.Gem += Math.Max(0, reward.I("Gem") - reward.I("GemDegression") * steps);
                SendMoney(s);
            }
            else Deal(s, 20, 36, false);
            SendSortReward(s);
        });
    }
}
