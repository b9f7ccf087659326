// Part of the server stand-in: the role's items and equipment (4/x), begun from the item table, and alchemy (9/x).
using System;
using System.Collections.Generic;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public readonly List<core.itemInfo.data> Items = new List<core.itemInfo.data>();
    public readonly List<int> Equipped = new List<int>();
    public int NextItem;
    public readonly int[] Alchemy = new int[4];
    public int[] AlchemyFix;

    public core.itemInfo.data Item(int sid) { return Items.FirstOrDefault(x => x.sid == sid); }
    public int ItemCount(int typeID) { return Items.Where(x => x.typeID == typeID).Sum(x => x.count); }
}

public partial class Server
{
    void NewItems(Role role)
    {
        foreach (var start in new[] { new[] { 20001, 1 }, new[] { 30001, 2 }, new[] { 40001, 3 } })
            if (Row("item", "ID", start[0]) != null) role.Items.Add(new core.itemInfo.data { sid = ++role.NextItem, typeID = start[0], count = start[1] });
    }

    public void AddItem(Session s, int typeID, int num)
    {
        Row row = Row("item", "ID", typeID);
        if (row == null || num <= 0) return;
        var role = s.Role;
        var stack = row.I("StackNum") > 1 ? role.Items.FirstOrDefault(x => x.typeID == typeID) : null;
        if (stack != null)
        {
            stack.count += num;
            var refresh = new s2c.p0405_itemRefresh.data();
            refresh.itemList.Add(stack);
            s.Send(4, 5, refresh);
        }
        else
        {
            var add = new s2c.p0406_addItem.data();
            int each = row.I("StackNum") > 1 ? num : 1;
            for (int n = 0; n < num; n += each)
            {
                var item = new core.itemInfo.data { sid = ++role.NextItem, typeID = typeID, count = each };
                role.Items.Add(item);
                add.itemList.Add(item);
            }
            s.Send(4, 6, add);
        }
        QuestProgress(s);
    }

    // takes num from one stack: 4/5 when some is left, 4/7 when it is gone
    static void TakeItem(Session s, core.itemInfo.data item, int num)
    {
        item.count -= num;
        if (item.count > 0)
        {
            var refresh = new s2c.p0405_itemRefresh.data();
            refresh.itemList.Add(item);
            s.Send(4, 5, refresh);
            return;
        }
        s.Role.Items.Remove(item);
        s.Role.Equipped.Remove(item.sid);
        var del = new s2c.p0407_delItemList.data();
        del.itemIdList.Add(item.sid);
        s.Send(4, 7, del);
    }

    static void SendEquipped(Session s)
    {
        var reply = new s2c.p0404_equipItemList.data();
        reply.equipItemIDList.AddRange(s.Role.Equipped);
        s.Send(4, 4, reply);
    }

