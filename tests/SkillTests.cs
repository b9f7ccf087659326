using System;
using System.Linq;
using Xunit;

// Skills (the tree, the bar, learning) and Training (technologies), from the program's start.
[Collection("Play")]
public class SkillTests
{
    const string Skill = "UIRoot/Skill/Window/";
    const string Info = "UIRoot/Skill/SkillIntroduceWindow/";
    const string Train = "UIRoot/Training/Window/";
    /// <summary>
    /// A whole command, unlike the path prefixes above, so it goes straight into a command list.
    /// </summary>
    const string Confirm = "click UIRoot/SecondaryConfirmationBox/Window/Determine";

    // Makes the guest's role and opens the functions up to dungeon 1003 at level 10.
    static Role MakeRole(Play play)
    {
        play.Run("wait 60", "click UIRoot/Login_Start/Start", "wait 90",
            "type UIRoot/Login_SelectPlayer/Window/Name Hero", "click UIRoot/Login_SelectPlayer/Window/Create", "wait 150");
        Role role = play.Server.AccountOf("1429087291").Roles.Single();
        // Set after the first run has ended, so the next start loads these values.
        role.MainId = 1003;
        role.Lv = 10;
        return role;
    }

    // Starts the program into the main scene and opens a main function ("1_Toggle_Ability", "3_Toggle_Trainin").
    static string Open(Play play, string function, params string[] commands)
    {
        // No name entry here: the role already exists, so Start leads into the main scene.
        var all = new[] { "wait 60", "click UIRoot/Login_Start/Start", "wait 150",
            "click UIRoot/MainGame_MainFunction/MainFunction/" + function, "wait 20" };
        return play.Run(all.Concat(commands).ToArray());
    }

    [Fact]
    public void SkillShowsTheTreeAndTheBar()
    {
        using (var play = new Play())
        {
            MakeRole(play);
            string screen = Open(play, "1_Toggle_Ability", "screen");
            Assert.Contains("[Skill]", screen);
            Assert.Contains(Skill + "Skill_Tree/UIGrid/1/Label label: Lv.1", screen);
            Assert.Contains(Skill + "Skill_Tree/UIGrid/3/Icon sprite: Skill_03", screen);
            Assert.Contains(Skill + "UiGrid_UnLockLv/4 label: Lv.15", screen);
            Assert.Contains(Skill + "SkillBar/UIGrid/1/Icon sprite: Skill_01", screen);
            Assert.Contains(Skill + "SkillBar/UIGrid/2/Unlock/Value label: 50", screen);
            Assert.DoesNotContain("Exception", play.Log);
        }
    }

    [Fact]
    public void SkillTooltipShowsTheClickedSkill()
    {
        using (var play = new Play())
        {
            MakeRole(play);
            string screen = Open(play, "1_Toggle_Ability", "screen", "click " + Skill + "Skill_Tree/UIGrid/1/Icon", "wait 5", "screen");
            // The last Skill header begins the dump after the click. The tooltip name must be
            // absent before it and present after.
            int clicked = screen.LastIndexOf("[Skill]");
            Assert.DoesNotContain(Info + "Name", screen.Substring(0, clicked));
            Assert.Contains(Info + "Name label: 横扫", screen.Substring(clicked));
            Assert.Contains(Info + "Message label: 对前方敌人造成伤害", screen.Substring(clicked));
            Assert.Contains(Info + "NeedCost/Gold/Value label: 500", screen.Substring(clicked));
        }
    }

