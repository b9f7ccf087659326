using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using fr = core.fightReport;

// Dungeons and battles: a city's dungeons, Fight, the battle played from the server's report, the settlement.
[Collection("Play")]
public class BattleTests
{
    const string FB = "UIRoot/FBEntrance/Window/";
    const string Settlement = "UIRoot/BattleSettlement/";

    // the country map's first city (青石镇), its first dungeon, Fight
    static readonly string[] Fight = { "click UIRoot/Camera/Scene/Country_01(Clone)/CityFlag(Clone)", "wait 30",
        "click " + FB + "UIGrid_ToBattle/0", "click " + FB + "Fight" };

    // the first listing of the window in the screens
    static string Section(string screen, string window)
    {
        int start = screen.IndexOf("[" + window + "]");
        int end = screen.IndexOf("\n[", start + 1);
        return end < 0 ? screen.Substring(start) : screen.Substring(start, end - start);
    }

    static Role Hero(Play play)
    {
        return play.Server.AccountOf("1429087291").Roles.Single();
    }

    [Fact]
    public void CityShowsItsDungeonsAndTheGradeOfAPassedOne()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Play.NewRole(Fight[0], Fight[1], "screen"));
            Assert.Contains("[FBEntrance]", screen);
            Assert.Contains(FB + "UILabel_LevelName label: 青石镇", screen);
            Assert.Contains(FB + "UIGrid_ToBattle/0 button: enabled", screen);
            Assert.Contains(FB + "UIGrid_ToBattle/1 button: disabled", screen);
            Assert.Contains("C->S: 2_35 {id=2001}", play.Log);
            Assert.DoesNotContain("/Score/UISprite_Icon", screen);

            Hero(play).Grades[1001] = 22;
            screen = play.Run(Play.Enter(Fight[0], Fight[1], "screen"));
            Assert.Contains(FB + "UIGrid_ToBattle/0/Score/UISprite_Icon sprite: Judge_S", screen);
        }
    }

    [Fact]
    public void FightIsRefusedWithoutEnoughPowerPoints()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            Hero(play).PowerPoint = 4;
            string screen = play.Run(Play.Enter(Fight.Concat(new[] { "wait 10", "screen" }).ToArray()));
            Assert.Contains("体力不足", screen);
            Assert.DoesNotContain("[Battle]", screen);
            Assert.DoesNotContain("C->S: 2_1 ", play.Log);
        }
    }

    [Fact]
    public void BattlePlaysToTheSettlementAndOkReturnsToTheMapWithTheRewards()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            // one more exp point short of the soldiers' next level: the settlement's exp animation raises it
            foreach (var soldier in Hero(play).Soldiers)
                soldier.exp = 60;
            string screen = play.Run(Play.Enter(Fight
                .Concat(new[] { "wait 30", "screen", "wait 200", "screen", "click " + Settlement + "UIButton_OK", "wait 60", "screen" }).ToArray()));
            string[] screens = screen.Split(new[] { "[MainGame_MainFunction]" }, System.StringSplitOptions.None);

            // a second after Fight the battle is playing, with the skill bar drawn once
            string battle = Section(screen, "Battle");
            Assert.Contains("UIRoot/Battle/Enemy/UILabel_HeroName label: 山贼王", battle);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(battle, "Our/UIGrid_Skill/"));
            Assert.True(screen.IndexOf("[Battle]") < screen.IndexOf("[BattleSettlement]"));

            string settlement = Section(screen, "BattleSettlement");
            Assert.Contains(Settlement + "Reward/0/UILabel_Value label: 550", settlement);
            Assert.Contains(Settlement + "UISprite_Score/Label label: +奖励加成10%", settlement);
            Assert.Contains(Settlement + "UIGrid_SoldierGroup/0/LV/Label label: 2", settlement);

            // OK: back on the map, the dungeon window reopened with the grade, the gold in the purse
            string map = screens.Last();
            Assert.Contains("[FBEntrance]", map);
            Assert.Contains(FB + "UIGrid_ToBattle/0/Score/UISprite_Icon sprite: Judge_B", map);
            Assert.Equal(10550, Hero(play).Gold);
            Assert.All(Hero(play).BattleSoldiers(), x => Assert.Equal(2, x.lv));
        }
    }

    [Fact]
    public void DoubleRewardAndReplay()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            string screen = play.Run(Play.Enter(Fight
                .Concat(new[] { "wait 230", "click " + Settlement + "UIButton_RewardDouble", "wait 10", "screen",
                    "click " + Settlement + "UIButton_RewardDouble", "wait 10", "screen",
                    "click " + Settlement + "UIButton_Replay", "wait 30", "screen", "wait 200", "screen" }).ToArray()));
            string[] screens = screen.Split(new[] { "[BattleSettlement]" }, System.StringSplitOptions.None);

            // the double reward is paid in gems, given by the server and shown twice over per double (the grade's
            // 10% bonus included); the next costs more; the role gets what the settlement shows
            Assert.Contains(Settlement + "Reward/0/UILabel_Value label: 1.1K", screens[1]);
            Assert.Contains(Settlement + "UIButton_RewardDouble/UILabel_GemValue/UILabel_Value label: 50", screens[1]);
            Assert.Contains(Settlement + "Reward/0/UILabel_Value label: 2.2K", screens[2]);
            Assert.Contains(Settlement + "Reward/1/UILabel_Value label: 440", screens[2]);
            Assert.Equal(30, Hero(play).Gem);
            Assert.Equal(10000 + 2200, Hero(play).Gold);

            // Replay closes the settlement, plays the battle again, then shows it without the double reward
            Assert.Equal(4, screens.Length);
            Assert.Contains(Settlement + "UIButton_OK button: enabled", screens[3]);
            Assert.DoesNotContain("UIButton_RewardDouble", screens[3]);
        }
    }
}

