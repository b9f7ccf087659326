/*
 * Tests the task window and the novice guide by scripting the client through Play and editing the
 * server's Role object directly between runs. Role makes a fresh role and edits it; Quest adds a
 * quest record to it; TaskWindow puts Play.Enter's commands and a click on the task toggle ahead
 * of a test's own commands. Each check reads the screen text, the request lines in Play.Log such
 * as "C->S: 7_3", or the Role fields that the server changed.
 */
using System.Linq;
using Xunit;

// Tasks (quests) and the novice guide, from the program's start against the server stand-in.
[Collection("Play")]
public class TaskTests
{
    const string SelectPlayer = "UIRoot/Login_SelectPlayer/Window/";
    /// <summary>
    /// The first entry of the daily list; the second is the same path with "(Clone)#2/", as
    /// GoTakesADungeonQuestToItsFight builds it.
    /// </summary>
    const string Item = "UIRoot/TaskNew/VScrollView_DailyList/Quest_Task/SubPanel/Table/Quest_new(Clone)/";
    const string Refresh = "UIRoot/TaskNew/VScrollView_DailyList/UIButton_Refresh";

    // the role with the task menu unlocked and the guide done, its task window open, then the commands
    static string[] TaskWindow(params string[] commands)
    {
        // Enter's commands come first, then the toggle click and a wait of 30, then the caller's
        // commands.
        return Play.Enter(new[] { "click UIRoot/MainGame_MainFunction/OtherFunction/1_Toggle_Task", "wait 30" }.Concat(commands).ToArray());
    }

    /// <summary>
    /// Later Run calls see these edits, and the tests read the server's changes from this
    /// reference, so the server keeps and updates this same object.
    /// </summary>
    static Role Role(Play play)
    {
        play.Run(Play.NewRole());
        Role role = play.Server.AccountOf("1429087291").Roles.Single();
        role.Lv = 10;
        // Assist entry 1 holds the guide progress: stepping through the guide stores "1:1_" here
        // and Skip stores "-1", so a role starts with its guide already skipped.
        role.AssistData[1] = "-1";
        return role;
    }

    static void Quest(Role role, int questID, int value)
    {
        // sid is pre-incremented from the role's counter, so each added quest gets a new uid.
        role.Quests.Add(new core.questInfo.data { sid = ++role.NextQuest, questID = questID, targetValue = value });
    }

    [Fact]
    public void TaskWindowShowsTheAcceptedMainQuestAndTheDailyList()
    {
        using (var play = new Play())
        {
            Role role = Role(play);
            Assert.Contains(role.Quests, q => q.questID == 1);
            string screen = play.Run(TaskWindow("screen"));
            Assert.Contains("[TaskNew]", screen);
            foreach (string quest in new[] { "剿灭步兵(questID=101)", "收集碎片(questID=102)", "成长(questID=103)", "再战山贼(questID=104)" })
                Assert.Contains(quest, screen);
            Assert.Contains("UIButton_Refresh/UILabel_GemValue/UILabel_Value label: 10", screen);
        }
    }

    [Fact]
    public void AcceptingADailyQuestAddsItAndIsRefusedPastFive()
    {
        using (var play = new Play())
        {
            Role role = Role(play);
            // Daily[3] counts the day's accepts; at 5 the client refuses, and no 7_3 request for
            // quest 101 appears in the log.
            role.Daily[3] = 5;
            string screen = play.Run(TaskWindow("click " + Item + "AcceptButton", "wait 5", "screen"));
            Assert.Contains("每天最多接受5次任务!", screen);
            Assert.DoesNotContain("C->S: 7_3 {id=101}", play.Log);

            // With the count reset, the accept goes through after Determine and the count rises to
            // 1.
            role.Daily[3] = 0;
            screen = play.Run(TaskWindow("click " + Item + "AcceptButton", "wait 5", "screen",
                "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 30", "screen"));
            Assert.Contains("[剿灭步兵101]击败10名敌方步兵", screen);
            Assert.Contains("剿灭步兵(uid=2, questID=101)", screen);
            Assert.Contains(role.Quests, q => q.questID == 101);
            Assert.Equal(1, role.Daily[3]);
        }
    }