    [Fact]
    public void SkillIsLearnedThenUpgraded()
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            // Two upgrade-and-confirm rounds on entry 2 take skill 13000 to level 2. The dump
            // before the second confirm shows its price.
            string screen = Open(play, "1_Toggle_Ability",
                "click " + Skill + "Skill_Tree/UIGrid/2/Icon", "click " + Info + "Upgrade", "wait 5", Confirm, "wait 20",
                "click " + Info + "Upgrade", "wait 5", "screen", Confirm, "wait 20", "screen");
            Assert.Contains("升级需要1技能点和800金币,确定升级吗?", screen);
            Assert.Contains(Skill + "Skill_Tree/UIGrid/2/Label label: Lv.2", screen);
            Assert.Equal(2, role.Skills[13000]);
            Assert.Equal(4, role.SkillPoint);
            // Gold ends 800 below the starting 10000, the price the second prompt names.
            Assert.Equal(10000 - 800, role.Gold);
        }
    }

    [Theory]
    [InlineData(0, 10000, "技能点不足")]
    [InlineData(5, 0, "金币不足")]
    public void UpgradeIsRefusedWithoutSkillPointsOrGold(int points, int gold, string message)
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            role.SkillPoint = points;
            role.Gold = gold;
            string screen = Open(play, "1_Toggle_Ability",
                "click " + Skill + "Skill_Tree/UIGrid/1/Icon", "click " + Info + "Upgrade", "wait 5", Confirm, "wait 20", "screen");
            Assert.Contains(message, screen);
            Assert.Contains(Skill + "Skill_Tree/UIGrid/1/Label label: Lv.1", screen);
            Assert.Equal(1, role.Skills[12000]);
        }
    }

    [Fact]
    public void SkillIsDraggedOntoTheBarAndOff()
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            // Gives skill 13000 level 1, so entry 2 holds a learned skill to drag.
            role.Skills[13000] = 1;
            string screen = Open(play, "1_Toggle_Ability",
                "drag " + Skill + "Skill_Tree/UIGrid/2/Icon " + Skill + "SkillBar/UIGrid/1/Icon", "wait 20", "screen",
                "drag " + Skill + "SkillBar/UIGrid/1/Icon UIRoot", "wait 20", "screen");
            int off = screen.LastIndexOf("[Skill]");
            Assert.Contains(Skill + "SkillBar/UIGrid/1/Icon sprite: Skill_02", screen.Substring(0, off));
            Assert.Contains(Skill + "SkillBar/UIGrid/1/Icon sprite: skill_00", screen.Substring(off));
            // In Bar, 0 is an open empty slot and -1 a locked one, as the unlock test below shows.
            // Slot 1 is empty again after the drag off; the other two stay locked.
            Assert.Equal(new[] { 0, -1, -1 }, role.Bar);
        }
    }

    [Theory]
    [InlineData(100, 0, 50)]
    [InlineData(10, -1, 10)]
    public void BarSlotIsUnlockedAfterConfirmingAndRefusedWithoutGem(int gem, int slot, int gemLeft)
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            role.Gem = gem;
            string screen = Open(play, "1_Toggle_Ability",
                "click " + Skill + "SkillBar/UIGrid/2/Unlock", "wait 5", "screen", Confirm, "wait 20", "screen");
            Assert.Contains("解锁技能栏需要50钻石,确定解锁吗?", screen);
            Assert.Equal(slot, role.Bar[1]);
            Assert.Equal(gemLeft, role.Gem);
            if (slot == -1)
                Assert.Contains("钻石不足", screen);
            else
                Assert.DoesNotContain(Skill + "SkillBar/UIGrid/2/Unlock/Value", screen.Substring(screen.LastIndexOf("[Skill]")));
        }
    }

    [Fact]
    public void TechnologyUpgradeCountsDownAndIsSpedUp()
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            // Enough ore for the 10 the upgrade takes: 100 - 10 = 90 remain.
            role.Materials[0] = 100;
            string screen = Open(play, "3_Toggle_Trainin",
                "click " + Train + "TrainingUpgrade/Button_Upgrade", "wait 5", "screen", Confirm, "wait 100", "screen",
                "click " + Train + "TrainingUpgrade/Button_SpeedUp", "wait 5", "screen", Confirm, "wait 20", "screen");
            Assert.Contains("升级需要 金币:500  矿石:10 ,确定升级吗?", screen);
            // After the wait, the countdown reads 50 to 59 seconds.
            Assert.Matches(Train + @"UISprite_Technology/UIScrollViewl_Box/UIGrid/101/Time label: 00:5\d", screen);
            Assert.Contains("立即完成需要1钻石,确定吗?", screen);
            Assert.Contains(Train + "UISprite_Technology/UIScrollViewl_Box/UIGrid/101/Lv label: Lv.1", screen);
            // Tech[100] holds the level, then the finish time. {1, 0} is level 1 with no upgrade
            // running, and the speed-up took 1 of the 100 gems.
            Assert.Equal(new long[] { 1, 0 }, role.Tech[100]);
            Assert.Equal(99, role.Gem);
            Assert.Equal(90, role.Materials[0]);
        }
    }

    [Fact]
    public void TechnologyUpgradeFinishesWhenItsTimeIsUp()
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            // A finish time 14 seconds ahead, so the first dump still shows the countdown and the
            // one after the 300 wait shows Lv.1.
            role.Tech[100][1] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 14;
            string screen = Open(play, "3_Toggle_Trainin", "screen", "wait 300", "screen");
            int finished = screen.LastIndexOf("[Training]");
            Assert.Contains(Train + "UISprite_Technology/UIScrollViewl_Box/UIGrid/101/Time label", screen.Substring(0, finished));
            Assert.Contains(Train + "UISprite_Technology/UIScrollViewl_Box/UIGrid/101/Lv label: Lv.1", screen.Substring(finished));
            Assert.Equal(new long[] { 1, 0 }, role.Tech[100]);
        }
    }

    [Fact]
    public void ShortMaterialsOfferTheShop()
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            string screen = Open(play, "3_Toggle_Trainin",
                "click " + Train + "TrainingUpgrade/Button_Upgrade", "wait 5", Confirm, "wait 5", "screen", Confirm, "wait 20", "screen");
            Assert.Contains("材料不足,是否到商店购买材料?", screen);
            Assert.Contains("[Shop]", screen.Substring(screen.LastIndexOf("[PlayerInfo]")));
            Assert.Equal(new long[] { 0, 0 }, role.Tech[100]);
        }
    }
}
