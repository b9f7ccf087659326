using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The Soldier window, its panels and tooltips: the jobs from the program's start against the server stand-in.
[Collection("Play")]
public class SoldierTests
{
    const string Soldier = "UIRoot/Soldier/";
    const string Standby = Soldier + "Window/StandbySoldierGroup/UIGrid/";
    const string Slot = Soldier + "Window/ToBattleSoldierGroup/UIGrid/";

    // logs the guest in (making its role on the first start) and opens Soldier from the main menu
    static string[] Open(Play play, params string[] commands)
    {
        // Checked before each run, so the same helper serves the first start and the later ones.
        string[] start = play.Server.AccountOf("1429087291").Roles.Any()
            ? Play.Enter()
            : Play.NewRole();
        return start.Concat(new[] { "click UIRoot/MainGame_MainFunction/MainFunction/4_Toggle_Soldier", "wait 30" }).Concat(commands).ToArray();
    }

    // a first start that makes the role, so that its state can be set before the job
    static Role MakeRole(Play play)
    {
        // The run also opens Soldier, though nothing from it is checked.
        play.Run(Open(play));
        return play.Server.AccountOf("1429087291").Roles.Single();
    }

    [Fact]
    public void OpenShowsTheSoldiersWithLevelsAndStates()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Open(play, "screen"));
            // The window's opening ask, logged with an empty body.
            Assert.Contains("3_1 {}", play.Log);
            Assert.Contains(Slot + "1/Name label: 步兵", screen);
            Assert.Contains(Slot + "2/Name label: 弓兵", screen);
            Assert.Contains(Standby + "骑兵/Lv/Value label: 1", screen);
            Assert.Contains(Standby + "骑兵/FlagState/Background sprite: Button_Recruit", screen);
            Assert.DoesNotContain(Standby + "步兵/FlagState", screen);
            // Reads 2/3 inside a colour tag, with 步兵 and 弓兵 in the first two slots.
            Assert.Contains(Soldier + "Window/Leadership/Value label: [9b0000]2/3[-]", screen);
        }
    }

    [Fact]
    public void RecruitActivatesTheSoldier()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Open(play, "click " + Standby + "骑兵/FlagState", "wait 5",
                "click " + Soldier + "Recruiting_Window/UIImageButton_Recruiting", "wait 10", "screen"));
            Assert.Contains("招募成功", screen);
            Assert.DoesNotContain(Standby + "骑兵/FlagState", screen);
            var role = play.Server.AccountOf("1429087291").Roles.Single();
            Assert.Equal(1, role.Soldier(3).isActive);
            // Recruiting 骑兵 took 10 of the starting 100 gems.
            Assert.Equal(90, role.Gem);
        }
    }

    [Fact]
    public void RecruitIsRefusedWhenTheRoleCannotAffordIt()
    {
        using (var play = new Play())
        {
            var role = MakeRole(play);
            // 5 gems are below the 10 the recruit costs, so the window keeps its button and
            // soldier 3 stays inactive.
            role.Gem = 5;
            string screen = play.Run(Open(play, "click " + Standby + "骑兵/FlagState", "wait 5",
                "click " + Soldier + "Recruiting_Window/UIImageButton_Recruiting", "wait 10", "screen"));
            Assert.Contains("钻石不足", screen);
            Assert.Contains(Soldier + "Recruiting_Window/UIImageButton_Recruiting", screen);
            Assert.Equal(0, role.Soldier(3).isActive);
        }
    }

    [Fact]
    public void DragPutsInSwapsAndTakesOutOfBattleSlots()
    {
        using (var play = new Play())
        {
            var role = MakeRole(play);
            role.Soldier(3).isActive = 1;
            // Three drags: 骑兵 from standby into empty slot 3, slot 1 onto slot 3 as a swap, and
            // slot 3 out onto UIRoot. The swap sends one request naming the dragged soldier and
            // its target. So 骑兵 ends in slot 1, and 步兵, after leaving slot 3, ends at 0.
            string screen = play.Run(Open(play,
                "drag " + Standby + "骑兵/Icon " + Slot + "3/Icon", "wait 10",
                "drag " + Slot + "1/Icon " + Slot + "3/Icon", "wait 10",
                "drag " + Slot + "3/Icon UIRoot", "wait 10", "screen"));
            Assert.Contains("3_7 {sid=3, pos=3}", play.Log);
            Assert.Contains("3_7 {sid=1, pos=3}", play.Log);
            Assert.Contains("3_7 {sid=1, pos=0}", play.Log);
            // pos for sids 1, 2, 3 in list order: 步兵 out, 弓兵 still at 2, 骑兵 now at 1.
            Assert.Equal(new[] { 0, 2, 1 }, role.Soldiers.Select(x => x.pos));
            Assert.Contains(Slot + "1/Name label: 骑兵", screen);
            Assert.DoesNotContain(Slot + "3/Name", screen);
            Assert.Contains(Soldier + "Window/Leadership/Value label: [9b0000]2/3[-]", screen);
        }
    }

    [Fact]
    public void DragIntoAnEmptySlotIsRefusedWhenTheHeroLeadsNoMore()
    {
        using (var play = new Play())
        {
            var role = MakeRole(play);
            // With 骑兵 in slot 3, three soldiers are in battle; the added sid 4 starts at pos 0.
            role.Soldier(3).isActive = 1;
            role.Soldier(3).pos = 3;
            role.Soldiers.Add(new core.soldierInfo.data { sid = 4, initID = 10004, curID = 10004, lv = 1, isActive = 1 });
            string screen = play.Run(Open(play,
                "drag " + Standby + "重步兵/Icon " + Slot + "4/Icon", "wait 5", "screen"));
            Assert.Contains("带领人数不足", screen);
            // Refused inside the program: no move request is sent at all.
            Assert.DoesNotContain("3_7 ", play.Log);
            Assert.Equal(0, role.Soldier(4).pos);
        }
    }

    [Fact]
    public void PromoteCountsDownAndSpeedUpFinishesIt()
    {
        using (var play = new Play())
        {
            var role = MakeRole(play);
            // Level 15 meets the promotion's level. The role still has the dungeon the server gave
            // it, so the first start is refused.
            role.Soldier(1).lv = 15;
            string[] promote = { "click " + Slot + "1/Icon", "wait 5", "click " + Soldier + "Details_Window/UIImageButton_Promotion", "wait 5",
                "click " + Soldier + "Promotion_Window/UIImageButton_Promotion" };
            // locked until the role passes the function's dungeon: the system message names its city
            string screen = play.Run(Open(play, promote.Concat(new[] { "wait 5", "screen" }).ToArray()));
            Assert.Contains("通关青石镇后开放", screen);
            Assert.DoesNotContain("3_9 ", play.Log);

            // Passing dungeon 1001 opens promotion for the second start. That start waits through
            // part of the countdown and speeds it up from the standby flag.
            role.MainId = 1001;
            screen = play.Run(Open(play, promote.Concat(new[] { "wait 70", "screen",
                "click " + Standby + "步兵/FlagState", "wait 5", "click " + Soldier + "SpeedUp_Window/UIImageButton_SpeedUp", "wait 10", "screen" }).ToArray()));
            Assert.Contains("3_9 {sid=1, nextID=10004}", play.Log);
            Assert.Matches(new Regex(Regex.Escape(Standby) + "步兵/FlagState/TimeRemaining label: 5\\dS"), screen);
            Assert.Contains("进阶完成", screen);
            Assert.Equal(10004, role.Soldier(1).curID);
            // The promotion and its speed-up leave 9500 of 10000 gold and 99 of 100 gems.
            Assert.Equal(9500, role.Gold);
            Assert.Equal(99, role.Gem);
        }
    }

    [Fact]
    public void ResetReturnsTheSoldierToItsFirstJob()
    {
        using (var play = new Play())
        {
            var role = MakeRole(play);
            // A promoted soldier at level 15. Reset must bring it back to 10001 at level 1 and
            // close the reset window.
            role.Soldier(1).curID = 10004;
            role.Soldier(1).lv = 15;
            string screen = play.Run(Open(play, "click " + Slot + "1/Icon", "wait 5",
                "click " + Soldier + "Details_Window/UIImageButton_Rest", "wait 5",
                "click " + Soldier + "Init_Window/UIImageButton_Reset", "wait 10", "screen"));
            Assert.Contains("士兵已重置", screen);
            Assert.DoesNotContain(Soldier + "Init_Window", screen);
            Assert.Contains(Slot + "1/Icon sprite: soldier_icon_01", screen);
            Assert.Equal(10001, role.Soldier(1).curID);
            Assert.Equal(1, role.Soldier(1).lv);
        }
    }

    [Fact]
    public void ChangeJobAfterConfirming()
    {
        using (var play = new Play())
        {
            var role = MakeRole(play);
            role.Soldier(1).curID = 10004;
            string[] change = { "click " + Slot + "1/Icon", "wait 5",
                "click " + Soldier + "Details_Window/UIImageButton_Change", "wait 5",
                "click " + Soldier + "Change_Window/UIImageButton_Change", "wait 5",
                "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 10", "screen" };
            // a second-class job costs 2 * 200 gems: with 99 the change is refused unsent; food's + below 200 says so
            role.Gem = 99;
            string screen = play.Run(Open(play, change.Concat(new[] { "click UIRoot/PlayerInfo/Window/UISlider_Food/UIButton_AddFood", "wait 5", "screen" }).ToArray()));
            Assert.Contains("钻石不足", screen);
            Assert.DoesNotContain("转职成功", screen);
            Assert.Contains("UIRoot/SystemPromptBox/Content label: 体力未满", screen);
            Assert.Equal(10004, role.Soldier(1).curID);
            Assert.Equal(99, role.Gem);
            Assert.DoesNotContain("C->S: 3_11 ", play.Log);

            role.Gem = 1000;
            // With 1000 gems, the 400 is paid, leaving 600, and 步兵 becomes 10005.
            screen = play.Run(Open(play, change));
            Assert.Contains("转职成功", screen);
            Assert.DoesNotContain(Soldier + "Change_Window", screen);
            Assert.Contains(Slot + "1/Icon sprite: soldier_icon_05", screen);
            Assert.Equal(10005, role.Soldier(1).curID);
            Assert.Equal(600, role.Gem);
        }
    }

    [Fact]
    public void DetailsShowTheSoldier()
    {
        using (var play = new Play())
        {
            // No MakeRole: this first start makes the role and opens the details of slot 2
            // straight away.
            string screen = play.Run(Open(play, "click " + Slot + "2/Icon", "wait 5", "screen"));
            Assert.Contains(Soldier + "Details_Window/SoldierInfo1/UILabel_Name label: 弓兵", screen);
            Assert.Contains(Soldier + "Details_Window/SoldierInfo1/UILabel_Lv label: Lv.1", screen);
            Assert.Contains(Soldier + "Details_Window/SoldierInfo2/UIScrollView/Attack/Value label: 26", screen);
            Assert.Contains(Soldier + "Details_Window/UIImageButton_Promotion/UnlockTip label: Lv15 Unlock", screen);
            // At level 1, the promotion button is disabled and its tip names level 15.
            Assert.Contains(Soldier + "Details_Window/UIImageButton_Promotion button: disabled", screen);
        }
    }

    [Fact]
    public void AWinThatRecruitsShowsTheNewSoldiersBox()
    {
        using (var play = new Play())
        {
            Role role = MakeRole(play);
            role.MainId = 1001;
            role.Quests.Clear();
            role.DoneQuests.Add(1);
            // Dungeon 1001 passed, quest 1 done with no other quest, and no soldier of initID
            // 10003, so the win can recruit it.
            role.Soldiers.RemoveAll(x => x.initID == 10003);
            // the city's second dungeon recruits soldier 10003; back on the map its box opens on the same prefab
            string screen = play.Run(Play.Enter(
                "click UIRoot/Camera/Scene/Country_01(Clone)/CityFlag(Clone)", "wait 30", "click UIRoot/FBEntrance/Window/UIGrid_ToBattle/1",
                "click UIRoot/FBEntrance/Window/Fight", "wait 260", "click UIRoot/BattleSettlement/UIButton_OK", "wait 60", "screen",
                "click UIRoot/AddNewSoldier/UIImageButton_Confirm", "wait 5", "screen"));
            // screens[1] runs from the first dump's main-menu header to the second's, where the
            // new-soldier box is listed. screens[2] is the dump after confirming.
            string[] screens = screen.Split(new[] { "[MainGame_MainFunction]" }, System.StringSplitOptions.None);
            Assert.Contains("UIRoot/AddNewSoldier/SoldierName/Label label: 骑兵", screens[1]);
            Assert.Contains("UIRoot/AddNewSoldier/UIGrid/Attack/Value label: 31", screens[1]);
            Assert.DoesNotContain("[AddNewSoldier]", screens[2]);
        }
    }
}
