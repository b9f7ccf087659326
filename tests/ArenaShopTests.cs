/*
 * Drives the game from its login screen with scripted click, type, wait and screen commands, and
 * checks both the text dumps those commands return and the role objects the server holds, for the
 * arena, shop, exchange, mining and gift windows. Each test builds roles with NewRole, moves them
 * between the guest account and a second account with Aside, then logs in again with Play. Any
 * change made to a role between runs therefore shows at the next login. The arena tests that need
 * two real players start from HeroBeatsRival, which leaves the guest playing the beaten rival.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The arena, the shop, the exchange, mining and the login reward, from the program's start.
[Collection("Play")]
public class ArenaShopTests
{
    /// <summary>
    /// The account the login enters with; NewRole, Aside and the tests look roles up on it.
    /// </summary>
    const string Guest = "1429087291";
    /// <summary>
    /// Path prefixes that commands and assertions append child names to; a dump line reads as the
    /// full path, then label, sprite or button, then its value.
    /// </summary>
    const string SelectPlayer = "UIRoot/Login_SelectPlayer/Window/";
    const string Sub = "UIRoot/MainGame_SubFunction/SubFunction/";
    /// <summary>
    /// Each target row is named by the target's Cid, and -1 is the row of the target named 竞技场守卫,
    /// so Targets + rival.Cid addresses one row.
    /// </summary>
    const string Targets = "UIRoot/Pvp/Window/ScrollView_Rival/Layout/UIGrid/";
    /// <summary>
    /// The confirm button of the shared confirmation box, used here by the refresh and by the
    /// purchases.
    /// </summary>
    const string Confirm = "UIRoot/SecondaryConfirmationBox/Window/Determine";
    const string Shop = "UIRoot/Shop/Window/";
    const string Mines = "UIRoot/Mining/Window/";

    // makes a role through the program's start; level 10 and the third dungeon open the shop and the arena
    static Role NewRole(Play play, string name)
    {
        // Runs a full login and role creation, ending on the role select window after Create.
        play.Run("wait 60", "click UIRoot/Login_Start/Start", "wait 90",
            "type " + SelectPlayer + "Name " + name, "click " + SelectPlayer + "Create", "wait 120");
        // Single throws unless exactly one role on the guest account has this name.
        Role role = play.Server.AccountOf(Guest).Roles.Single(r => r.Name == name);
        // These are set on the server's object after creation, so they show only from the next
        // login, which Play performs.
        role.Lv = 10;
        role.MainId = 1003;
        return role;
    }

    // puts the guest's role on another account, so that the guest plays another one
    static void Aside(Play play, Role role)
    {
        // Removing the role leaves the guest with only the role created next, so the following
        // login enters as that one, while the moved role still appears among the arena targets.
        play.Server.AccountOf(Guest).Roles.Remove(role);
        play.Server.AccountOf("rival").Roles.Add(role);
    }

    // the guest logs in to the main scene, does the commands and shows the screen
    static string Play(Play play, params string[] commands)
    {
        // No role is created here: Start enters the main scene with the guest's role, and the
        // trailing screen makes the returned output end with a dump of the final state.
        var all = new List<string> { "wait 60", "click UIRoot/Login_Start/Start", "wait 180" };
        all.AddRange(commands);
        all.Add("screen");
        return play.Run(all.ToArray());
    }

    // a rival beside the guest's hero; the hero beats the rival in the arena, then the guest plays the rival
    static Role[] HeroBeatsRival(Play play)
    {
        // Order matters: the rival is created and moved off first, so the hero is the guest's only
        // role when Play logs in and clicks the rival's row.
        Role rival = NewRole(play, "Rival");
        Aside(play, rival);
        Role hero = NewRole(play, "Hero");
        Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60", "click " + Targets + rival.Cid, "wait 200",
            "click UIRoot/BattleSettlement/UIButton_OK", "wait 30");
        // Swaps the accounts, so the next Play logs in as the rival, who should now hold the hero
        // in its BeatBack list.
        Aside(play, hero);
        play.Server.AccountOf("rival").Roles.Remove(rival);
        play.Server.AccountOf(Guest).Roles.Add(rival);
        // Index 0 is the hero and 1 the rival, as the callers unpack them.
        return new[] { hero, rival };
    }

    [Fact]
    public void PvpShowsTheTargetsWithTheirDetailsAndTheRank()
    {
        using (var play = new Play())
        {
            Role rival = NewRole(play, "Rival");
            // With 40 points the rival ranks 1, and the hero, given no points here, shows as No.2
            // in the reward panel.
            rival.Integral = 40;
            Aside(play, rival);
            NewRole(play, "Hero");
            string screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60");
            Assert.Contains(Targets + rival.Cid + "/UILabel_Name label: Rival", screen);
            Assert.Contains(Targets + rival.Cid + "/UILabel_Ranking/UILabel_Value label: 1", screen);
            // Row -1 is listed beside the real rival.
            Assert.Contains(Targets + "-1/UILabel_Name label: 竞技场守卫", screen);
            Assert.Contains("RankingsReward/UILabel_Rank label: No.2", screen);
        }
    }

    [Fact]
    public void PvpRefreshesTheTargetsAfterConfirming()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            // The screen before Determine catches the prompt and the one Play appends catches the
            // state after the refresh; both dumps are in the searched output.
            string screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60", "click UIRoot/Pvp/UIButton_Refresh", "wait 5", "screen",
                "click " + Confirm, "wait 30");
            Assert.Contains("你确定刷新这个列表吗？", screen);
            Assert.Contains("UIButton_Refresh/UISprite_Gem/UILabel_Value label: 60", screen);
            // The refresh request goes out with isUseMoney=1, and the role is left with 50 gems.
            Assert.Contains("14_5 {isUseMoney=1}", play.Log);
            Assert.Equal(50, hero.Gem);
        }
    }

    [Fact]
    public void PvpFightShowsTheBattleAndComesBackWithTheNewPoints()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            // The middle screen is taken while the battle is up, before OK closes the settlement.
            string screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60", "click " + Targets + "-1", "wait 200", "screen",
                "click UIRoot/BattleSettlement/UIButton_OK", "wait 60");
            Assert.Contains("UIRoot/Battle/Enemy/UILabel_HeroName label: 竞技场守卫", screen);
            // The win gives 20 points, which the reopened arena window also shows.
            Assert.Equal(20, hero.Integral);
            // LastIndexOf keeps only the final dump, so [Pvp] there means the arena window came
            // back after the battle, not that an earlier dump listed it.
            string back = screen.Substring(screen.LastIndexOf("[MainGame_MainFunction]"));
            Assert.Contains("[Pvp]", back);
            Assert.Contains("UILabel_MilitaryNum/Value label: 20", back);
        }
    }

    [Fact]
    public void PvpStrikesBack()
    {
        using (var play = new Play())
        {
            Role[] roles = HeroBeatsRival(play);
            Role hero = roles[0], rival = roles[1];
            // The fight must have left an entry with the hero's Cid in the rival's BeatBack list
            // before the rival logs in.
            Assert.Contains(rival.BeatBack, t => t.cid == hero.Cid);
            // The first screen shows the rows before the attack; clicking the hero's row sends
            // 14_8 with the hero's Cid, and the battle that follows has Hero as the enemy.
            string screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60", "screen", "click " + Targets + hero.Cid, "wait 200", "screen",
                "click UIRoot/BattleSettlement/UIButton_OK", "wait 60");
            Assert.Contains(Targets + hero.Cid + "/UIButton_Replay button: enabled", screen);
            Assert.Contains("14_8 {cid=" + hero.Cid + "}", play.Log);
            Assert.Contains("UIRoot/Battle/Enemy/UILabel_HeroName label: Hero", screen);
            Assert.Contains("[Pvp]", screen.Substring(screen.LastIndexOf("[MainGame_MainFunction]")));
        }
    }

    [Fact]
    public void PvpReplaysAReportAndAnUnknownOneShowsItsPrompt()
    {
        using (var play = new Play())
        {
            Role[] roles = HeroBeatsRival(play);
            Role hero = roles[0], rival = roles[1];
            // Replay plays the report of the hero's win, so Hero is on the Our side and Rival on
            // the Enemy side.
            string screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60", "click " + Targets + hero.Cid + "/UIButton_Replay", "wait 200");
            Assert.Contains("UIRoot/Battle/Our/UILabel_HeroName label: Hero", screen);
            Assert.Contains("UIRoot/Battle/Enemy/UILabel_HeroName label: Rival", screen);

            // Single also checks that the fight left exactly one entry; pointing it at report 999
            // makes the replay show a prompt naming that id and open no battle.
            rival.BeatBack.Single().reportID = 999;
            screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60", "click " + Targets + hero.Cid + "/UIButton_Replay", "wait 10");
            Assert.Contains("战报ID999 is null", screen);
            Assert.DoesNotContain("[Battle]", screen);
        }
    }

    [Fact]
    public void PvpClaimsTheRankAndTheRankingRewards()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            const string Rewards = "UIRoot/Pvp/Window/";
            // Claims the ranking reward, then the military rank reward; both buttons are disabled
            // afterwards.
            string screen = Play(play, "click " + Sub + "UIImageButton_Pvp", "wait 60",
                "click " + Rewards + "RankingsReward/UIButton_Get_RankingReward", "wait 10",
                "click " + Rewards + "ScrollView_MilitaryRankReward/UIButton_Get_MilitaryRankReward", "wait 40");
            // rank 1: 10000 gold and 100 gems; the soldier's rank: reward 1, 500 gold
            Assert.Equal(20500, hero.Gold);
            // 200 is the new role's 100 gems plus the rank's 100; the gold above is 10000 + 10000
            // + 500.
            Assert.Equal(200, hero.Gem);
            Assert.Contains("UIButton_Get_RankingReward button: disabled", screen);
            Assert.Contains("UIButton_Get_MilitaryRankReward button: disabled", screen);
        }
    }

    [Fact]
    public void ShopListsItsPagesAndBuysAfterConfirming()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            // Buys the first currency-tab item with gold, dumping while the prompt is up, then
            // switches to the goods tab and buys its first item with gems.
            string screen = Play(play, "click " + Sub + "UIImageButton_Shop", "wait 30", "screen",
                "click " + Shop + "Tab_Currency/UIGrid/ShopItem(Clone)/Front/BuyUseGold", "wait 5", "screen", "click " + Confirm, "wait 20",
                "click " + Shop + "ImageButton_Goods", "wait 5",
                "click " + Shop + "Tab_Goods/UIGrid/ShopItem(Clone)/Front/BuyUseGem", "wait 5", "click " + Confirm, "wait 20");
            Assert.Contains(Shop + "Tab_Currency/UIGrid/ShopItem(Clone)/Front/Name label: 铁剑", screen);
            Assert.Contains("你确定购买物品: 铁剑", screen);
            // The goods tab lists 一袋钻石 under the second ShopItem(Clone), the one the dump marks
            // #2.
            Assert.Contains(Shop + "Tab_Goods/UIGrid/ShopItem(Clone)#2/Front/Name label: 一袋钻石", screen);
            // Gold 10000 less 1000 and gems 100 less 20; the bought sword is a second 20001 beside
            // the new role's own.
            Assert.Equal(9000, hero.Gold);
            Assert.Equal(80, hero.Gem);
            Assert.Equal(2, hero.ItemCount(20001));
            Assert.Equal(10, hero.Materials[0]);
        }
    }

    [Fact]
    public void ShopRefusesWithoutGoldOrGem()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            hero.Gold = 0;
            hero.Gem = 0;
            // With both purses empty each purchase stops at its own prompt: no confirmation box
            // opens and no 10_3 request is sent.
            string screen = Play(play, "click " + Sub + "UIImageButton_Shop", "wait 30",
                "click " + Shop + "Tab_Currency/UIGrid/ShopItem(Clone)/Front/BuyUseGold", "wait 5", "screen",
                "click " + Shop + "ImageButton_Goods", "wait 5", "click " + Shop + "Tab_Goods/UIGrid/ShopItem(Clone)/Front/BuyUseGem", "wait 5");
            Assert.Contains("金币不足", screen);
            Assert.Contains("钻石不足", screen);
            Assert.DoesNotContain("[SecondaryConfirmationBox]", screen);
            Assert.DoesNotContain("10_3", play.Log);
        }
    }

    [Fact]
    public void ShopRealMoneyItemEndsUnpaid()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            // The goods tab's first item is bought through its BuyUseGold button and confirmed.
            string screen = Play(play, "click " + Sub + "UIImageButton_Shop", "wait 30", "click " + Shop + "ImageButton_Goods", "wait 5",
                "click " + Shop + "Tab_Goods/UIGrid/ShopItem(Clone)/Front/BuyUseGold", "wait 5", "screen", "click " + Confirm, "wait 30");
            Assert.Contains("你确定购买物品: 一袋钻石", screen);
            // The confirmed buy sends 10_3 with id=4 and logs p1012_payload, yet the role keeps
            // 100 gems and 10000 gold.
            Assert.Contains("10_3 {id=4", play.Log);
            Assert.Contains("p1012_payload", play.Log);
            Assert.Equal(100, hero.Gem);
            Assert.Equal(10000, hero.Gold);
        }
    }

    [Fact]
    public void ExchangeTurnsGemIntoGoldAndRefusesWithoutGem()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            // One exchange takes the new role's 100 gems to 90 and its 10000 gold to 11100.
            string screen = Play(play, "click " + Sub + "UIImageButton_Exchange", "wait 30", "click UIRoot/Exchange/UIImageButton_Exchange", "wait 20");
            Assert.Equal(90, hero.Gem);
            Assert.Equal(11100, hero.Gold);
            Assert.Contains("UIRoot/Exchange/Window/Gem/Value label: 20", screen);

            // With no gems the same click only shows the prompt, and the gold stays at the 11100
            // of the first exchange.
            hero.Gem = 0;
            screen = Play(play, "click " + Sub + "UIImageButton_Exchange", "wait 30", "click UIRoot/Exchange/UIImageButton_Exchange", "wait 10");
            Assert.Contains("钻石不足", screen);
            Assert.Equal(11100, hero.Gold);
        }
    }

    [Fact]
    public void MiningDigsShowsTheRewardsOpensTheDoorAndReturns()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            const string Layer1 = Mines + "UIGrid_Mining_Layer_1/";
            // Digs cells 1:0, 2:0 and 3:0 of layer 1, dumps, clicks 3:0 again once it shows the
            // door, dumps, then presses Return; Play adds the last dump.
            string screen = Play(play, "click UIRoot/MainGame_MainFunction/MainFunction/6_Toggle_Treasure", "wait 30",
                "click " + Layer1 + "1:0", "wait 10", "click " + Layer1 + "2:0", "wait 10", "click " + Layer1 + "3:0", "wait 10", "screen",
                "click " + Layer1 + "3:0", "wait 60", "screen", "click " + Mines + "Return", "wait 60");
            // Each dump begins at the main function bar, so parts[0] is the output before the
            // first dump and parts 1 to 3 are the dumps after digging, after the door and after
            // Return.
            string[] parts = screen.Split(new[] { "[MainGame_MainFunction]" }, StringSplitOptions.None);
            string dug = parts[1], next = parts[2], back = parts[3];
            Assert.Contains(Layer1 + "1:0 sprite: Mining_Open", dug);
            Assert.Contains(Layer1 + "3:0 sprite: Mining_Door", dug);
            // Three of six cells dug, matching the three nonzero entries in the role's first
            // mining layer.
            Assert.Contains(Mines + "RemainingTitle/value label: 3/6", dug);
            Assert.Equal(3, hero.Mining[0].pos.Count(p => p != 0));
            Assert.Contains(Mines + "UIGrid_Mining_Layer_2/1:0 sprite: Mining_Soil", next);
            // The second dump shows only layer 2 with Return enabled; after Return layer 1 is back
            // with its door and Return is disabled.
            Assert.DoesNotContain(Layer1, next);
            Assert.Contains(Mines + "Return button: enabled", next);
            Assert.Contains(Layer1 + "3:0 sprite: Mining_Door", back);
            Assert.Contains(Mines + "Return button: disabled", back);
        }
    }

    [Fact]
    public void GiftShowsTheCountdownAndClaimsWhenDue()
    {
        using (var play = new Play())
        {
            Role hero = NewRole(play, "Hero");
            // Right after the role is made the gift is not due: Enter stays disabled, the click
            // claims nothing and the time label reads 03 or 04 before the colon.
            string screen = Play(play, "click " + Sub + "UIImageButton_Gift", "wait 10", "click UIRoot/Gift/Window/Enter", "wait 10");
            Assert.Contains("UIRoot/Gift/Window/Enter button: disabled", screen);
            Assert.Matches("UIRoot/Gift/Window/Enter/Time label: 0[34]:[0-5][0-9]", screen);
            Assert.Contains("UIRoot/Gift/Window/ContentBj/0/UILabel_Value label: 500", screen);
            Assert.Equal(1, hero.GiftLevel);

            // Setting the due time to now on the server's object makes the next login find the
            // gift claimable.
            hero.GiftDue = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            screen = Play(play, "click " + Sub + "UIImageButton_Gift", "wait 10", "screen", "click UIRoot/Gift/Window/Enter", "wait 20");
            Assert.Contains("UIRoot/Gift/Window/Enter button: enabled", screen);
            Assert.Equal(2, hero.GiftLevel);
            // The claim moves to level 2 and pays the 500 shown before, 10000 + 500.
            Assert.Equal(10500, hero.Gold);
            // Only the last Gift listing is searched, the one dumped after the claim.
            Assert.Contains("UIRoot/Gift/Window/ContentBj/0/UILabel_Value label: 50", screen.Substring(screen.LastIndexOf("[Gift]")));
        }
    }
}
