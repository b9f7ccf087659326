using System.Collections.Generic;
using System.Linq;
using Xunit;

// Backpack, the item and equipment tooltips and Alchemy, from the program's start against the server stand-in.
[Collection("Play")]
public class BackpackTests
{
    const string Guest = "1429087291";
    const string Bag = "UIRoot/Backpack/Items/ItemBar/UIGrid/tab_1/";
    const string Slot = "UIRoot/Backpack/EquipmentBox/UIGrid/";
    const string ItemTip = "UIRoot/ItemToolTipBox/Window/";
    const string Alchemy = "UIRoot/Alchemy/Window/";

    // a guest creates a role and opens the Backpack; then the commands
    static string[] NewRole(params string[] then)
    {
        var commands = new List<string> { "wait 60", "click UIRoot/Login_Start/Start", "wait 90",
            "type UIRoot/Login_SelectPlayer/Window/Name Hero", "click UIRoot/Login_SelectPlayer/Window/Create", "wait 200" };
        commands.AddRange(then);
        return commands.ToArray();
    }

    // the guest's role logs straight in; then the commands
    static string[] Again(params string[] then)
    {
        var commands = new List<string> { "wait 60", "click UIRoot/Login_Start/Start", "wait 200" };
        commands.AddRange(then);
        return commands.ToArray();
    }

    const string OpenBackpack = "click UIRoot/MainGame_MainFunction/MainFunction/5_Toggle_Backpack";

    static Role RoleOf(Play play) { return play.Server.AccountOf(Guest).Roles.Single(); }

    static core.itemInfo.data Item(Role role, int typeID) { return role.Items.FirstOrDefault(x => x.typeID == typeID); }

    [Fact]
    public void BackpackShowsItemsAndEquipment()
    {
        using (var play = new Play())
        {
            play.Run(NewRole());
            Role role = RoleOf(play);
            role.Equipped.Add(Item(role, 20001).sid);
            string screen = play.Run(Again(OpenBackpack, "wait 30", "screen"));
            Assert.Contains(Slot + "1/EquipMent_Icon sprite: Item_20001", screen);
            Assert.Contains(Bag + "12/Icon sprite: Item_30001", screen);
            Assert.Contains(Bag + "12/Num label: 2", screen);
            Assert.Contains(Bag + "13/Icon sprite: Item_40001", screen);
            Assert.Contains(Bag + "13/Num label: 3", screen);
            Assert.Contains("UIRoot/Backpack/PlayerInfo/UIGrid/Strong/Value label: 17", screen);
        }
    }
}
