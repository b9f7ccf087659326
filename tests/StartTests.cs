/*
 * Drives the login flow end to end. Each test opens a Play, feeds Run a script of wait, click,
 * type and screen commands, then checks the returned screen text, Play.Log and the roles the
 * server object keeps for the account. The three cases are a first start that stops at role
 * creation, a created role reaching the main scene and entering it again on a second start, and
 * names that are refused.
 */
using System.Linq;
using Xunit;

// The start: the program logs in through the center and game servers of the stand-in on loopback.
[Collection("Play")]
public class StartTests
{
    /// <summary>
    /// Prefix of the role-creation window; the Name field and the Create button are addressed under
    /// it.
    /// </summary>
    const string SelectPlayer = "UIRoot/Login_SelectPlayer/Window/";

    [Fact]
    public void GuestWithoutRoleLandsOnRoleCreation()
    {
        using (var play = new Play())
        {
            string screen = play.Run("wait 60", "click UIRoot/Login_Start/Start", "wait 90", "screen");
            Assert.Contains("[Login_SelectPlayer]", screen);
            Assert.Contains("Server 1", play.Log);
            Assert.DoesNotContain("203.0.113.10", play.Log);
        }
    }

    [Fact]
    public void CreatedRoleEntersTheMainScene()
    {
        using (var play = new Play())
        {
            string screen = play.Run("wait 60", "click UIRoot/Login_Start/Start", "wait 90",
                "type " + SelectPlayer + "Name Hero", "click " + SelectPlayer + "Create", "wait 200", "screen");
            Assert.Contains("[MainGame_MainFunction]", screen);
            Assert.Contains("UILabel_HeroName label: Hero", screen);
            // Single also proves exactly one role was made, since it throws on zero or several.
            Assert.Equal("Hero", play.Server.AccountOf("1429087291").Roles.Single().Name);

            // a second start logs the same account straight into its role
            screen = play.Run(Play.Enter("screen"));
            Assert.Contains("UILabel_HeroName label: Hero", screen);
        }
    }

    [Theory]
    [InlineData("", "请输入名字")]
    [InlineData("H", "名字长度需在2到32个字符之间")]
    [InlineData("He@ro", "名字含有非法字符")]
    public void RefusedNameShowsItsMessageAndMakesNoRole(string name, string message)
    {
        using (var play = new Play())
        {
            string screen = play.Run("wait 60", "click UIRoot/Login_Start/Start", "wait 90",
                "type " + SelectPlayer + "Name " + name, "click " + SelectPlayer + "Create", "wait 5", "screen");
            Assert.Contains(message, screen);
            // An empty Roles list shows that no role was made for any of the three refused names.
            Assert.Empty(play.Server.AccountOf("1429087291").Roles);
        }
    }
}
