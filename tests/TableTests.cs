/*
 * Checks the table layer in three ways: TableManager getters read against the shipped data files,
 * a missing id answering null with a message on standard error, and TableUtil.load parsing a
 * hand-written file into item_parsecheck rows. xUnit builds a new TableTests for every test, so
 * the constructor loads all tables behind a static flag and the work is done once. The
 * begin-config tables come from EngineFixture, which the Engine collection shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// a row class of the test's own table (TableUtil reads RefData/<name after "item_">.txt)
public class item_parsecheck
{
    /// <summary>
    /// The field names and their order follow the header row that
    /// LoadParsesIntFloatStringAndEmptyCells writes.
    /// </summary>
    public int id;
    public float rate;
    public string name;
    public int count;
    public float scale;
}

[Collection("Engine")]
public class TableTests
{
    /// <summary>
    /// Static, so the flag outlives each per-test instance of the class.
    /// </summary>
    static bool loaded;

    // LoadBeginConfig runs in the collection's fixture, where the program's start runs it
    public TableTests()
    {
        if (!loaded)
        {
            TableManager.LoadAll();
            loaded = true;
        }
    }

    /// <summary>
    /// Swaps Console.Error for a StringWriter while the action runs and returns what it wrote;
    /// finally puts the old writer back even if the action throws, so later tests log to the real
    /// stream.
    /// </summary>
    static string LoggedErrors(Action action)
    {
        TextWriter saved = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(saved);
        }
        return log.ToString();
    }

    [Fact]
    public void BeginConfigTablesAnswerFromTheShippedFiles()
    {
        Assert.Equal("金币不足", TableManager.GetSystemMsgContent(4));
        Assert.Equal("Data/Scene/LoginScene", TableManager.GetSceneConfig(1).prefab_name);
        Assert.Contains("阿", TableManager.GetRandomNameConfig("Dudes1"));
        Assert.Contains("山", TableManager.GetRandomNameConfig("Places2"));
        Assert.True(TableManager.IsContainKeyWord("我是管理员"));
        Assert.Equal("我是***", TableManager.ReplaceKeyword("我是管理员"));
        Assert.Equal(12001, TableManager.GetHeroDicConfig(1).SkillID);
        Assert.Equal("山贼", TableManager.GetNpc(1001).Name);
        Assert.Equal(201, TableManager.GetNpcHero(1).Hero_Id);
        Assert.Equal(1, TableManager.GetGuide(TrigerType.FirstLogin, 0).ID);
        Assert.Equal("1", TableManager.GetGuideTalk(1).CloseGuideID);
        Assert.Equal(30005, TableManager.GetSoldierModelConfig(10201).hitback_smoke_effect);
        Assert.Equal("M", TableManager.GetChooseAvatarConfig(1).Gender);
        Assert.NotNull(TableManager.GetBattleSceneConfig(1));
        Assert.Equal("Data/Sound/Soldier_Dead", TableManager.GetMovieSoundConfig(2001).Name);
    }

    [Fact]
    public void LoadAllTablesAnswerFromTheShippedFiles()
    {
        Assert.Equal("铁剑", TableManager.GetItemConfig(20001).Name);
        Assert.Equal("10004;10005", TableManager.GetSoldierConfig(10001).NextIDs);
        Assert.Equal(30001, TableManager.GetSkillModel(10001).hit_phase);
        Assert.Equal("Data/Effect/Fly_Arrow_01", TableManager.GetEffectModel(30002).prefab);
        Assert.Equal("东境", TableManager.GetCountry(1).Name);
        Assert.Equal("127.0.0.2", TableManager.GetVersionInfo().CenterServerIP);
        Assert.Equal("无敌的英雄", TableManager.GetDungeonjudgeTextItem(BallteScoreType.HeroInfo, 6));
    }

    [Fact]
    public void AnIdNotInTheTableAnswersNullWithTheLoggedError()
    {
        // item starts non-null, so the null assert proves that GetItemConfig itself returned null.
        item_item item = new item_item();
        string log = LoggedErrors(() => item = TableManager.GetItemConfig(99999));
        Assert.Null(item);
        Assert.Contains("99999", log);
    }

    [Fact]
    public void LoadParsesIntFloatStringAndEmptyCells()
    {
        // A GUID-named directory, so no two runs share files; MAIN_PATH under it is where the
        // table file must sit.
        string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, TableManager.MAIN_PATH));
        // Line one is a title and line two the header. Row 7 has a name padded with spaces and
        // empty count and scale cells; a blank line follows, then row 8 with only three cells.
        File.WriteAllText(Path.Combine(root, TableManager.MAIN_PATH, "parsecheck.txt"),
            "check\nid\trate\tname\tcount\tscale\n7\t1.5\t 剑 \t\t\n\n8\t0\tb\n");
        // The resources root is static and shared by the collection, so it is restored, and the
        // temp directory removed, in finally.
        string saved = UnityEngine.Resources.Root;
        UnityEngine.Resources.Root = root;
        List<item_parsecheck> rows = new List<item_parsecheck>();
        try
        {
            TableUtil.load(typeof(item_parsecheck), ref rows);
        }
        finally
        {
            UnityEngine.Resources.Root = saved;
            Directory.Delete(root, true);
        }
        // Trace: the blank line yields no row, so there are two; " 剑 " comes back trimmed, and
        // both the empty cells of row 7 and the absent cells of row 8 read as 0.
        Assert.Equal(2, rows.Count);
        Assert.Equal(7, rows[0].id);
        Assert.Equal(1.5f, rows[0].rate);
        Assert.Equal("剑", rows[0].name);
        Assert.Equal(0, rows[0].count);
        Assert.Equal(0f, rows[0].scale);
        Assert.Equal(8, rows[1].id);
        Assert.Equal(0, rows[1].count);
    }
}
