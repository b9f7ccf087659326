// Part of the server stand-in: dungeons (2/49, 2/53, 2/51) and the fight reports (2/17) built from both sides.
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;
using fr = core.fightReport;

public partial class Role
{
    public int MainId, ParagonId, LastFight, DoubleTimes, LastJudge;
    public readonly Dictionary<int, int> Grades = new Dictionary<int, int>();
    public readonly List<int> LastRewards = new List<int>();
}

// one side of a fight: hero and soldiers ({ soldier id, lv, pos })
public class Side
{
    public int Cid, Npcid, ClassID, Lv, Str, Agi, Sta, Inte;
    public string Name = "";
    public readonly List<int[]> Soldiers = new List<int[]>();
    public readonly List<int> SkillIds = new List<int>();

    public double Power()
    {
        double power = Lv * 10 + SkillIds.Count * 5;
        foreach (var soldier in Soldiers)
        {
            Row row = Server.Row("soldier", "Id", soldier[0]);
            if (row != null) power += (row.I("Attack") + row.I("Defence") + row.I("HP") / 10) * (1 + (soldier[1] - 1) / 10.0);
        }
        return power;
    }
}

public partial class Server
{
    readonly Dictionary<int, fr.data> reports = new Dictionary<int, fr.data>();
    int nextReport = 100;

    public static Side RoleSide(Role role)
    {
        Row hero = Row("hero", "Level", role.Lv);
        var side = new Side { Cid = role.Cid, ClassID = role.ClassID, Lv = role.Lv, Name = role.Name };
        side.Str = hero.I("Strong") + role.Alchemy[0];
        side.Agi = hero.I("Agility") + role.Alchemy[1];
        side.Sta = hero.I("Stamina") + role.Alchemy[2];
        side.Inte = hero.I("Intelligence") + role.Alchemy[3];
        foreach (var soldier in role.BattleSoldiers()) side.Soldiers.Add(new[] { soldier.curID, soldier.lv, soldier.pos });
        side.SkillIds.AddRange(role.SkillIds());
        return side;
    }

    public static Side NpcSide(int npcId)
    {
        Row npc = Row("npc", "ID", npcId);
        Row hero = Row("npchero", "ID", npc.I("HeroId"));
        var side = new Side { Npcid = npcId, Name = npc.S("Name"), Lv = hero != null ? Math.Max(1, hero.I("level")) : 1 };
        int[] ids = npc.Ids("SoldierIdList");
        for (int i = 0; i < ids.Length; i++) side.Soldiers.Add(new[] { ids[i], side.Lv, i + 1 });
        if (hero != null) side.SkillIds.AddRange(hero.Ids("Skill"));
        return side;
    }

