// Part of the server stand-in: mining (19/x): three layers of cells, a reward per dug cell, a door to the next layer.
using System;
using System.Linq;
using c2s = client2game.c2s;
using s2c = client2game.s2c;

public partial class Role
{
    public readonly System.Collections.Generic.List<core.dimingInfo.data> Mining = new System.Collections.Generic.List<core.dimingInfo.data>();
}

public partial class Server
{
    const int MiningCells = 36, Rock = 7, DoorAfter = 3;

    void NewMining(Role role)
    {
        foreach (Row row in Rows("mining"))
        {
            var layer = new core.dimingInfo.data { layer = row.I("Layer"), layerID = row.I("ID") };
            int count = Math.Max(1, row.I("pos"));
            layer.pos.AddRange(new int[count]);
            var cells = Enumerable.Repeat(Rock, MiningCells).ToArray();
            var spots = Enumerable.Range(0, MiningCells).OrderBy(x => Rand.Next()).Take(count).OrderBy(x => x).ToArray();
            for (int i = 0; i < count; i++) cells[spots[i]] = i % 6 + 1;
            layer.randPos.AddRange(cells);
            role.Mining.Add(layer);
        }
    }

    void RegisterMining()
    {
        OnGame(19, 1, (s, body) =>
        {
            var reply = new s2c.p1302_dimingInfo.data();
            reply.dimingInfo.AddRange(s.Role.Mining);
            s.Send(19, 2, reply);
        });
        OnGame(19, 4, (s, body) =>
        {
            var ask = Decode<c2s.p1304_diming.data>(body);
            var layer = s.Role.Mining.FirstOrDefault(l => l.layer == ask.layer);
            Row row = layer != null ? Row("mining", "ID", layer.layerID) : null;
            if (row == null || ask.pos < 1 || ask.pos > layer.pos.Count || layer.pos[ask.pos - 1] != 0) { Deal(s, 19, 4, false); return; }
            // shovel 2 costs gold, 1000 + 20 * digs^2 in hundreds; shovel 1 costs 10 gems a layer, as the Mining window shows
            int digs = s.Role.Mining.Sum(l => l.pos.Count(p => p != 0));
            if (!Pay(s, ask.costType == 2 ? (1000 + 20 * digs * digs) / 100 * 100 : 0, ask.costType == 1 ? 10 * layer.layer : 0)) { Deal(s, 19, 4, false); return; }
            int[] rewards = row.Ids("RewardIDs"), chances = row.Ids("Chances");
            int roll = Rand.Next(Math.Max(1, chances.Sum())), pick = 0;
            while (pick < rewards.Length - 1 && pick < chances.Length && (roll -= chances[pick]) >= 0) pick++;
            layer.pos[ask.pos - 1] = rewards[pick];
            s.Send(19, 5, new s2c.p1305_rewardPos.data { layer = layer.layer, pos = ask.pos, rewardID = rewards[pick] });
            GiveReward(s, rewards[pick]);
            bool last = !s.Role.Mining.Any(l => l.layer > layer.layer);
            if (!last && layer.activePos == 0 && layer.pos.Count(p => p != 0) >= Math.Min(DoorAfter, layer.pos.Count))
            {
                layer.activePos = ask.pos;
                s.Send(19, 6, new s2c.p1306_layerActivePos.data { layer = layer.layer, activePos = layer.activePos });
            }
        });
    }
}
