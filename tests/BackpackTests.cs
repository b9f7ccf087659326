/*
 * Creates a role through the program's start, changes its items, equipment, purse and stats
 * directly on the server's account, and logs in again to check how the backpack, tooltips and
 * Alchemy window show and change them. Play.NewRole creates the role and can run commands after
 * it, while Play.Enter logs the existing role in and runs its commands. Changes made between the
 * two runs therefore appear at the second login. Each test reads the output with Screens or plain
 * Contains and then checks the server's role.
 */
using System.Linq;
using Xunit;

// Backpack, the item and equipment tooltips and Alchemy, from the program's start against the server stand-in.
[Collection("Play")]
public class BackpackTests
{
    const string Guest = "1429087291";
    /// <summary>
    /// Backpack cells of this grid: with nothing equipped the new role's items sit in 12 (20001),
    /// 13 (30001, two) and 14 (40001, three), and an equipped item leaves the grid so those after
    /// it move up one cell.
    /// </summary>
    const string Bag = "UIRoot/Backpack/Items/ItemBar/UIGrid/tab_1/";
    const string Slot = "UIRoot/Backpack/EquipmentBox/UIGrid/";
    const string ItemTip = "UIRoot/ItemToolTipBox/Window/";
    const string Alchemy = "UIRoot/Alchemy/Window/";

    const string OpenBackpack = "click UIRoot/MainGame_MainFunction/MainFunction/5_Toggle_Backpack";

    // the dumps of the screen commands, from the main function bar on (prompt boxes come before it, in the dump before)
    static string[] Screens(string output) { return output.Split("[MainGame_MainFunction]"); }

    /// <summary>
    /// Single throws unless the guest holds exactly one role.
    /// </summary>
    static Role RoleOf(Play play) { return play.Server.AccountOf(Guest).Roles.Single(); }

    /// <summary>
    /// FirstOrDefault gives null when the role has no item of that type, which the sell test
    /// checks; callers reading sid or count need the item to exist.
    /// </summary>
    static core.itemInfo.data Item(Role role, int typeID) { return role.Items.FirstOrDefault(x => x.typeID == typeID); }

    [Fact]
    public void BackpackShowsItemsAndEquipment()
    {
        using (var play = new Play())
        {
            // The first run only creates the role; the equipment is added on the server and the
            // second login shows it.
            play.Run(Play.NewRole());
            Role role = RoleOf(play);
            // Equipping here is just adding the item's sid to Equipped.
            role.Equipped.Add(Item(role, 20001).sid);
            string screen = play.Run(Play.Enter(OpenBackpack, "wait 30", "screen"));
            Assert.Contains(Slot + "1/EquipMent_Icon sprite: Item_20001", screen);
            Assert.Contains(Bag + "12/Icon sprite: Item_30001", screen);
            Assert.Contains(Bag + "12/Num label: 2", screen);
            Assert.Contains(Bag + "13/Icon sprite: Item_40001", screen);
            Assert.Contains(Bag + "13/Num label: 3", screen);
            // With the sword equipped Strong reads 17; the drag test shows 12 without it.
            Assert.Contains("UIRoot/Backpack/PlayerInfo/UIGrid/Strong/Value label: 17", screen);
        }
    }

    [Fact]
    public void ItemIsEquippedByDragAndUnequippedByDragBack()
    {
        using (var play = new Play())
        {
            // Drags the cell-12 sword onto slot 1, then drags it back onto cell 15; it returns to
            // cell 12, not 15.
            string screen = play.Run(Play.NewRole(OpenBackpack, "wait 30", "drag " + Bag + "12/Icon " + Slot + "1/EquipMent_Icon", "wait 20", "screen",
                "drag " + Slot + "1/EquipMent_Icon " + Bag + "15/Icon", "wait 20", "screen"));
            // screens[1] is the dump after equipping and screens[2] the one after unequipping.
            string[] screens = Screens(screen);
            Assert.Contains(Slot + "1/EquipMent_Icon sprite: Item_20001", screens[1]);
            Assert.Contains(Bag + "12/Icon sprite: Item_30001", screens[1]);
            Assert.Contains("Strong/Value label: 17", screens[1]);
            Assert.Contains(Slot + "1/EquipMent_Icon sprite: NONE", screens[2]);
            Assert.Contains(Bag + "12/Icon sprite: Item_20001", screens[2]);
            Assert.Contains("Strong/Value label: 12", screens[2]);
            Assert.Empty(RoleOf(play).Equipped);
        }
    }