    // a few flips: both sides advance, clash, the heroes cast, the losers fall
    public fr.data BuildReport(int fightType, Side atk, Side def)
    {
        bool win = atk.Soldiers.Count > 0 && atk.Power() * 1.5 >= def.Power();
        var report = new fr.data { fightType = fightType, atk = Site(atk, true), def = Site(def, false), result = new fr.fightResultInfo { resultType = win ? 0 : 1 } };
        var a = report.atk.soldiers;
        var d = report.def.soldiers;
        var hp = a.Concat(d).ToDictionary(x => x.gpos, x => x.hp);
        Func<List<fr.fightSoldierInfo>, int> percent = side => side.Count == 0 ? 0 : 100 * side.Sum(x => hp[x.gpos]) / side.Sum(x => x.hp);
        Func<int, fr.fightFlipInfo> flip = time => new fr.fightFlipInfo { curTime = time };
        Action<fr.fightFlipInfo> close = f => { f.atkHPPercent = percent(a); f.defHPPercent = percent(d); report.flips.Add(f); };
        Func<fr.fightSoldierInfo, int, int> hurt = (x, share) => { int h = Math.Min(hp[x.gpos] - 1, x.hp * share / 100); hp[x.gpos] -= h; return h; };

        var go = flip(0);
        foreach (var x in a.Concat(d)) go.moveInfos.Add(new fr.fightMoveInfo { gpos = x.gpos, moveDir = x.gpos % 2 == 1 ? 1 : -1, speed = x.speed, curPosX = x.posX });
        close(go);

        var clash = flip(1500);
        foreach (var x in a.Concat(d)) clash.moveInfos.Add(new fr.fightMoveInfo { gpos = x.gpos, curPosX = x.posX + (x.gpos % 2 == 1 ? 1 : -1) * x.speed * 3 / 2 });
        for (int i = 0; i < a.Count && d.Count > 0; i++) clash.attackInfos.Add(Attack(a[i], d[i % d.Count], hurt(d[i % d.Count], 20)));
        for (int i = 0; i < d.Count && a.Count > 0; i++) clash.attackInfos.Add(Attack(d[i], a[i % a.Count], hurt(a[i % a.Count], 15)));
        close(clash);

        var cast = flip(2500);
        cast.atkHeroInfo = HeroAttack(atk, d, x => hurt(x, 25));
        cast.defHeroInfo = HeroAttack(def, a, x => hurt(x, 10));
        if (d.Count > 0) cast.buffInfos.Add(new fr.fightSoldierBuffInfo { gpos = d[0].gpos, stun = 1 });
        close(cast);

        var end = flip(3500);
        if (d.Count > 0) end.buffInfos.Add(new fr.fightSoldierBuffInfo { gpos = d[0].gpos, stun = 2 });
        var winners = win ? a : d;
        var losers = win ? d : a;
        for (int i = 0; i < winners.Count && i < losers.Count; i++)
        {
            var attack = new fr.fightSoldierAttackInfo { gpos = winners[i].gpos };
            for (int j = i; j < losers.Count; j += winners.Count)
            {
                attack.effectInfo.Add(new fr.fightAttackEffectInfo { gpos = losers[j].gpos, hurt = hp[losers[j].gpos], isDie = 1 });
                hp[losers[j].gpos] = 0;
            }
            end.attackInfos.Add(attack);
        }
        close(end);
        report.flipTime = end.curTime;

        int deaths = win ? 0 : a.Count;
        report.dungeonInduge = new fr.fightDungeonIndugeInfo
        {
            dieCount = Clamp(6 - deaths), soldierCount = Clamp(a.Count * 2), heroCount = Clamp(1 + atk.Lv / 5), skillCount = Clamp(atk.SkillIds.Count * 2 - 1)
        };
        report.reward = new fr.fightResultRewardInfo();
        return report;
    }

    static int Clamp(int count) { return Math.Max(1, Math.Min(6, count)); }

    static fr.fightSiteInfo Site(Side side, bool attacker)
    {
        var site = new fr.fightSiteInfo { cid = side.Cid, npcid = side.Npcid, name = side.Name, lv = side.Lv, str = side.Str, agi = side.Agi, sta = side.Sta, inte = side.Inte, classID = side.ClassID };
        site.skillIds.AddRange(side.SkillIds);
        for (int i = 0; i < side.Soldiers.Count; i++)
        {
            int[] soldier = side.Soldiers[i];
            Row row = Row("soldier", "Id", soldier[0]);
            Row pos = Row("battle_scene_pos", "pos", soldier[2]) ?? Row("battle_scene_pos", "pos", 1);
            site.soldiers.Add(new fr.fightSoldierInfo
            {
                sid = soldier[0], lv = soldier[1], pos = soldier[2], gpos = attacker ? 2 * i + 1 : 2 * i + 2, speed = 60,
                hp = row.I("HP") + (soldier[1] - 1) * 20, posX = (attacker ? pos.I("left_x") : pos.I("right_x")) * 3 / 4
            });
        }
        return site;
    }

    static fr.fightSoldierAttackInfo Attack(fr.fightSoldierInfo from, fr.fightSoldierInfo to, int hurt)
    {
        var attack = new fr.fightSoldierAttackInfo { gpos = from.gpos };
        attack.effectInfo.Add(new fr.fightAttackEffectInfo { gpos = to.gpos, hurt = hurt });
        return attack;
    }

    // the hero's first bar skill (not the talent) on up to three enemy soldiers
    static fr.fightHeroAttack HeroAttack(Side side, List<fr.fightSoldierInfo> targets, Func<fr.fightSoldierInfo, int> hurt)
    {
        int skill = side.SkillIds.FirstOrDefault(id => id / 1000 * 1000 != Role.Talent && Row("skill", "Id", id) != null);
        if (skill == 0 || targets.Count == 0) return null;
        var attack = new fr.fightHeroAttack { skillID = skill };
        foreach (var x in targets.Take(3)) attack.atkSoldierInfos.Add(new fr.fightHeroAttackSoldierInfo { gpos = x.gpos, hurt = hurt(x) });
        return attack;
    }

    public void SendFbInfo(Session s) { s.Send(2, 50, new s2c.p0232_fbInfo.data { mainId = s.Role.MainId, paragonId = s.Role.ParagonId }); }

