/*
 * Runs the character creation window. On each open it builds a shuffled grid of avatars from the
 * choose-avatar table, selects the first one, and proposes a random name that matches the selected
 * avatar's gender. Selecting an avatar records its table ID, which is later sent as the class ID
 * of the create-role request, and picking an avatar of the other gender rerolls the name. Every
 * frame the name length is checked so that a too-long warning appears once per overflow. Create
 * validates the name, sends the request and locks the button for 15 seconds. The server's role
 * list and create-failure packets are handled by handlers registered at init, and closing destroys
 * the grid items so the next open rebuilds them.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class SelectPlayerUILgic : UILogic
{
    /// <summary>
    /// Used both by the per-frame length warning and by the length check on create.
    /// </summary>
    protected const int Max_Name_Characters = 32;

    private UIInput heroName;
    private UIImageButton create;
    private UILabel createLabel;
    private UIImageButton dice;
    /// <summary>
    /// Holds the items in display order after shuffling; it is cleared when the window closes.
    /// </summary>
    private List<GameObject> roleItemList = new List<GameObject>();
    /// <summary>
    /// Holds the selected avatar's table ID, parsed from the item name, not its grid position.
    /// </summary>
    private int curSelectIndex;
    /// <summary>
    /// Remembers the previous avatar's gender so that the name is rerolled only when the gender
    /// actually changes.
    /// </summary>
    private PlayerGender lastRoleGender;
    private GameObject lastRoleObject;
    private string randomName = string.Empty;
    private UIGrid uiGrid;
    private UIImageButton btnSignIn;

    // 随机名字表数据
    List<string> dudes1List;
    List<string> dudes2List;
    List<string> ladies1List;
    List<string> ladies2List;
    List<string> places1List;
    List<string> places2List;

    /// <summary>
    /// Lets the too-long tip fire once per overflow instead of on every frame.
    /// </summary>
    protected bool canExceedTipShow = true;

    private void CreateRoleItem()
    {
        Dictionary<int, item_chooseavatar> chooseAvatarDic = TableManager.GetChooseAvatarTableDic();
        int grid = 0;

        // 打乱数据 
        List<item_chooseavatar> chooseAvatarList = new List<item_chooseavatar>();
        foreach (var chooseAvatar in chooseAvatarDic.Values)
        {
            chooseAvatarList.Add(chooseAvatar);
        }

        List<item_chooseavatar> chooseAvatarListNew = new List<item_chooseavatar>();
        chooseAvatarListNew.Clear();

        // 打乱数据顺序
        for (int i = chooseAvatarList.Count, j = 0; j < i; j++)
        {
            int index = Random.Range(0, chooseAvatarList.Count);
            chooseAvatarListNew.Add(chooseAvatarList[index]);
            chooseAvatarList.Remove(chooseAvatarList[index]);
        }


        foreach (var chooseAvatar in chooseAvatarListNew)
        {
            // Incremented before use, so positions are 1-based.
            grid++;
            string locationPath = "SelecePlayer/RoleImage";
            GameObject roleObject = ResourcesEx.CreatePrefabToUIGrid(grid, locationPath, uiGrid);

            // The "Item_" prefix and table ID are parsed back in SelectClick by splitting on '_';
            // for example, "Item_7" gives 7.
            roleObject.transform.name = "Item_" + chooseAvatar.ID;
            UISprite icon = roleObject.transform.FindChild("icon").GetComponent<UISprite>();
            icon.spriteName = chooseAvatar.Icon;
            UIEventListener.Get(roleObject).onClick = SelectClick;

            Vector3 position = roleObject.transform.localPosition;
            // Grid 1 gives x 0 and grid 2 gives x 150, which matches the cellWidth set below
            // before the grid repositions.
            position.x = (grid - 1) * 150;
            roleObject.transform.localPosition = position;
            roleItemList.Add(roleObject);
        }

        uiGrid.cellWidth = 150;
        uiGrid.repositionNow = true;

        // SelectClick immediately replaces this value with the first item's ID; the avatar table
        // must not be empty, or the index 0 access fails.
        curSelectIndex = 1;
        SelectClick(roleItemList[0]);
    }

    public override void OnInitEvent(Window _win)
    {
        heroName = _win.GetComponent<UIInput>("Window/Name");    
        create = _win.GetComponent<UIImageButton>("Window/Create");          
        createLabel = create.transform.FindChild("Label").GetComponent<UILabel>(); 
        dice = _win.GetComponent<UIImageButton>("Window/dice");       
        uiGrid = _win.GetComponent<UIGrid>("Layout/UIGrid");        
        btnSignIn = _win.GetComponent<UIImageButton>("ToLogin");

        UIEventListener.Get(dice.gameObject).onClick = OnDiceClick;      
        UIEventListener.Get(create.gameObject).onClick = OnCreateHero;
        UIEventListener.Get(btnSignIn.gameObject).onClick = OnSignIn;

        // Handlers are registered once at init, not per open.
        NetworkProtocol.RegisterHandler(NetworkProtocol.ModuleType.LoginType, (int)LoginProtocol.MessageID.ASK_ROLELIST, OnGetAskRoleList);    
        NetworkProtocol.RegisterHandler(NetworkProtocol.ModuleType.LoginType, (int)LoginProtocol.MessageID.ASK_CREATEROLEFAIL, OnGetAskCreateRoleFail);
        
        // 必须是Debug模式才显示
        btnSignIn.gameObject.SetActive(DebugMonitor.IsDebugMode());

        base.OnInitEvent(_win);
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
        // Items are rebuilt on every open, and OnClose destroys them, so each open pairs with one
        // close to avoid duplicate items.
        CreateRoleItem();
        createLabel.text = "进入";
        create.isEnabled = true;

        // A name typed or generated earlier is kept across reopenings.
        if (heroName.value == string.Empty)
        {
            heroName.value = RandomName();
        }
    }

    public override void OnUpdateEvent(Window _win)
    {
        // For example, typing a 33rd character shows the tip once; deleting back to 32 rearms the
        // flag, so a new overflow shows it again.
        if (heroName.value.Length > Max_Name_Characters)
        {
            if (canExceedTipShow)
            {
                canExceedTipShow = false;
                MessageUtility.ModifyMessage(103);
            }
        }
        else
        {
            canExceedTipShow = true;
   
        }
    }

    public override void OnClose(Window _window)
    {
        base.OnClose(_window);
        roleItemList.Clear();
        CommonUtility.DestroyAllChildControls(uiGrid.gameObject);
    }

    private void SelectClick(GameObject _obj)
    {
        // Clicking the already-selected item does nothing.
        if (lastRoleObject != null && lastRoleObject == _obj)
        {
            return;
        }

        // Restores the previous item's border colour and scale before highlighting the new one.
        if (lastRoleObject != null)
        {
            GameObject border = lastRoleObject.transform.FindChild("background").transform.gameObject;
            UISprite sprite = border.GetComponent<UISprite>();
            sprite.color = Color.white;
            lastRoleObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        GameObject border1 = _obj.transform.FindChild("background").transform.gameObject;
        UISprite sprite1 = border1.GetComponent<UISprite>();

        string[] values = _obj.name.Split('_');
        int chooseAvatarID = System.Convert.ToInt32(values[1]);
        curSelectIndex = chooseAvatarID;

        if (_obj != lastRoleObject)
        {
            // Flips the new item's border between white and red, so a freshly selected item turns
            // red.
            if(sprite1.color == Color.white)
            {
                sprite1.color = Color.red;
            }
            else
            { 
                sprite1.color = Color.white;
            }


            lastRoleObject = _obj;
        }
        else
        {
            lastRoleObject = null;
        }

        // Assumes the hero data already exists, unlike RandomName, which checks for null.
        HeroInfoData curHeroInfoData = GameData.globalData.playerData.heroInfoData;

        item_chooseavatar chooseAvatar = TableManager.GetChooseAvatarConfig(curSelectIndex);

        if (chooseAvatar != null)
        {
            curHeroInfoData.CurHeroInfo.iconName = chooseAvatar.Icon;
            // Only "M" maps to men; any other gender code maps to women.
            curHeroInfoData.CurHeroInfo.playerGender = (chooseAvatar.Gender == "M" ? PlayerGender.MEN : PlayerGender.WOMEN);

            // The first selection only records the gender; afterwards, switching between genders
            // replaces the name with one drawn from the matching tables.
            if (lastRoleGender != PlayerGender.NONE && curHeroInfoData.CurHeroInfo.playerGender != lastRoleGender)
            {
                heroName.value = RandomName();
            }
            lastRoleGender = curHeroInfoData.CurHeroInfo.playerGender;
        }
    }

    /// <summary>
    /// The timer callback re-enables Create after the delay whatever the server replied; the timer
    /// ID is not used.
    /// </summary>
    public void OnConnectToServer(int timerID)
    {
        createLabel.text = "进入";
        create.isEnabled = true;
    }

    public void OnDiceClick(GameObject _obj)
    {
        heroName.value = RandomName();
    }

    private string RandomName()
    {
        if (dudes1List == null)
        {
            dudes1List = TableManager.GetRandomNameConfig("Dudes1");
            dudes2List = TableManager.GetRandomNameConfig("Dudes2");
            ladies1List = TableManager.GetRandomNameConfig("Ladies1");
            ladies2List = TableManager.GetRandomNameConfig("Ladies2");
            places1List = TableManager.GetRandomNameConfig("Places1");
            places2List = TableManager.GetRandomNameConfig("Places2");
        }

        string name = string.Empty;
        
        // Int ranges exclude the count, so the indexes stay valid, but every name table must be
        // non-empty.
        int index = Random.Range(0, places1List.Count);
        int index1 = Random.Range(0, places2List.Count);

        string placeName = places1List[index] + places2List[index1];

        HeroInfoData curHeroInfoData = GameData.globalData.playerData.heroInfoData;

        if (curHeroInfoData != null)
        {
            // If the gender is NONE or the hero data is missing, the result is an empty string,
            // which OnOpen then leaves in the box.
            switch (curHeroInfoData.CurHeroInfo.playerGender)
            {
                case PlayerGender.NONE:
                    break;
                case PlayerGender.MEN:
                    index = Random.Range(0, dudes1List.Count);
                    index1 = Random.Range(0, dudes2List.Count);
                    // Yields the two gendered parts joined, a space, then the two place parts
                    // joined.
                    name = dudes1List[index] + dudes2List[index1] + " " + placeName;
                    break;
                case PlayerGender.WOMEN:
                    index = Random.Range(0, ladies1List.Count);
                    index1 = Random.Range(0, ladies2List.Count);
                    name = ladies1List[index] + ladies2List[index1] + " " + placeName;
                    break;
                default:
                    break;
            }
        }
        return name;
    }

    private void OnCreateHero(GameObject _obj)
    {
        // The checks run in order: invalid characters or banned keywords give tip 101, a blank or
        // whitespace-only name gives 103, and a length outside MinNameLength to 32 gives 100, with
        // length counted on the untrimmed text.
        bool isExistSpecialChar = Regex.IsMatch(heroName.value, ConstProperty.InvalidRegex);
        bool isContainsKeyword = TableManager.IsContainKeyWord(heroName.value);
        if (isExistSpecialChar || isContainsKeyword)
        {
            MessageUtility.ModifyMessage(101);
            return;
        }

        if (heroName.value.Trim() != string.Empty)
        {
            if (heroName.value.Length < ConstProperty.MinNameLength || heroName.value.Length > Max_Name_Characters)
            {
                MessageUtility.ModifyMessage(100);
                return;
            }

            // The selected avatar's table ID is sent as the class ID.
            RequestAskCreateRole(curSelectIndex,heroName.value);
        }
        else
        {
            MessageUtility.ModifyMessage(103);
            return;
        }

        // Reached only after a request is sent; the button stays disabled until the 15-second
        // timer fires.
        createLabel.text = "连接...";
        create.isEnabled = false;
        Singleton<ScheduleTimeManager>.Instance.AddDelayScheduleTime(15.0f, OnConnectToServer);
    }

    private void OnSignIn(GameObject _obj)
    {
        OnClose(myWindow);
        Singleton<WindowManager>.Instance.OpenWindow("Login_Start");
    }

    /// <summary>
    /// Builds an enter-game packet carrying the character ID and sends it on the login module.
    /// </summary>
    private void RequestAskEnterGame(int _cId)
    {
        client2game.c2s.p0114_enterGame.data data = new client2game.c2s.p0114_enterGame.data();
        data.cid = _cId;

        NetworkProtocol.SendPacket<client2game.c2s.p0114_enterGame.data>(NetworkProtocol.ModuleType.LoginType, (int)LoginProtocol.MessageID.ASK_ENTERGAME, data);
    }

    private void RequestAskCreateRole(int _classID,string _name)
    {
        client2game.c2s.p0113_createRole.data data = new client2game.c2s.p0113_createRole.data();
        data.classID = _classID;
        data.name = _name;
        NetworkProtocol.SendPacket<client2game.c2s.p0113_createRole.data>(NetworkProtocol.ModuleType.LoginType, (int)LoginProtocol.MessageID.ASK_CREATEROLE, data);
    }

    private void OnGetAskCreateRoleFail(NetworkPacket packet)
    {
        client2game.s2c.p0116_createRoleFail.data data = packet.GetPacketData<client2game.s2c.p0116_createRoleFail.data>();
        string iconName = string.Empty;
        // Reason 1 shows tip 102; every other reason reuses tip 101, the same tip as an invalid
        // name.
        if (data.reason ==1)
        {
            MessageUtility.ModifyMessage(102);
        }
        else
        {
            MessageUtility.ModifyMessage(101);
        }
    }

    private void OnGetAskRoleList(NetworkPacket packet)
    {
        client2game.s2c.p0112_roleList.data data = packet.GetPacketData<client2game.s2c.p0112_roleList.data>();

        // An empty role list leaves the hero data untouched.
        if (data.roleList.Count > 0)
        {
            HeroInfoData heroInfoData = GameData.globalData.playerData.heroInfoData;

            // Creates and stores the hero data if none exists, so later readers of the global
            // player data find it.
            if (heroInfoData == null)
            {
                heroInfoData = new HeroInfoData();
                GameData.globalData.playerData.heroInfoData = heroInfoData;
            }

            for (int j = 0, index = data.roleList.Count; j < index; j++)
            {
                HeroInfo roleInfo = new HeroInfo();
                roleInfo.cId = data.roleList[j].cid;
                roleInfo.cName = data.roleList[j].cName;
                roleInfo.classID = data.roleList[j].classID;
                heroInfoData.RoleList.Add(roleInfo);
                // On Android only, each role is also forwarded to the native plugin's submitData
                // with its ID, name, level and race.
                if (Application.platform == RuntimePlatform.Android)
                {
                    Singleton<PluginInterface>.Instance.CallStatic("submitData", data.roleList[j].cid, data.roleList[j].cName, data.roleList[j].lv, data.roleList[j].raceID);
                }
            }
        }
    }
}
