// Part of the server stand-in: the role's skills and skill bar (5/x), and the technologies (17/x).
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public const int Talent = 11000;
    public readonly Dictionary<int, int> Skills = new Dictionary<int, int>();
    // bar positions 1..3: a skill type, 0 empty, -1 locked
    public readonly int[] Bar = { 0, -1, -1 };
    // key typeID: { lv, finish time of the running upgrade or 0 }
    public readonly SortedDictionary<int, long[]> Tech = new SortedDictionary<int, long[]>();

    public List<int> SkillIds()
    {
        var ids = new List<int> { Talent + Skills[Talent] };
        ids.AddRange(Bar.Where(t => t > 0 && Skills.ContainsKey(t)).Select(t => t + Skills[t]));
        return ids;
    }
}

public partial class Server
{
    void NewSkills(Role role)
    {
        role.Skills[Role.Talent] = 1;
        role.Skills[12000] = 1;
        role.Bar[0] = 12000;
        foreach (int type in Rows("technology").Select(r => r.I("TypeID")).Distinct()) role.Tech[type] = new long[2];
    }

    static void SendBar(Session s)
    {
        var reply = new s2c.p0506_skillEquip.data { fixTypeID = Role.Talent };
        reply.typeID.AddRange(s.Role.Bar);
        s.Send(5, 6, reply);
    }

    static core.technologyInfo.data TechInfo(int key, long[] tech)
    {
        return new core.technologyInfo.data { typeID = key, lv = (int)tech[0], updateTime = tech[1] > 0 ? (int)Math.Max(0, tech[1] - Now()) : 0 };
    }

    void RegisterSkills()
    {
        OnGame(5, 1, (s, body) =>
        {
            var reply = new s2c.p0502_skillList.data();
            foreach (var skill in s.Role.Skills) reply.skillList.Add(new core.skillInfo.data { typeID = skill.Key, lv = skill.Value });
            s.Send(5, 2, reply);
        });
        OnGame(5, 3, (s, body) => SendBar(s));
        OnGame(5, 4, (s, body) =>
        {
            var ask = Decode<c2s.p0504_skillEmPos.data>(body);
            int lv;
            if (ask.pos < 1 || ask.pos > 3 || s.Role.Bar[ask.pos - 1] < 0 || ask.skillTypeID == Role.Talent || !s.Role.Skills.TryGetValue(ask.skillTypeID, out lv) || lv <= 0) { Deal(s, 5, 4, false); return; }
            int old = Array.IndexOf(s.Role.Bar, ask.skillTypeID);
            if (old >= 0) s.Role.Bar[old] = s.Role.Bar[ask.pos - 1];
            s.Role.Bar[ask.pos - 1] = ask.skillTypeID;
            SendBar(s);
        });
        OnGame(5, 5, (s, body) =>
        {
            var ask = Decode<c2s.p0505_skillUnEmPos.data>(body);
            if (ask.pos >= 1 && ask.pos <= 3 && s.Role.Bar[ask.pos - 1] > 0) s.Role.Bar[ask.pos - 1] = 0;
            SendBar(s);
        });
        OnGame(5, 7, (s, body) =>
        {
            var ask = Decode<c2s.p0507_skillUpdate.data>(body);
            int lv;
            s.Role.Skills.TryGetValue(ask.skillTypeID, out lv);
            Row next = Row("skill", "Id", ask.skillTypeID + lv + 1);
            Row unlock = Rows("hero").FirstOrDefault(r => r.Ids("SkillID").Contains(ask.skillTypeID + 1));
            if (next != null && unlock != null && unlock.I("Level") > s.Role.Lv) { Notify(s, 700, unlock.I("Level")); Deal(s, 5, 7, false); return; }
            if (next != null && s.Role.SkillPoint < next.I("UpdateCost_sc")) { Notify(s, 306); Deal(s, 5, 7, false); return; }
            if (next == null || !Pay(s, next.I("UpdateCost"), 0)) { Deal(s, 5, 7, false); return; }
            s.Role.SkillPoint -= next.I("UpdateCost_sc");
            SendSkillPoint(s);
            s.Role.Skills[ask.skillTypeID] = lv + 1;
            var info = new core.skillInfo.data { typeID = ask.skillTypeID, lv = lv + 1 };
            if (lv == 0) s.Send(5, 9, new s2c.p0509_skillAdd.data { skillInfo = info });
            else s.Send(5, 8, new s2c.p0508_skillRefresh.data { skillInfo = info });
        });
        OnGame(5, 11, (s, body) =>
        {
            var ask = Decode<c2s.p050B_activePos.data>(body);
            Row pos = Row("skillpos", "Pos", ask.pos);
            if (pos == null || s.Role.Bar[ask.pos - 1] != -1 || s.Role.Lv < pos.I("NeedLevel") || !Pay(s, 0, pos.I("CostGem"))) { Deal(s, 5, 11, false); return; }
            s.Role.Bar[ask.pos - 1] = 0;
            SendBar(s);
        });

        OnGame(17, 1, (s, body) =>
        {
            var reply = new s2c.p1102_techInfo.data();
            foreach (var tech in s.Role.Tech) reply.techInfo.Add(TechInfo(tech.Key, tech.Value));
            s.Send(17, 2, reply);
        });
        OnGame(17, 3, (s, body) =>
        {
            var ask = Decode<c2s.p1103_startUpdate.data>(body);
            int key = ask.typeID < 100 ? ask.typeID * 100 : ask.typeID - ask.typeID % 100;
            long[] tech;
            bool known = s.Role.Tech.TryGetValue(key, out tech);
            if (!known) tech = new long[2];
            Row next = Row("technology", "ID", key + (int)tech[0] + 1);
            int pre = next != null ? next.I("PreTypeIDs") : 0;
            long[] preTech;
            bool preDone = pre == 0 || (s.Role.Tech.TryGetValue(pre - pre % 100, out preTech) && preTech[0] >= pre % 100);
            var m = s.Role.Materials;
            if (next == null || tech[1] != 0 || s.Role.Lv < next.I("RequiredLv") || !preDone) { Deal(s, 17, 3, false); return; }
            if (Enumerable.Range(0, 4).Any(i => m[i] < next.I("CostMetrial" + (i + 1)))) { Notify(s, 551); Deal(s, 17, 3, false); return; }
            if (!Pay(s, next.I("UpdateGold"), 0)) { Deal(s, 17, 3, false); return; }
            for (int i = 0; i < 4; i++) m[i] -= next.I("CostMetrial" + (i + 1));
            SendMaterials(s);
            tech[1] = Now() + next.I("UpdateTime");
            s.Role.Tech[key] = tech;
            if (known) s.Send(17, 5, new s2c.p1105_techRefresh.data { tech = TechInfo(key, tech) });
            else s.Send(17, 6, new s2c.p1106_techAdd.data { tech = TechInfo(key, tech) });
        });
        OnGame(17, 4, (s, body) =>
        {
            var ask = Decode<c2s.p1104_endUpdate.data>(body);
            int key = ask.typeID < 100 ? ask.typeID * 100 : ask.typeID - ask.typeID % 100;
            long[] tech;
            if (!s.Role.Tech.TryGetValue(key, out tech) || tech[1] == 0) { Deal(s, 17, 4, false); return; }
            long left = Math.Max(0, tech[1] - Now());
            if (left == 0 || (ask.isSpeedup != 0 && Pay(s, 0, (int)Math.Max(1, (left + 59) / 60))))
            {
                tech[0]++;
                tech[1] = 0;
            }
            s.Send(17, 5, new s2c.p1105_techRefresh.data { tech = TechInfo(key, tech) });
        });
    }
}
