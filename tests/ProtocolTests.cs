/*
 * Checks the protobuf serializer on every message type it has registered. Reflection reads its
 * private knownTypes table, and Fill puts a distinct value in each field. Each message must decode
 * to equal values and encode again to the same bytes. The types are grouped into families, one
 * theory case each, and two byte-exact cases pin the encoding of one field and the keeping of
 * fields a message does not declare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class ProtocolTests
{
    static readonly ProtobufSerializer serializer = new ProtobufSerializer();

    static Dictionary<Type, int> KnownTypes()
    {
        // Reads the private static field by name, so renaming it in the serializer breaks every
        // test here.
        return (Dictionary<Type, int>)typeof(ProtobufSerializer)
            .GetField("knownTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    // A message family is the namespace before the message: client2center, client2game main id, core.
    static string Family(Type t)
    {
        string[] parts = t.FullName.Split('.');
        // For client2game, the family is the first three characters of the third name part:
        // client2game.s2c.p1706_guildCreateResult.data gives client2game.p17.
        if (parts[0] == "client2game") return parts[0] + "." + parts[2].Substring(0, 3);
        return parts[0] == "core" && t.Namespace == "core.fightReport" ? "core.fightReport" : parts[0];
    }

    public static IEnumerable<object[]> Families()
    {
        return KnownTypes().Keys.Select(Family).Distinct().OrderBy(f => f).Select(f => new object[] { f });
    }

    static byte[] Encode(object obj)
    {
        var stream = new MemoryStream();
        serializer.Serialize(stream, obj);
        return stream.ToArray();
    }

    static object Decode(byte[] bytes, Type type)
    {
        return serializer.Deserialize(new MemoryStream(bytes), null, type);
    }

    /// <summary>
    /// Shared by all Fill calls and never reset, so values differ between fields and across cases.
    /// </summary>
    static int next = 1;

    static object Fill(Type type, int depth)
    {
        if (type == typeof(int)) return next++ * 37;
        // Every product is at least 4000000000, past the int range, so longs are never tested with
        // small values.
        if (type == typeof(long)) return (long)next++ * 4000000000L;
        if (type == typeof(string)) return "v" + next++;
        object obj = Activator.CreateInstance(type);
        // Past depth 4, nested objects keep their defaults, which ends the recursion. Lists are
        // filled through their getter with two items each, so they must already exist after
        // construction.
        if (depth > 4) return obj;
        foreach (PropertyInfo p in type.GetProperties())
        {
            if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)p.GetValue(obj);
                for (int i = 0; i < 2; i++) list.Add(Fill(p.PropertyType.GetGenericArguments()[0], depth + 1));
            }
            else if (p.CanWrite)
            {
                p.SetValue(obj, Fill(p.PropertyType, depth + 1));
            }
        }
        return obj;
    }

    static void AssertSame(object expected, object actual, string path)
    {
        Assert.NotNull(actual);
        Type type = expected.GetType();
        if (type.IsPrimitive || type == typeof(string))
        {
            Assert.True(expected.Equals(actual), path + ": " + expected + " != " + actual);
            return;
        }
        foreach (PropertyInfo p in type.GetProperties())
        {
            object e = p.GetValue(expected), a = p.GetValue(actual);
            if (e is IList le)
            {
                var la = (IList)a;
                Assert.True(le.Count == la.Count, path + "." + p.Name + " count");
                for (int i = 0; i < le.Count; i++) AssertSame(le[i], la[i], path + "." + p.Name + "[" + i + "]");
            }
            else AssertSame(e, a, path + "." + p.Name);
        }
    }

    [Theory]
    [MemberData(nameof(Families))]
    public void EveryMessageOfTheFamilyRoundTripsWithAllFields(string family)
    {
        foreach (Type type in KnownTypes().Keys.Where(t => Family(t) == family))
        {
            object message = Fill(type, 0);
            byte[] bytes = Encode(message);
            object back = Decode(bytes, type);
            AssertSame(message, back, type.FullName);
            // Re-encoding the decoded copy must give the same bytes, so field order and values
            // survive a full cycle.
            Assert.Equal(bytes, Encode(back));
        }
    }

    [Fact]
    public void AskServerInfoHasItsKnownBytes()
    {
        var ask = new client2center.c2s.p0103_askServerInfo.data { serverId = 300 };
        // Tag 0x08 is field 1 as a varint. 300 is 0b1_0010_1100, written as its low seven bits
        // 0x2C with the continuation bit set (0xAC), then 0x02.
        Assert.Equal(new byte[] { 0x08, 0xAC, 0x02 }, Encode(ask));
    }

    [Fact]
    public void UnknownFieldIsKeptAndWrittenBack()
    {
        // field 9 (varint 7) and field 10 (string "ab") are not part of the message
        byte[] bytes = { 0x08, 0xAC, 0x02, 0x48, 0x07, 0x52, 0x02, 0x61, 0x62 };
        var ask = (client2center.c2s.p0103_askServerInfo.data)Decode(bytes, typeof(client2center.c2s.p0103_askServerInfo.data));
        Assert.Equal(300, ask.serverId);
        // The tags are 0x48 = 9<<3|0 and 0x52 = 10<<3|2. The unknown bytes must come back after
        // serverId in their original order.
        Assert.Equal(bytes, Encode(ask));
    }
}
