// Part of the server stand-in: main and daily quests (7/x), begun from the quest table.
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public readonly List<core.questInfo.data> Quests = new List<core.questInfo.data>();
    public readonly List<int> DoneQuests = new List<int>();
    public readonly List<int> DailyQuests = new List<int>();
    public int NextQuest;
}

public partial class Server
{
    const int DailyMax = 5;
    static readonly string[] questTargets = { "None", "Collect", "Dialog", "KillMob", "LevelDefeat", "ReachLv", "Special" };

    void NewQuests(Role role)
    {
        role.DailyQuests.AddRange(Rows("quest").Where(r => r.S("QuestType") == "Daily").Select(r => r.I("QuestID")));
    }

    // the progress that the role's state shows by itself
    static int Target(Role role, Row quest, int value)
    {
        switch (quest.S("TargetTypeEnum"))
        {
            case "Collect": value = role.ItemCount(quest.I("TartgetID")); break;
            case "ReachLv": value = role.Lv; break;
            case "LevelDefeat": if (quest.S("QuestType") == "Main" && role.MainId >= quest.I("TartgetID")) value = 1; break;
        }
        return Math.Min(value, quest.I("TartgetNum"));
    }

    core.questInfo.data AddQuest(Session s, Row quest)
    {
        var info = new core.questInfo.data { sid = ++s.Role.NextQuest, questID = quest.I("QuestID"), targetValue = Target(s.Role, quest, 0) };
        s.Role.Quests.Add(info);
        s.Send(7, 5, new s2c.p0705_questAdd.data { info = info });
        return info;
    }

    void SendQuestChanges(Session s, Func<core.questInfo.data, Row, int> next)
    {
        var reply = new s2c.p0708_questRefresh.data();
        foreach (var info in s.Role.Quests)
        {
            Row quest = Row("quest", "QuestID", info.questID);
            int value = next(info, quest);
            if (value == info.targetValue) continue;
            info.targetValue = value;
            reply.questInfo.Add(info);
        }
        if (reply.questInfo.Count > 0) s.Send(7, 8, reply);
    }

    public void QuestProgress(Session s) { SendQuestChanges(s, (info, quest) => Target(s.Role, quest, info.targetValue)); }

    public void QuestEvent(Session s, string type, int id, int value)
    {
        SendQuestChanges(s, (info, quest) => quest.S("TargetTypeEnum") == type && (quest.I("TartgetID") == id || quest.I("TartgetID") == 0)
            ? Math.Min(quest.I("TartgetNum"), info.targetValue + value) : info.targetValue);
    }

    static void SendDailyList(Session s)
    {
        var reply = new s2c.p0712_dayAcceptQuest.data();
        reply.accQuestIDs.AddRange(s.Role.DailyQuests);
        s.Send(7, 18, reply);
    }

    void RegisterQuests()
    {
        OnGame(7, 1, (s, body) =>
        {
            var reply = new s2c.p0702_allQuest.data();
            reply.questInfo.AddRange(s.Role.Quests);
            reply.doneSubQuests.AddRange(s.Role.DoneQuests);
            s.Send(7, 2, reply);
        });
        OnGame(7, 17, (s, body) => SendDailyList(s));
        OnGame(7, 3, (s, body) =>
        {
            var ask = Decode<c2s.p0703_acceptQuest.data>(body);
            var role = s.Role;
            Row quest = Row("quest", "QuestID", ask.id);
            bool daily = quest != null && quest.S("QuestType") == "Daily";
            if (quest == null || role.Quests.Any(q => q.questID == ask.id) || (!daily && role.DoneQuests.Contains(ask.id))
                || (daily && !role.DailyQuests.Contains(ask.id))) { Deal(s, 7, 3, false); return; }
            if (daily && role.Daily[3] >= DailyMax) { Notify(s, 701, DailyMax); Deal(s, 7, 3, false); return; }
            AddQuest(s, quest);
            if (!daily) return;
            role.Daily[3]++;
            Deal(s, 7, 3, true);
        });
        OnGame(7, 4, (s, body) =>
        {
            var ask = Decode<c2s.p0704_giveupQuest.data>(body);
            var info = s.Role.Quests.FirstOrDefault(q => q.sid == ask.id);
            if (info == null) { Deal(s, 7, 4, false); return; }
            s.Role.Quests.Remove(info);
            s.Send(7, 6, new s2c.p0706_questDel.data { id = info.sid });
        });
        OnGame(7, 9, (s, body) =>
        {
            var ask = Decode<c2s.p0709_questEvent.data>(body);
            if (ask.eventType > 0 && ask.eventType < questTargets.Length) QuestEvent(s, questTargets[ask.eventType], ask.id, ask.value);
        });
        OnGame(7, 10, (s, body) =>
        {
            var ask = Decode<c2s.p070A_doneQuest.data>(body);
            var info = s.Role.Quests.FirstOrDefault(q => q.sid == ask.id);
            Row quest = info != null ? Row("quest", "QuestID", info.questID) : null;
            if (quest == null || info.targetValue < quest.I("TartgetNum")) { Deal(s, 7, 10, false); return; }
            s.Role.Quests.Remove(info);
            s.Role.DoneQuests.Add(info.questID);
            s.Send(7, 7, new s2c.p0707_questDone.data { id = info.questID });
            s.Send(7, 6, new s2c.p0706_questDel.data { id = info.sid });
            foreach (int id in quest.Ids("RewardIDs")) GiveReward(s, id);
            Row next = Row("quest", "QuestID", quest.I("NextQuestID"));
            if (next != null && quest.S("QuestType") == "Main" && !s.Role.DoneQuests.Contains(next.I("QuestID"))) AddQuest(s, next);
        });
        OnGame(7, 19, (s, body) =>
        {
            var role = s.Role;
            Row refresh = Row("dailyquestrefresh", "Time", role.Daily[0] + 1);
            if (refresh == null || !Pay(s, 0, refresh.I("Cost"))) { Deal(s, 7, 19, false); return; }
            role.Daily[0]++;
            SendDaily(s, 1);
            var all = Rows("quest").Where(r => r.S("QuestType") == "Daily").Select(r => r.I("QuestID")).OrderBy(x => Rand.Next()).ToList();
            role.DailyQuests.Clear();
            role.DailyQuests.AddRange(all.Take(Math.Max(1, all.Count - 1)));
            SendDailyList(s);
        });
    }
}
