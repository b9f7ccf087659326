// Stand-in server: accounts, roles and the login path (center 1/1, 1/3, 1/5; game 1/17, 1/19, 1/20).
using System;
using System.Collections.Generic;
using System.Linq;

public class Account
{
    public int Uid;
    public string User;
    public string Key;
    public readonly List<Role> Roles = new List<Role>();
}

public partial class Role
{
    public int Cid;
    public string Name;
    public int ClassID;
    public int Lv = 1;
    public int Exp;
    public int Gold = 10000;
    public int Gem = 100;
    public int PowerPoint = 100;
    public int SkillPoint = 5;
    public readonly int[] Materials = new int[5];
    public long CreateTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    public readonly Dictionary<int, string> AssistData = new Dictionary<int, string>();

    public core.roleShortInfo.data ShortInfo()
    {
        return new core.roleShortInfo.data { cid = Cid, cName = Name, classID = ClassID, lv = Lv, raceID = 1, characterCreateTime = CreateTime };
    }

    public core.roleBaseInfo.data BaseInfo()
    {
        return new core.roleBaseInfo.data
        {
            lv = Lv, exp = Exp, gem = Gem, gold = Gold, powerPoint = PowerPoint, skillPoint = SkillPoint,
            material_1 = Materials[0], material_2 = Materials[1], material_3 = Materials[2], material_4 = Materials[3], material_5 = Materials[4]
        };
    }
}

public partial class Server
{
    public const int ServerId = 1;
    readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
    int nextUid = 1000, nextCid = 5000;

    public Account AccountOf(string user)
    {
        Account account;
        if (!accounts.TryGetValue(user, out account))
        {
            account = new Account { Uid = ++nextUid, User = user };
            accounts[user] = account;
        }
        return account;
    }

    internal bool Login(Session session, string[] login)
    {
        lock (Lock)
        {
            if (!session.IsGame)
                session.Account = AccountOf(login[0]);
            else
            {
                session.Account = accounts.Values.FirstOrDefault(a => a.Uid.ToString() == login[0] && a.Key != null && a.Key == login[1]);
                if (session.Account == null) return false;
            }
        }
        // the first frame after the login frame tells the client it is logged in
        session.Send(1, 0, new client2center.s2c.p0100_dealResult.data());
        return true;
    }

    void RegisterLogin()
    {
        OnCenter(1, 1, (s, body) =>
        {
            var list = new client2center.s2c.p0102_serverList.data();
            list.servers.Add(new core.serverInfo.data { gid = ServerId, gName = "Server 1", gState = 1, gColor = "", gStatus = "" });
            s.Send(1, 2, list);
        });
        OnCenter(1, 3, (s, body) =>
        {
            var ask = Decode<client2center.c2s.p0103_askServerInfo.data>(body);
            var info = new client2center.s2c.p0104_serverInfo.data { serverId = ask.serverId, color = "", cfgStatus = "" };
            if (ask.serverId == ServerId)
            {
                info.ip = Ip;
                info.port = GamePort;
                info.state = 1;
            }
            else
            {
                info.ip = "";
                info.state = -1;
            }
            s.Send(1, 4, info);
        });
        OnCenter(1, 5, (s, body) =>
        {
            var ask = Decode<client2center.c2s.p0105_login.data>(body);
            s.Account.Key = Guid.NewGuid().ToString("N");
            s.Send(1, 6, new client2center.s2c.p0106_loginKey.data { uid = s.Account.Uid, key = s.Account.Key, serverId = ask.serverId });
        });
        OnCenter(1, 7, (s, body) => s.Send(1, 8, new client2center.s2c.p0108_bindUserRet.data { ret = -1 }));

        OnGame(1, 17, (s, body) => SendRoleList(s));
        OnGame(1, 19, (s, body) =>
        {
            var create = Decode<client2game.c2s.p0113_createRole.data>(body);
            bool taken = accounts.Values.Any(a => a.Roles.Any(r => r.Name == create.name));
            if (taken || string.IsNullOrEmpty(create.name))
            {
                s.Send(1, 22, new client2game.s2c.p0116_createRoleFail.data { reason = taken ? 1 : 2 });
                return;
            }
            var role = new Role { Cid = ++nextCid, Name = create.name, ClassID = create.classID };
            NewRole(role);
            s.Account.Roles.Add(role);
            SendRoleList(s);
        });
        OnGame(1, 20, (s, body) =>
        {
            var enter = Decode<client2game.c2s.p0114_enterGame.data>(body);
            s.Role = s.Account.Roles.FirstOrDefault(r => r.Cid == enter.cid);
            s.Send(1, 21, new client2game.s2c.p0115_enterGameRet.data { ret = s.Role != null ? 1 : 0 });
        });
        OnGame(1, 49, (s, body) => s.Send(1, 50, new client2game.s2c.p0132_playerBaseInfo.data { playerBaseInfo = s.Role.BaseInfo(), isFirst = s.Role.Exp == 0 && s.Role.Lv == 1 ? 1 : 0 }));
        OnGame(21, 1, (s, body) =>
        {
            var set = Decode<client2game.c2s.p1501_setAssistClientData.data>(body);
            s.Role.AssistData[set.assistType] = set.assistData;
        });
        OnGame(21, 2, (s, body) =>
        {
            var get = Decode<client2game.c2s.p1502_getAssistClientData.data>(body);
            string value;
            s.Role.AssistData.TryGetValue(get.assistType, out value);
            s.Send(21, 3, new client2game.s2c.p1503_notifyAssistClientData.data { assistType = get.assistType, assistData = value ?? "" });
        });
    }

    void SendRoleList(Session s)
    {
        var list = new client2game.s2c.p0112_roleList.data();
        foreach (var role in s.Account.Roles) list.roleList.Add(role.ShortInfo());
        s.Send(1, 18, list);
    }

    // the starting soldiers, items and skills of a new role come from the tables (feature parts)
    partial void NewRole(Role role);
}
