using System;
using System.Threading;
using Xunit;

// The in-game test suite, and the guild wrappers against the server stand-in.
[Collection("Play")]
public class RemainingTests
{
    [Fact]
    public void InGameTestSuiteRunsItsFixture()
    {
        using (var play = new Play())
        {
            play.Run("wait 5", "attach SceneRoot UnitTestMonitor", "wait 10");
            Assert.Contains("[测试用例结束] TestMessageParams", play.Log);
            Assert.Contains("[测试固件结束: 总共 5 测试用例] JsonTestFixture", play.Log);
        }
    }

    static NetworkPacket reply;

    // Runs the client's main-thread queue (Main.Update's work) until the reply arrives.
    static NetworkPacket Await(int mainId, int subId)
    {
        reply = null;
        MessageDispatchManager.MessageHandler handler = packet => reply = packet;
        NetworkProtocol.RegisterHandler(mainId, subId, handler);
        // Pumps up to 500 times with 10 ms sleeps, about five seconds. The handler is removed even
        // when nothing came, before the assert fails.
        for (int i = 0; i < 500 && reply == null; i++)
        {
            UnityMainThread.getInstance().Update();
            Thread.Sleep(10);
        }
        NetworkProtocol.UnregisterHandler(mainId, subId, handler);
        Assert.NotNull(reply);
        return reply;
    }

    [Fact]
    public void GuildWrapperRequestGetsItsReply()
    {
        using (var play = new Play())
        {
            Account account = play.Server.AccountOf("guildmaster");
            account.Key = "key";
            // The thread manager is started before logging in. Each step then waits for its reply:
            // the role list after login (1_18), the list again after creating, and 1_21 after
            // entering.
            ThreadMgr.getInstance().init();
            LoginMgr.getInstance().login2Game("127.0.0.2", play.Server.GamePort, account.Uid.ToString(), "key");
            Await(1, 18);
            NetInterface.client2game.p0113_createRole.Request(1, "Master");
            var roles = Await(1, 18).GetPacketData<client2game.s2c.p0112_roleList.data>();
            NetInterface.client2game.p0114_enterGame.Request(roles.roleList[0].cid);
            Await(1, 21);

            NetInterface.client2game.p1705_guildCreate.Request("Lions", "roar", 0, 1);
            Assert.Equal(1, Await(23, 6).GetPacketData<client2game.s2c.p1706_guildCreateResult.data>().result);
            NetInterface.client2game.p1701_askGuildInfo.Request();
            var info = Await(23, 2).GetPacketData<client2game.s2c.p1702_guildInfo.data>();
            Assert.Equal("Lions", info.guildInfo.guildName);
            // Disconnects the shared client before Dispose stops the server.
            GameClient.getInstance().disconnect();
        }
    }
}

// The web page's start message, handed to the player's "Game" object as the host does.
[Collection("Engine")]
public class WebStartTests
{
    [Fact]
    public void StartMessageGivesTheWebUserAndServer()
    {
        UnityEngine.GameObject game = UnityEngine.GameObject.Find("Game") ?? new UnityEngine.GameObject("Game");
        // The component is added only when missing, since the Game object may already exist.
        if (game.GetComponent<WebProxy>() == null)
            game.AddComponent<WebProxy>();
        game.SendMessage("StartMyGame", "127.0.0.2:8600#web1&secret#3#cdn");
        Assert.True(WebPlugin.IsValid());
        Assert.Equal("web1", WebPlugin.GetUserName());
        Assert.Equal("secret", WebPlugin.GetPassword());
        Assert.Equal("127.0.0.2", WebPlugin.GetServer());
        Assert.Equal(8600, WebPlugin.GetServerPort());
        Assert.Equal("3", WebPlugin.GetServerId());

        // without a port the center server's; an empty message leaves it invalid
        game.SendMessage("StartMyGame", "127.0.0.2#web2");
        Assert.Equal(LoginDef.CenterServerPort, WebPlugin.GetServerPort());
        game.SendMessage("StartMyGame", "");
        Assert.False(WebPlugin.IsValid());
    }
}