    void RegisterItems()
    {
        OnGame(4, 1, (s, body) =>
        {
            var reply = new s2c.p0402_ItemsList.data();
            reply.itemlist.AddRange(s.Role.Items);
            s.Send(4, 2, reply);
        });
        OnGame(4, 3, (s, body) => SendEquipped(s));
        OnGame(4, 10, (s, body) =>
        {
            var ask = Decode<c2s.p040A_askEquipItem.data>(body);
            var item = s.Role.Item(ask.sid);
            Row row = item != null ? Row("item", "ID", item.typeID) : null;
            if (row == null || row.I("Item_type") != 0) { Notify(s, 403); Deal(s, 4, 10, false); return; }
            if (s.Role.Lv < row.I("Required_level")) { Notify(s, 400); Deal(s, 4, 10, false); return; }
            s.Role.Equipped.RemoveAll(sid => s.Role.Item(sid) != null && Row("item", "ID", s.Role.Item(sid).typeID).I("Body_type") == row.I("Body_type"));
            s.Role.Equipped.Add(item.sid);
            SendEquipped(s);
        });
        OnGame(4, 8, (s, body) =>
        {
            var ask = Decode<c2s.p0408_askUnEquipItem.data>(body);
            s.Role.Equipped.Remove(ask.sid);
            SendEquipped(s);
        });
        OnGame(4, 9, (s, body) =>
        {
            var ask = Decode<c2s.p0409_askUseItem.data>(body);
            var item = s.Role.Item(ask.sid);
            Row row = item != null ? Row("item", "ID", item.typeID) : null;
            if (row == null || row.I("Item_type") != 2) { Deal(s, 4, 9, false); return; }
            s.Role.PowerPoint += row.I("Effect");
            SendPower(s);
            TakeItem(s, item, 1);
            Deal(s, 4, 9, true);
        });
        OnGame(4, 11, (s, body) =>
        {
            var ask = Decode<c2s.p040B_askMergeItem.data>(body);
            var item = s.Role.Item(ask.sid);
            Row row = item != null ? Row("item", "ID", item.typeID) : null;
            int times = Math.Max(1, ask.desNum);
            int need = row != null ? row.I("Fragment_number") * times : 0;
            if (row != null && item.count < need) Notify(s, 401);
            if (row == null || row.I("Item_type") != 1 || need <= 0 || item.count < need || !Pay(s, row.I("Output_gold") * times, row.I("Output_gems") * times)) { Deal(s, 4, 11, false); return; }
            TakeItem(s, item, need);
            AddItem(s, row.I("Output1"), times);
            Deal(s, 4, 11, true);
        });
        OnGame(4, 12, (s, body) =>
        {
            var ask = Decode<c2s.p040C_askSellItem.data>(body);
            var item = s.Role.Item(ask.sid);
            int num = Math.Max(1, ask.num);
            if (item == null || item.count < num) { Deal(s, 4, 12, false); return; }
            s.Role.Gold += Row("item", "ID", item.typeID).I("Sell_price") * num;
            TakeItem(s, item, num);
            SendMoney(s);
        });

        OnGame(9, 1, (s, body) =>
        {
            var a = s.Role.Alchemy;
            var f = s.Role.AlchemyFix ?? new int[4];
            s.Send(9, 2, new s2c.p0902_alchemyInfo.data { str = a[0], agi = a[1], sta = a[2], inte = a[3], strFix = f[0], agiFix = f[1], staFix = f[2], inteFix = f[3] });
        });
        OnGame(9, 3, (s, body) =>
        {
            var ask = Decode<c2s.p0903_refreshAlchemy.data>(body);
            // reagents 10001..10004 cost as the Alchemy window shows them
            int lv = s.Role.Lv;
            if (!Pay(s, ask.type == 10001 ? lv * lv * 5 + 500 : 0, ask.type == 10002 ? 5 : ask.type == 10003 ? 20 : ask.type == 10004 ? 90 : 0)) { Deal(s, 9, 3, false); return; }
            int strength = Math.Max(1, Math.Min(4, ask.type - 10000)), max = s.Role.Lv * 4;
            var f = new int[4];
            for (int i = 0; i < 4; i++)
                f[i] = Math.Max(-s.Role.Alchemy[i], Math.Min(max - s.Role.Alchemy[i], Rand.Next(-strength, 2 * strength + 1)));
            s.Role.AlchemyFix = f;
            s.Send(9, 4, new s2c.p0904_refreshChange.data { strFix = f[0], agiFix = f[1], staFix = f[2], inteFix = f[3] });
        });
        OnGame(9, 5, (s, body) =>
        {
            var a = s.Role.Alchemy;
            if (s.Role.AlchemyFix != null)
                for (int i = 0; i < 4; i++) a[i] += s.Role.AlchemyFix[i];
            s.Role.AlchemyFix = null;
            s.Send(9, 7, new s2c.p0907_newAlchemy.data { str = a[0], agi = a[1], sta = a[2], inte = a[3] });
        });
        OnGame(9, 6, (s, body) => s.Role.AlchemyFix = null);
    }
}
