// Part of the server stand-in: guilds (23/x): each request that the guild wrappers send gets its reply.
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public int GuildId, GuildDonate;
}

public class Guild
{
    public core.guildInfo.data Info;
    public readonly List<int> Members = new List<int>();
    public readonly List<core.guildJoinRequest.data> Requests = new List<core.guildJoinRequest.data>();
    public readonly List<core.guildBoardInfo.data> Board = new List<core.guildBoardInfo.data>();
}

public partial class Server
{
    const int GuildPage = 10;
    readonly List<Guild> guilds = new List<Guild>();
    int nextGuild = 1, nextBoard;

    Guild GuildOf(Role role) { return guilds.FirstOrDefault(g => g.Info.guildID == role.GuildId); }

    void ToMembers(Guild guild, int main, int sub, object message)
    {
        foreach (var other in GameSessions().Where(o => guild.Members.Contains(o.Role.Cid))) other.Send(main, sub, message);
    }

    void SendGuild(Session s)
    {
        var guild = GuildOf(s.Role);
        if (guild != null) guild.Info.memberCount = guild.Members.Count;
        s.Send(23, 2, new s2c.p1702_guildInfo.data { guildID = s.Role.GuildId, donate = s.Role.GuildDonate, guildInfo = guild != null ? guild.Info : null });
    }

    void JoinGuild(Guild guild, Role role)
    {
        guild.Members.Add(role.Cid);
        role.GuildId = guild.Info.guildID;
        role.GuildDonate = 0;
        guild.Info.memberCount = guild.Members.Count;
        foreach (var other in GameSessions().Where(o => o.Role == role)) SendGuild(other);
    }

    void LeaveGuild(Guild guild, Role role)
    {
        ToMembers(guild, 23, 18, new s2c.p1712_guildExitResult.data { cid = role.Cid });
        guild.Members.Remove(role.Cid);
        role.GuildId = 0;
        guild.Info.memberCount = guild.Members.Count;
        if (guild.Members.Count == 0) { guilds.Remove(guild); return; }
        if (guild.Info.masterID != role.Cid) return;
        Role master = RoleOf(guild.Members[0]);
        guild.Info.masterID = master.Cid;
        guild.Info.masterName = master.Name;
        ToMembers(guild, 23, 19, new s2c.p1713_guildNewMaster.data { cid = master.Cid, name = master.Name });
    }

    void SendGuildList(Session s, int start, IEnumerable<Guild> list)
    {
        var reply = new s2c.p1722_searchGuildResult.data { startIndex = start };
        foreach (var guild in list.Skip(start).Take(GuildPage))
        {
            guild.Info.joinState = guild.Requests.Any(r => r.cid == s.Role.Cid) ? 1 : 0;
            reply.guildInfo.Add(guild.Info);
        }
        s.Send(23, 34, reply);
    }

