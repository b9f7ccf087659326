using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The main scene: the country map, the main menus, player info, chat and cheat commands, level-up.
[Collection("Play")]
public class MainSceneTests
{
    const string Chat = "UIRoot/ChatWindow/";
    /// <summary>
    /// Quoted because the path has spaces, unlike the bare paths of the other type commands; the
    /// text to type follows after one space.
    /// </summary>
    const string ChatInput = "\"UIRoot/ChatWindow/Window/Chat Window/Chat Input\"";
    const string Menu = "UIRoot/MainGame_MainFunction/";

    // opens the chat window and sends each line
    static string[] Say(params string[] lines)
    {
        // One click opens the chat, then each line adds type, send and a 15 wait, so Say("a", "b")
        // gives 7 commands. An empty line still sends a type command with nothing after the path.
        return new[] { "click " + Chat + "UIImageButton_Open" }
            .Concat(lines.SelectMany(line => new[] { "type " + ChatInput + " " + line, "click " + Chat + "Window/UIImageButton_Send", "wait 15" }))
            .ToArray();
    }

    static Role Hero(Play play)
    {
        // Single throws unless the account holds exactly one role, so this is only called after
        // the run that created it.
        return play.Server.AccountOf("1429087291").Roles.Single();
    }

    [Fact]
    public void MainSceneOpensItsFourWindowsWithTheRole()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Play.NewRole("screen"));
            foreach (string window in new[] { "PlayerInfo", "MainGame_MainFunction", "MainGame_SubFunction", "ChatWindow" })
                Assert.Contains("[" + window + "]", screen);
            Assert.Contains("UIRoot/PlayerInfo/Window/UILabel_HeroName label: Hero", screen);
            Assert.Contains("UIRoot/PlayerInfo/Window/UILabel_Lv label: 1", screen);
            Assert.Contains("UIRoot/PlayerInfo/Window/UISprite_Gold/UILabel_GoldValue label: 10K", screen);
            Assert.Contains("UIRoot/PlayerInfo/Window/UISprite_Gem/UILabel_GemValue label: 100", screen);
            // the sub menu asks for the login reward when it becomes active, besides the Gift window's own ask
            Assert.True(Regex.Matches(play.Log, "C->S: 16_1 ").Count > 1);
        }
    }

    [Fact]
    public void EachMainMenuButtonOpensAndClosesItsWindow()
    {
        var buttons = new[] { "MainFunction/1_Toggle_Ability", "MainFunction/2_Toggle_Alchemy", "MainFunction/3_Toggle_Trainin",
            "MainFunction/4_Toggle_Soldier", "MainFunction/5_Toggle_Backpack", "MainFunction/6_Toggle_Treasure", "OtherFunction/1_Toggle_Task" };
        var windows = new[] { "Skill", "Alchemy", "Training", "Soldier", "Backpack", "Mining", "TaskNew" };
        using (var play = new Play())
        {
            // a locked function's button is hidden until its dungeon is passed
            string output = play.Run(Play.NewRole(new[] { "click " + Menu + buttons[0] }.Concat(Say("@科技"))
                .Concat(buttons.SelectMany(b => new[] { "click " + Menu + b, "wait 5", "screen", "click " + Menu + b, "wait 5", "screen" })).ToArray()));
            Assert.StartsWith("not found: " + Menu + buttons[0], output);
            // Skip(1) drops the text before the first header, leaving 14 pieces. Piece 2i follows
            // the opening click and 2i+1 the closing one; for example, i = 2 pairs pieces 4 and 5
            // with Training.
            string[] screens = output.Split("[MainGame_MainFunction]").Skip(1).ToArray();
            Assert.Equal(2 * windows.Length, screens.Length);
            for (int i = 0; i < windows.Length; i++)
            {
                Assert.Contains("[" + windows[i] + "]", screens[2 * i]);
                Assert.DoesNotContain("[" + windows[i] + "]", screens[2 * i + 1]);
            }
        }
    }

    [Fact]
    public void AddGemAsksThenSendsTheCheat()
    {
        using (var play = new Play())
        {
            string screen = play.Run(Play.NewRole("click UIRoot/PlayerInfo/Window/UISprite_Gem/UIButton_AddGem", "wait 5", "screen",
                "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 30", "screen"));
            string[] parts = screen.Split("[SecondaryConfirmationBox]");
            Assert.Contains("UIRoot/SecondaryConfirmationBox/Window/ContentBj/Content label: Add Gem", parts[1]);
            // From the starting 100, the cheat leaves 10099, which the label abbreviates to 10.0K.
            // The search starts at the first PlayerInfo after the last box header.
            Assert.Contains("UILabel_GemValue label: 10.0K", parts.Last().Substring(parts.Last().IndexOf("[PlayerInfo]")));
            Assert.Equal(10099, Hero(play).Gem);
        }
    }

    [Fact]
    public void ChatLinesAndCommands()
    {
        using (var play = new Play())
        {
            // Makes three dumps: after a normal line and an empty one, after a 141-character line,
            // and after the three commands. The empty-line prompt is read from the piece before
            // the first main-menu header, the too-long one from the piece before the second.
            string screen = play.Run(Play.NewRole(Say("hello there", "").Concat(new[] { "screen" }).Concat(Say(new string('x', 141)))
                .Concat(new[] { "screen" }).Concat(Say("@开", "@player gold 5", "@科技")).Concat(new[] { "screen" }).ToArray()));
            string[] screens = screen.Split("[MainGame_MainFunction]");
            Assert.Contains("UIRoot/SystemPromptBox/Content label: 发言内容不能为空", screens[0]);
            Assert.Contains("UIRoot/SystemPromptBox/Content label: 发言内容过长", screens[1]);
            // The long line never reaches the log, so it was refused before sending.
            Assert.DoesNotContain("xxx", play.Log);
            Assert.DoesNotContain("at ChatWindowInput.Update", play.Log);
            // Only the chat lines of the last dump are kept, so the earlier lines must still be
            // listed there.
            string area = string.Join("\n", screens.Last().Split('\n').Where(l => l.Contains("Chat Area line: ")));
            Assert.Contains("[CC0033]Me[-]: hello there", area);
            // local: debug mode; the rest as cheats, each answered in the chat
            Assert.Contains("调试模式已开启", area);
            // No cmd line for @开 appears in the log: it is handled inside the program and not
            // sent.
            Assert.DoesNotContain("cmd=开", play.Log);
            Assert.Contains("player gold 5命令执行完成", area);
            Assert.Contains("dungeon mid 1018命令执行完成", area);
            // The 10000 start plus the cheat's 5. The level 10 comes from @科技, answered as the
            // dungeon mid 1018 cheat.
            Assert.Equal(10005, Hero(play).Gold);
            Assert.Equal(10, Hero(play).Lv);
        }
    }

    [Fact]
    public void ClickingACityOpensFBEntrance()
    {
        using (var play = new Play())
        {
            // parts[1] is the dump before the click and parts[2] the one after, so the entrance
            // window must appear only once the city flag is clicked.
            string screen = play.Run(Play.NewRole("screen", "click UIRoot/Camera/Scene/Country_01(Clone)/CityFlag(Clone)", "wait 10", "screen"));
            string[] parts = screen.Split("[MainGame_MainFunction]");
            Assert.DoesNotContain("[FBEntrance]", parts[1]);
            Assert.Contains("[FBEntrance]", parts[2]);
        }
    }

    [Fact]
    public void LevelUpShowsLevelUpToolTipBoxOnce()
    {
        using (var play = new Play())
        {
            // 300 exp takes the role from level 1 to 2. Confirming must close the box, and the
            // second dump must not show it again.
            string screen = play.Run(Play.NewRole(Say("@player exp 300").Concat(new[] { "screen",
                "click UIRoot/LevelUpToolTipBox/Window/UIImageButton_Confirm", "wait 10", "screen" }).ToArray()));
            string[] parts = screen.Split("[MainGame_MainFunction]");
            Assert.Contains("UIRoot/LevelUpToolTipBox/Window/Level label: Lv.2", parts[1]);
            Assert.DoesNotContain("[LevelUpToolTipBox]", parts[2]);
        }
    }
}