    void RegisterFights()
    {
        OnGame(2, 49, (s, body) => SendFbInfo(s));
        OnGame(2, 53, (s, body) =>
        {
            var ask = Decode<c2s.p0235_askFbGrade.data>(body);
            int grade;
            s.Send(2, 54, new s2c.p0236_fbGrade.data { id = ask.id, grade = s.Role.Grades.TryGetValue(ask.id, out grade) ? grade : -1 });
        });
        OnGame(2, 1, (s, body) =>
        {
            var ask = Decode<c2s.p0201_fightFBNPC.data>(body);
            var role = s.Role;
            Row fb = Row("dungeon", "LevelID", ask.fbID);
            bool open = fb != null && role.Lv >= fb.I("UnlockLevel") && (fb.I("PriorLevelID") == 0 || fb.I("PriorLevelID") <= role.MainId);
            if (!open) { Notify(s, 703); return; }
            if (role.PowerPoint < fb.I("FoodNeeded")) { Notify(s, 250); return; }
            var report = BuildReport(1, RoleSide(role), NpcSide(fb.I("InitialEnemyInfoID")));
            role.LastFight = ask.fbID;
            role.DoubleTimes = 0;
            role.LastRewards.Clear();
            if (report.result.resultType == 0)
            {
                role.PowerPoint -= fb.I("FoodNeeded");
                SendPower(s);
                foreach (int id in fb.Ids("RewardID"))
                {
                    Row reward = Row("reward", "RewardID", id);
                    if (reward != null && Rand.Next(10000) < reward.I("Chance")) role.LastRewards.Add(id);
                }
                report.reward.rewardID.AddRange(role.LastRewards);
                int recruit = fb.I("RecruitSoldierID");
                if (recruit != 0 && !role.Soldiers.Any(x => x.initID == recruit))
                {
                    role.Soldiers.Add(new core.soldierInfo.data { sid = role.Soldiers.Max(x => x.sid) + 1, initID = recruit, curID = recruit, lv = 1 });
                    report.reward.soldierID.Add(recruit);
                }
            }
            s.Send(2, 17, new s2c.p0211_fightReportInfo.data { report = report });
            if (report.result.resultType != 0) return;

            var judge = Judge(report);
            role.LastJudge = judge;
            foreach (int id in role.LastRewards) GiveReward(s, id, judge);
            int score = report.dungeonInduge.dieCount + report.dungeonInduge.soldierCount + report.dungeonInduge.heroCount + report.dungeonInduge.skillCount;
            int best;
            role.Grades[ask.fbID] = role.Grades.TryGetValue(ask.fbID, out best) ? Math.Max(best, score) : score;
            if (fb.S("Type") == "Main" && ask.fbID > role.MainId) role.MainId = ask.fbID;
            else if (fb.S("Type") != "Main" && ask.fbID > role.ParagonId) role.ParagonId = ask.fbID;
            SendFbInfo(s);
            SoldierExp(s, 50);
            foreach (var x in report.def.soldiers) QuestEvent(s, "KillMob", x.sid, 1);
            QuestEvent(s, "LevelDefeat", ask.fbID, 1);
        });
        OnGame(2, 51, (s, body) =>
        {
            int[] cost = { 20, 50 };
            var role = s.Role;
            if (role.LastFight == 0 || role.LastRewards.Count == 0 || role.DoubleTimes >= cost.Length || !Pay(s, 0, cost[role.DoubleTimes])) { Deal(s, 2, 51, false); return; }
            role.DoubleTimes++;
            // the settlement shows the reward, bonus included, twice over per double bought: pay what that adds
            int times = 2 * role.DoubleTimes - Math.Max(1, 2 * role.DoubleTimes - 2);
            for (int i = 0; i < times; i++)
                foreach (int id in role.LastRewards) GiveReward(s, id, role.LastJudge);
            s.Send(2, 52, new s2c.p0234_buyRewardTimes.data { times = role.DoubleTimes });
        });
    }

    // the grade's reward bonus in percent, as the client's settlement counts it
    static int Judge(fr.data report)
    {
        var c = report.dungeonInduge;
        int total = c.dieCount + c.soldierCount + c.heroCount + c.skillCount;
        Row judge = Rows("dungeonjudgeadd").FirstOrDefault(r => r.I("Mark_Begin") <= total && total <= r.I("Mark_End"));
        return judge != null ? judge.I("RewardAdd") : 0;
    }
}