// The report conversion in this process: the tables loaded with TableManager, a report built here.
[Collection("Engine")]
public class BattleReportTests
{
    static bool loaded;

    public BattleReportTests()
    {
        if (!loaded)
        {
            Resources.Root = Path.Combine(Play.Root, "003_NetInterface", "Resources");
            if (GameObject.Find("UIRoot/Camera") == null)
            {
                GameObject camera = new GameObject("Camera");
                camera.transform.parent = new GameObject("UIRoot").transform;
                camera.tag = "MainCamera";
                camera.AddComponent<Camera>();
                camera.AddComponent<ex2DRenderer>();
                for (int i = 0; i < 5; i++)
                    camera.AddComponent<AudioSource>();
            }
            TableManager.LoadBeginConfig();
            TableManager.LoadAll();
            TableManager.LoadSkillsTableConfigs();
            loaded = true;
        }
    }

    static fr.fightSoldierInfo Soldier(int gpos, int posX)
    {
        return new fr.fightSoldierInfo { sid = 10001, lv = 1, pos = (gpos + 1) / 2, gpos = gpos, speed = 60, hp = 200, posX = posX };
    }

    static fr.fightSoldierAttackInfo Attack(int from, int to, int hurt, bool die)
    {
        var attack = new fr.fightSoldierAttackInfo { gpos = from };
        attack.effectInfo.Add(new fr.fightAttackEffectInfo { gpos = to, hurt = hurt, isDie = die ? 1 : 0 });
        return attack;
    }