    [Fact]
    public void EquipmentAboveTheHerosLevelIsRefused()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            // The added 20003 follows the three starting items, in cell 15.
            RoleOf(play).Items.Add(new core.itemInfo.data { sid = 9, typeID = 20003, count = 1 });
            string screen = play.Run(Play.Enter(OpenBackpack, "wait 30", "drag " + Bag + "15/Icon " + Slot + "4/EquipMent_Icon", "wait 5", "screen"));
            // The level prompt shows, slot 4 stays empty and nothing is recorded as equipped.
            Assert.Contains("等级不足,无法装备", screen);
            Assert.Contains(Slot + "4/EquipMent_Icon sprite: NONE", screen);
            Assert.Empty(RoleOf(play).Equipped);
        }
    }

    [Fact]
    public void ItemTooltipSellsAfterConfirming()
    {
        using (var play = new Play())
        {
            // Cell 14 holds the 40001 stack; the first screen is taken with the sale prompt up,
            // the second after Determine.
            string screen = play.Run(Play.NewRole(OpenBackpack, "wait 30", "click " + Bag + "14/Icon", "wait 10", "click " + ItemTip + "SellButton", "wait 10", "screen",
                "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 20", "screen"));
            string[] screens = Screens(screen);
            Assert.Contains("确定出售该物品吗?", screens[1]);
            // Only the part of the second dump before any tooltip listing is searched, so the
            // check is that the grid no longer shows the item.
            Assert.DoesNotContain("Item_40001", screens[2].Split("[ItemToolTipBox]")[0]);
            Assert.Null(Item(RoleOf(play), 40001));
            // The whole stack is gone and the purse rose by 15 from 10000.
            Assert.Equal(10015, RoleOf(play).Gold);
        }
    }

    [Fact]
    public void ItemTooltipUsesAConsumable()
    {
        using (var play = new Play())
        {
            // with the guide skipped, the click that opens the tooltip no longer closes it again
            string screen = play.Run(Play.NewRole("click UIRoot/GuideTalk/Skip", "wait 10", "click UIRoot/SecondaryConfirmationBox/Window/Determine", "wait 30",
                OpenBackpack, "wait 30", "click " + Bag + "14/Icon", "wait 10", "screen",
                "click " + ItemTip + "UseButton", "wait 20", "screen"));
            string[] screens = Screens(screen);
            // A consumable's tooltip button reads 使用; using it takes food to 150/200, leaves 2 of
            // the 3, and closes the tooltip.
            Assert.Contains(ItemTip + "UseButton/Label label: 使用", screens[1]);
            Assert.Contains("UISlider_Food/UILabel_Vale label: 150/200", screens[2]);
            Assert.Contains(Bag + "14/Num label: 2", screens[2]);
            Assert.DoesNotContain("[ItemToolTipBox]", screens[2]);
        }
    }

    [Fact]
    public void ConsumableIsRefusedWithFullFood()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            // With food full the use is refused with the prompt and the stack stays at 3.
            RoleOf(play).PowerPoint = 200;
            string screen = play.Run(Play.Enter(OpenBackpack, "wait 30", "click " + Bag + "14/Icon", "wait 10", "click " + ItemTip + "UseButton", "wait 10", "screen"));
            Assert.Contains("体力已满", screen);
            Assert.Equal(3, Item(RoleOf(play), 40001).count);
        }
    }

    [Fact]
    public void ItemTooltipMergesFragments()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            Role role = RoleOf(play);
            // MainId 1001 meets the dungeon condition whose prompt the refusal test shows, and
            // five fragments are enough to merge.
            role.MainId = 1001;
            Item(role, 30001).count = 5;
            string screen = play.Run(Play.Enter(OpenBackpack, "wait 30", "click " + Bag + "13/Icon", "wait 10", "screen",
                "click " + ItemTip + "UseButton", "wait 20", "screen"));
            string[] screens = Screens(screen);
            // The merge uses all five fragments and 100 gold, 10000 to 9900, giving a second
            // 20001.
            Assert.Contains(ItemTip + "UseButton/Label label: 合并", screens[1]);
            Assert.DoesNotContain("Item_30001", screens[2]);
            Assert.Equal(2, role.Items.Count(x => x.typeID == 20001));
            Assert.Equal(9900, role.Gold);
        }
    }

    [Fact]
    public void MergeIsRefusedWithoutEnoughFragmentsGoldOrGem()
    {
        using (var play = new Play())
        {
            // With the new role's starting progress the prompt containing 通关 comes up, though it
            // also has too few fragments.
            string screen = play.Run(Play.NewRole(OpenBackpack, "wait 30", "click " + Bag + "13/Icon", "wait 10", "click " + ItemTip + "UseButton", "wait 10", "screen"));
            Assert.Contains("通关", screen);
            Role role = RoleOf(play);
            // The dungeon condition is then met but the purse holds 100 gold and no gems; 30002
            // and 30003 are added with five each, in cells 15 and 16.
            role.MainId = 1001;
            role.Gold = 100;
            role.Gem = 0;
            role.Items.Add(new core.itemInfo.data { sid = 8, typeID = 30002, count = 5 });
            role.Items.Add(new core.itemInfo.data { sid = 9, typeID = 30003, count = 5 });
            screen = play.Run(Play.Enter(OpenBackpack, "wait 30",
                "click " + Bag + "13/Icon", "wait 10", "click " + ItemTip + "UseButton", "wait 10", "screen",
                "click " + Bag + "15/Icon", "wait 10", "click " + ItemTip + "UseButton", "wait 10", "screen",
                "click " + Bag + "16/Icon", "wait 10", "click " + ItemTip + "UseButton", "wait 10", "screen"));
            // IndexOf finds the first of each prompt, so the assertion checks the fragment, gold
            // and gem prompts appear in the order of the three clicks.
            int fragments = screen.IndexOf("碎片数量不足"), gold = screen.IndexOf("金币不足"), gem = screen.IndexOf("钻石不足");
            Assert.True(0 <= fragments && fragments < gold && gold < gem);
            // No refusal consumed anything: counts stay 2, 5 and 5, and gold 100.
            Assert.Equal(new[] { 2, 5, 5 }, new[] { 30001, 30002, 30003 }.Select(id => Item(role, id).count));
            Assert.Equal(100, role.Gold);
        }
    }

    [Fact]
    public void EquipmentTooltipUnequips()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            Role role = RoleOf(play);
            role.Equipped.Add(Item(role, 20001).sid);
            // Clicking an equipped slot opens the equipment tooltip, whose 卸下 button unequips the
            // sword.
            string screen = play.Run(Play.Enter(OpenBackpack, "wait 30", "click " + Slot + "1/EquipMent_Icon", "wait 10", "screen",
                "click UIRoot/EquipmentToolTipBox/Window/UseButton", "wait 20", "screen"));
            string[] screens = Screens(screen);
            Assert.Contains("UIRoot/EquipmentToolTipBox/Window/Name label: 铁剑", screens[1]);
            Assert.Contains("UIRoot/EquipmentToolTipBox/Window/UseButton/Label label: 卸下", screens[1]);
            Assert.Contains(Slot + "1/EquipMent_Icon sprite: NONE", screens[2]);
            Assert.Contains(Bag + "12/Icon sprite: Item_20001", screens[2]);
            Assert.Empty(role.Equipped);
        }
    }

    [Fact]
    public void AlchemyMixesAndDrinks()
    {
        using (var play = new Play())
        {
            play.Run(Play.NewRole());
            Role role = RoleOf(play);
            role.MainId = 1002;
            // gem1 is picked before Debugging mixes; the first screen shows the mix and the second
            // the result of Drink.
            string screen = play.Run(Play.Enter("click UIRoot/MainGame_MainFunction/MainFunction/2_Toggle_Alchemy", "wait 30",
                "click " + Alchemy + "BuyAgentia/UIGrid/gem1", "click " + Alchemy + "Debugging", "wait 20", "screen",
                "click " + Alchemy + "Drink", "wait 20", "screen"));
            string[] screens = Screens(screen);
            Assert.Contains(Alchemy + "Debugging/Label label: 继续混合", screens[1]);
            Assert.Contains(Alchemy + "Drink button: enabled", screens[1]);
            // The mix took 5 gems and no gold.
            Assert.Equal(new[] { 10000, 95 }, new[] { role.Gold, role.Gem });
            // The expected bonuses are read from role.Alchemy after the run, so the checks hold
            // for whatever values the role ends with.
            Assert.Contains(Alchemy + "Results/UIGrid/stamina/Label label: [96ff00]+" + role.Alchemy[2], screens[1]);
            Assert.Contains(Alchemy + "Results/UIGrid/intelligence/Label label: [96ff00]+" + role.Alchemy[3], screens[1]);
            Assert.Contains(Alchemy + "Debugging/Label label: 混合", screens[2]);
            Assert.Contains(Alchemy + "Drink button: disabled", screens[2]);
            // After Drink, strength and agility read 12 plus the first two Alchemy values, while
            // the results panel showed the third and fourth.
            Assert.Contains(Alchemy + "HeroInfo/UIGrid/strong/Label label: 12+" + role.Alchemy[0], screens[2]);
            Assert.Contains(Alchemy + "HeroInfo/UIGrid/agility/Label label: 12+" + role.Alchemy[1], screens[2]);
        }
    }
}