    void RegisterGuild()
    {
        OnGame(23, 1, (s, body) => SendGuild(s));
        OnGame(23, 5, (s, body) =>
        {
            var ask = Decode<c2s.p1705_guildCreate.data>(body);
            bool ok = s.Role.GuildId == 0 && !string.IsNullOrEmpty(ask.name) && !guilds.Any(g => g.Info.guildName == ask.name);
            s.Send(23, 6, new s2c.p1706_guildCreateResult.data { result = ok ? 1 : 0 });
            if (!ok) return;
            var guild = new Guild
            {
                Info = new core.guildInfo.data
                {
                    guildID = nextGuild++, guildName = ask.name, description = ask.description ?? "", joinType = ask.joinType, joinLv = ask.joinLv,
                    masterID = s.Role.Cid, masterName = s.Role.Name, lv = 1
                }
            };
            guilds.Add(guild);
            JoinGuild(guild, s.Role);
        });
        OnGame(23, 7, (s, body) =>
        {
            var ask = Decode<c2s.p1707_guildEdit.data>(body);
            var guild = GuildOf(s.Role);
            if (guild == null || guild.Info.masterID != s.Role.Cid) { Deal(s, 23, 7, false); return; }
            guild.Info.joinType = ask.joinType;
            guild.Info.joinLv = ask.joinLv;
            ToMembers(guild, 23, 3, new s2c.p1703_guildInfoBroadcastChg.data { guildID = guild.Info.guildID, joinType = ask.joinType, joinLv = ask.joinLv });
        });
        OnGame(23, 8, (s, body) =>
        {
            var ask = Decode<c2s.p1708_guildDonate.data>(body);
            var guild = GuildOf(s.Role);
            if (guild == null || ask.value <= 0 || !Pay(s, ask.value, 0)) { Deal(s, 23, 8, false); return; }
            guild.Info.donate += ask.value;
            guild.Info.lv = 1 + guild.Info.donate / 10000;
            s.Role.GuildDonate += ask.value;
            ToMembers(guild, 23, 9, new s2c.p1709_guildDonateResult.data { lv = guild.Info.lv, guildDonate = guild.Info.donate, cid = s.Role.Cid, personDonate = s.Role.GuildDonate });
        });
        OnGame(23, 16, (s, body) =>
        {
            var ask = Decode<c2s.p1710_guildEditDescription.data>(body);
            var guild = GuildOf(s.Role);
            if (guild == null || guild.Info.masterID != s.Role.Cid) { Deal(s, 23, 16, false); return; }
            guild.Info.description = ask.description ?? "";
            ToMembers(guild, 23, 4, new s2c.p1704_guildInfoBroadcastChgDes.data { guildID = guild.Info.guildID, description = guild.Info.description });
        });
        OnGame(23, 17, (s, body) =>
        {
            var guild = GuildOf(s.Role);
            if (guild == null) { Deal(s, 23, 17, false); return; }
            LeaveGuild(guild, s.Role);
        });
        OnGame(23, 20, (s, body) =>
        {
            var ask = Decode<c2s.p1714_requestJoinGuild.data>(body);
            var guild = guilds.FirstOrDefault(g => g.Info.guildID == ask.guildID);
            if (guild == null || s.Role.GuildId != 0 || s.Role.Lv < guild.Info.joinLv) { Deal(s, 23, 20, false); return; }
            if (guild.Info.joinType == 0) JoinGuild(guild, s.Role);
            else if (!guild.Requests.Any(r => r.cid == s.Role.Cid))
            {
                var request = new core.guildJoinRequest.data { cid = s.Role.Cid, lv = s.Role.Lv, name = s.Role.Name, time = (int)Now() };
                guild.Requests.Add(request);
                var master = GameSessions().FirstOrDefault(o => o.Role.Cid == guild.Info.masterID);
                if (master != null) master.Send(23, 26, new s2c.p171A_addJoinRequest.data { info = request });
            }
            s.Send(23, 23, new s2c.p1717_requestJoinGuildResult.data { guildID = guild.Info.guildID, joinType = guild.Info.joinType, joinLv = guild.Info.joinLv, numberCnt = guild.Members.Count });
        });
        OnGame(23, 21, (s, body) =>
        {
            var ask = Decode<c2s.p1715_acceptJoinGuild.data>(body);
            var guild = GuildOf(s.Role);
            var request = guild != null && guild.Info.masterID == s.Role.Cid ? guild.Requests.FirstOrDefault(r => r.cid == ask.cid) : null;
            Role joiner = request != null ? RoleOf(ask.cid) : null;
            bool accepted = joiner != null && ask.isAccept != 0 && joiner.GuildId == 0;
            if (request != null)
            {
                guild.Requests.Remove(request);
                s.Send(23, 27, new s2c.p171B_delJoinRequest.data { cid = ask.cid });
            }
            if (accepted) JoinGuild(guild, joiner);
            s.Send(23, 22, new s2c.p1716_acceptJoinResult.data { cid = ask.cid, result = accepted ? 1 : 0 });
        });
        OnGame(23, 24, (s, body) =>
        {
            var guild = GuildOf(s.Role);
            var reply = new s2c.p1719_joinRequest.data();
            if (guild != null) reply.infos.AddRange(guild.Requests);
            s.Send(23, 25, reply);
        });
        OnGame(23, 32, (s, body) =>
        {
            var ask = Decode<c2s.p1720_searchGuildBySort.data>(body);
            SendGuildList(s, Math.Max(0, ask.startIndex), guilds.OrderByDescending(g => g.Info.lv).ThenByDescending(g => g.Info.donate));
        });
        OnGame(23, 33, (s, body) =>
        {
            var ask = Decode<c2s.p1721_searchGuild.data>(body);
            SendGuildList(s, 0, guilds.Where(g => g.Info.guildName.Contains(ask.guildName ?? "")));
        });
        OnGame(23, 35, (s, body) =>
        {
            var ask = Decode<c2s.p1723_sendGuildBoard.data>(body);
            var guild = GuildOf(s.Role);
            var reply = new s2c.p1725_guildBoardInfos.data();
            if (guild != null && !string.IsNullOrEmpty(ask.content))
                guild.Board.Add(new core.guildBoardInfo.data { msgID = ++nextBoard, time = (int)Now(), name = s.Role.Name, content = ask.content });
            if (guild != null) reply.infos.AddRange(guild.Board.Where(b => b.msgID > ask.curMsgID));
            s.Send(23, 37, reply);
        });
        OnGame(23, 38, (s, body) =>
        {
            var ask = Decode<c2s.p1726_dismissMember.data>(body);
            var guild = GuildOf(s.Role);
            Role member = RoleOf(ask.cid);
            if (guild == null || guild.Info.masterID != s.Role.Cid || member == null || member == s.Role || !guild.Members.Contains(ask.cid)) { Deal(s, 23, 38, false); return; }
            LeaveGuild(guild, member);
        });
        OnGame(23, 49, (s, body) =>
        {
            var ask = Decode<c2s.p1731_askGuildMember.data>(body);
            var guild = guilds.FirstOrDefault(g => g.Info.guildID == ask.guildID) ?? GuildOf(s.Role);
            var reply = new s2c.p1732_guildMemberInfo.data { guildID = guild != null ? guild.Info.guildID : ask.guildID };
            if (guild != null)
                foreach (var member in guild.Members.Select(RoleOf).Where(r => r != null))
                    reply.members.Add(new core.guildMember.data { cid = member.Cid, name = member.Name, lv = member.Lv, donate = member.GuildDonate });
            s.Send(23, 50, reply);
        });
    }
}