    // both sides advance and clash at 1500, where the attacker summons gpos 3; the hero's sweep and a stun at 2500; the stun ends and gpos 2 falls at 3500
    static fr.data Report()
    {
        var report = new fr.data { fightType = 1, result = new fr.fightResultInfo { resultType = 0 }, flipTime = 3500 };
        report.atk = new fr.fightSiteInfo { cid = 1, name = "Hero", lv = 1, classID = 2, str = 12, agi = 12, sta = 12, inte = 12 };
        report.atk.skillIds.Add(12001);
        report.atk.soldiers.Add(Soldier(1, -300));
        report.def = new fr.fightSiteInfo { npcid = 1001, name = "山贼王", lv = 1 };
        report.def.soldiers.Add(Soldier(2, 300));
        report.def.soldiers.Add(Soldier(4, 360));

        var go = new fr.fightFlipInfo { curTime = 0, atkHPPercent = 100, defHPPercent = 100 };
        foreach (var x in report.atk.soldiers.Concat(report.def.soldiers))
            go.moveInfos.Add(new fr.fightMoveInfo { gpos = x.gpos, moveDir = x.gpos % 2 == 1 ? 1 : -1, speed = 60, curPosX = x.posX });
        var clash = new fr.fightFlipInfo { curTime = 1500, atkHPPercent = 100, defHPPercent = 90 };
        foreach (var x in report.atk.soldiers.Concat(report.def.soldiers))
            clash.moveInfos.Add(new fr.fightMoveInfo { gpos = x.gpos, curPosX = x.posX + (x.gpos % 2 == 1 ? 90 : -90) });
        clash.attackInfos.Add(Attack(1, 2, 40, false));
        clash.newSoldier.Add(Soldier(3, -360));
        var cast = new fr.fightFlipInfo { curTime = 2500, atkHPPercent = 100, defHPPercent = 70 };
        cast.atkHeroInfo = new fr.fightHeroAttack { skillID = 12001 };
        cast.atkHeroInfo.atkSoldierInfos.Add(new fr.fightHeroAttackSoldierInfo { gpos = 2, hurt = 50 });
        cast.atkHeroInfo.atkSoldierInfos.Add(new fr.fightHeroAttackSoldierInfo { gpos = 4, hurt = 30 });
        cast.buffInfos.Add(new fr.fightSoldierBuffInfo { gpos = 4, stun = 1 });
        var end = new fr.fightFlipInfo { curTime = 3500, atkHPPercent = 100, defHPPercent = 40 };
        end.buffInfos.Add(new fr.fightSoldierBuffInfo { gpos = 4, stun = 2 });
        end.attackInfos.Add(Attack(1, 2, 110, true));
        report.flips.AddRange(new[] { go, clash, cast, end });
        return report;
    }

    [Fact]
    public void ReportWithAHeroSkillADeathAndAStunBecomesTimeSpans()
    {
        var report = Report();
        GameData.globalData.battleData._report = new client2game.s2c.p0211_fightReportInfo.data { report = report };
        Singleton<BattleFormal>.Instance.LoadBattle(report);
        BattleFormalReport converted = Singleton<BattleFormalReport>.Instance;

        // the hero's sweep: one attack span of the skill's model on both enemies
        var hero = (HeroData)typeof(BattleFormalReport).GetField("atkHero", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(converted);
        AttackTimeSpan sweep = hero.attackInfos.Values.Single();
        Assert.True(sweep.isHero);
        Assert.Equal(10012, sweep.skill_id);
        Assert.Equal(new[] { 2, 4 }, sweep.targets.Select(x => x.gpos).ToArray());

        // the death and the stun, shifted by the same time as the hero's attack
        int shift = 2500 - sweep.hitTime;
        SoliderData fallen = converted.GetSoliderData(2);
        Assert.True(fallen.willDie);
        Assert.True(fallen.deadTime >= 3500 - shift);
        BuffTimeSpan stun = converted.GetSoliderData(4).stunBuffInfos.Values.Single();
        Assert.Equal(4, stun.skillId);
        Assert.Equal(2500 - shift, stun.startTime);
        Assert.Equal(3500 - shift, stun.endTime);
        Assert.False(converted.GetSoliderData(4).willDie);

        // the summon stands on its side; a loss of health shows as the side's share on the bar
        Assert.True(converted.GetSoliderData(3).isAttacker);
        converted.GetSoliderData(4).ChangeHealth(-100);
        Assert.Equal(0.75f, GameData.globalData.battleData.enemy.HeroTotalHp);
        Assert.Equal(BattleResultsType.WIN, GameData.globalData.battleData.BattleResults);
    }
}