    [Fact]
    public void RefreshingTheDailyListTakesGemAndIsRefusedWithout()
    {
        using (var play = new Play())
        {
            Role role = Role(play);
            // With no gem the refresh is refused, and Daily[0], the refresh count, stays 0.
            role.Gem = 0;
            string screen = play.Run(TaskWindow("click " + Refresh, "wait 5", "screen"));
            Assert.Contains("钻石不足", screen);
            Assert.Equal(0, role.Daily[0]);

            role.Gem = 100;
            screen = play.Run(TaskWindow("click " + Refresh, "wait 30", "screen"));
            Assert.Contains("C->S: 7_13", play.Log);
            Assert.Contains("UIButton_Refresh/Tip label: 刷新次数: 1", screen);
            // Trace: 100 gem less the cost of 10 shown on the refresh button leaves 90.
            Assert.Contains("UILabel_GemValue label: 90", screen);
            Assert.Equal(1, role.Daily[0]);
        }
    }

    [Fact]
    public void GoTakesADungeonQuestToItsFight()
    {
        using (var play = new Play())
        {
            Role role = Role(play);
            // past the first dungeon, the main quest leads on to the second, where the fragments drop
            role.MainId = 1001;
            // The main quest record is moved from 1 to 2 in place, together with MainId 1001.
            role.Quests.Single(q => q.questID == 1).questID = 2;
            string second = Item.Replace("(Clone)/", "(Clone)#2/");
            string screen = play.Run(TaskWindow("click " + second + "AcceptButton", "wait 5",
                "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 30", "screen", "click " + Item + "FightButton", "wait 60", "screen"));
            Assert.Contains("C->S: 7_3 {id=102}", play.Log);
            // Once 102 is accepted it takes the first slot and shows a uid, while 101 moves to the
            // second slot still shown by questID; so the FightButton in the first slot belongs to
            // 102 and sends fbID 1002.
            Assert.Contains(Item + "Label - Title label: 收集碎片(uid=", screen);
            Assert.Contains(second + "Label - Title label: 剿灭步兵(questID=101)", screen);
            Assert.Contains("C->S: 2_1 {fbID=1002}", play.Log);
            Assert.Contains("[Battle]", screen);
        }
    }

    [Fact]
    public void FinishedQuestShowsQuestCompletedAndOkClaimsIt()
    {
        using (var play = new Play())
        {
            Role role = Role(play);
            // Added with targetValue 10, so the first entry offers its CompleteButton.
            Quest(role, 101, 10);
            string screen = play.Run(TaskWindow("click " + Item + "CompleteButton", "wait 10", "screen",
                "click UIRoot/QuestCompletedToolTipBox/UIImageButton_Confirm", "wait 30", "screen"));
            Assert.Contains("[QuestCompletedToolTipBox]", screen);
            Assert.Contains("Reward/UISprite_1/UILabel_Value label: 500", screen);
            Assert.Contains(101, role.DoneQuests);
            Assert.DoesNotContain(role.Quests, q => q.questID == 101);
            // The role's gold must end at 10500, which includes the 500 shown in the reward box.
            Assert.Equal(10500, role.Gold);
        }
    }

    [Fact]
    public void NewRolesGuideShowsItsStepsAndStoresTheProgress()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Play.NewRole("screen", "click UIRoot/GuideTalk/NextStep", "wait 20", "screen",
                "click UIRoot/GuideTalk/NextStep", "wait 20", "screen"));
            // Every screen dump contains the main window's marker, so the split puts the three
            // dumps in screens[1] to screens[3].
            string[] screens = screen.Split("[MainGame_MainFunction]");
            Assert.Contains("GuideTalk/GuideNpc/ChatBubble/Label label: 欢迎来到东境,将军!", screens[1]);
            Assert.Contains("GuideTalk/GuideNpc/ChatBubble/Label label: 点击地图上的城市进入关卡吧.", screens[2]);
            Assert.Contains("[Guide_Arrow_up]", screens[3]);
            Assert.Contains("Guide_Arrow_up/Arrow/Tip label: 点击城市", screens[3]);
            Role role = play.Server.AccountOf("1429087291").Roles.Single();
            // After two NextStep clicks the server holds "1:1_", and the later Enter shows no
            // GuideTalk window.
            Assert.Equal("1:1_", role.AssistData[1]);

            screen = play.Run(Play.Enter("screen"));
            Assert.Contains("[MainGame_MainFunction]", screen);
            Assert.DoesNotContain("[GuideTalk]", screen);
        }
    }

    [Fact]
    public void SkipEndsTheGuide()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Play.NewRole("click UIRoot/GuideTalk/Skip", "wait 10", "screen",
                "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 30", "screen"));
            // The skip question appears before the first marker, and screens[2] is the dump taken
            // after Determine.
            string[] screens = screen.Split("[MainGame_MainFunction]");
            Assert.Contains("确定跳过新手引导吗?", screens[0]);
            Assert.DoesNotContain("[GuideTalk]", screens[2]);
            Assert.Equal("-1", play.Server.AccountOf("1429087291").Roles.Single().AssistData[1]);
        }
    }
}
