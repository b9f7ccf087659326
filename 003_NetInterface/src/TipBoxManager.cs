/*
 * Opens the game's prompt windows by filling one of the sub-box records inside the global
 * TipBoxData and then opening the matching window by name. One path takes literal title, content
 * and tip text. The other looks a message up by key in the system message table, formats it, and
 * picks the window from the row's ShowType. Each box type has a single shared record, so a new
 * request of the same type overwrites the earlier text and callback. It also opens and closes the
 * item tooltip windows, storing the item's sid in the global ToolTipData first.
 */
using UnityEngine;
using System;

public class TipBoxManager : Singleton<TipBoxManager>
{
    /// <summary>
    /// Callback type kept on each box record as OnTipBoxEvent, with the answer passed as isOK.
    /// </summary>
    public delegate void OnTipBoxEvent(bool isOK);    
    /// <summary>
    /// 显示一般的提示
    /// </summary>
    public TipBoxData ShowCommonTip(int _id, OnTipBoxEvent _event = null, TipAnimationType _type = TipAnimationType.NONE,
        TipBoxType _prompType = TipBoxType.SYSTEMPROMPT)
    {
        // Only the id is forwarded; title, content and tip stay empty, because this goes to the
        // literal-text overload, not the table lookup. The default box is a system prompt.
        return ShowTipBox(_id, string.Empty, string.Empty, string.Empty, string.Empty, _type, _prompType, _event);
    }
    /// <summary>
    /// 显示系统提示滚动条
    /// </summary>
    /// <param name="_content"></param>
    /// <param name="_event"></param>
    public TipBoxData ShowSystemPromptBox(string _content, OnTipBoxEvent _event = null, TipAnimationType _type = TipAnimationType.NONE)
    {
        // Passes -1 as the id, like the other literal-text helpers; only the content is set.
        return ShowTipBox(-1, string.Empty, _content, string.Empty,string.Empty, _type, TipBoxType.SYSTEMPROMPT, _event);
    }
    /// <summary>
    /// 显示确认框
    /// </summary>
    public TipBoxData ShowConfirmationBox(string _title = "",string _content = "", OnTipBoxEvent _event = null, string _tip = "", TipAnimationType _type = TipAnimationType.NONE)
    {
        // Of these helpers, only this one passes a tip line, and it always targets the secondary
        // confirmation box.
        return ShowTipBox(-1, _title, _content, _tip, string.Empty, _type, TipBoxType.SECONDARYCONFIRMATION, _event);
    }
    /// <summary>
    /// 显示确认框(系统确认框)
    /// </summary>
    public TipBoxData ShowSystemConfirmationBox(string _title, string _content, OnTipBoxEvent _event = null, TipAnimationType _type = TipAnimationType.NONE)
    {
        return ShowTipBox(-1, _title, _content, string.Empty, string.Empty, _type, TipBoxType.SYSTEM_CONFIRMATION, _event);
    }

    /// <summary>
    /// 显示等待
    /// </summary>
    public TipBoxData ShowWaitingBox(string _content, OnTipBoxEvent _event = null, TipAnimationType _type = TipAnimationType.NONE)
    {
        // Fills the waiting record; HideWaitingBox closes this window by name.
        return ShowTipBox(-1, string.Empty, _content, string.Empty, string.Empty, _type, TipBoxType.WAITING, _event);
    }
    /// <summary>
    /// 显示提示框 
    /// 提示的数据,如提示类型：警告、禁用等等
    /// </summary>
    public TipBoxData ShowTipBox(int _id,string _title,string _content, string _tip, string _imageId, TipAnimationType _type,TipBoxType _prompType, OnTipBoxEvent _event)
    {
        // The method returns this shared holder, not the sub-record it filled, so callers must
        // pick the record that matches the type they asked for.
        TipBoxData _tipBox = GameData.globalData.windowData.tipBoxData;
        switch (_prompType)
        {
            // Each case resets its record before writing, so fields not written here, such as tip
            // and the button labels, hold whatever RestTipBoxData sets rather than values from an
            // earlier box.
            case TipBoxType.WAITING:
                //初始化数据
                _tipBox.waitingBox.RestTipBoxData();
                _tipBox.waitingBox.id = _id;
                _tipBox.waitingBox.title = _title;
                _tipBox.waitingBox.content = _content;
                _tipBox.waitingBox.imageId = _imageId;
                _tipBox.waitingBox.animationType = _type;
                _tipBox.waitingBox.prompType = _prompType;
                _tipBox.waitingBox.OnTipBoxEvent = _event;
                //显示等待界面
                WindowManager.Instance.OpenWindow("WaitingBox");
                break;
            case TipBoxType.SYSTEMPROMPT:
                //初始化数据
                _tipBox.systemPromptBox.RestTipBoxData();
                _tipBox.systemPromptBox.id = _id;
                _tipBox.systemPromptBox.title = _title;
                _tipBox.systemPromptBox.content = _content;
                _tipBox.systemPromptBox.imageId = _imageId;
                _tipBox.systemPromptBox.animationType = _type;
                _tipBox.systemPromptBox.prompType = _prompType;
                _tipBox.systemPromptBox.OnTipBoxEvent = _event;
                //显示系统提示界面
                WindowManager.Instance.OpenWindow("SystemPromptBox");
                break;
            case TipBoxType.SYSTEM_CONFIRMATION:
                //初始化数据
                _tipBox.systemConfirmationBox.RestTipBoxData();
                // Besides its own record, this case also resets the waiting box's record, but it
                // does not close the WaitingBox window.
                _tipBox.waitingBox.RestTipBoxData();
                _tipBox.systemConfirmationBox.id = _id;
                _tipBox.systemConfirmationBox.title = _title;
                _tipBox.systemConfirmationBox.content = _content;
                _tipBox.systemConfirmationBox.imageId = _imageId;
                _tipBox.systemConfirmationBox.animationType = _type;
                _tipBox.systemConfirmationBox.prompType = _prompType;
                _tipBox.systemConfirmationBox.OnTipBoxEvent = _event;
                //显示确认界面
                WindowManager.Instance.OpenWindow("SystemConfirmationBox");
                break;
            case TipBoxType.SECONDARYCONFIRMATION:
                //初始化数据
                _tipBox.secondaryConfirmationBox.RestTipBoxData();
                _tipBox.secondaryConfirmationBox.id = _id;
                _tipBox.secondaryConfirmationBox.title = _title;
                // Only this case copies _tip into its record.
                _tipBox.secondaryConfirmationBox.tip = _tip;
                _tipBox.secondaryConfirmationBox.content = _content;
                _tipBox.secondaryConfirmationBox.imageId = _imageId;
                _tipBox.secondaryConfirmationBox.animationType = _type;
                _tipBox.secondaryConfirmationBox.prompType = _prompType;
                _tipBox.secondaryConfirmationBox.OnTipBoxEvent = _event;
                //显示确认界面
                WindowManager.Instance.OpenWindow("SecondaryConfirmationBox");
                break;
            // Any other type writes nothing and opens no window, but the holder is still returned.
            default:
                break;
        } 
        return _tipBox;
    }

    /// <summary>
    /// 显示提示框 
    /// 提示的数据,如提示类型：警告、禁用等等
    /// </summary>
    public TipBoxData ShowTipBox(int _key,OnTipBoxEvent _event = null)
    {
        // Forwards to the keyword overload with no format arguments, so the message text is used
        // unformatted.
        return ShowTipBox(_key, null, 0, _event);
    }
    /// <summary>
    /// 显示提示框 
    /// 提示的数据,如提示类型：警告、禁用等等
    /// </summary>
    public TipBoxData ShowTipBox(int _key, string[] keyWordArray = null, int keyWord = 0, OnTipBoxEvent _event = null)
    {
        // A key missing from item_systemmsg logs an error and returns null without opening a
        // window, so callers must allow for null.
        item_systemmsg _sysMsg = TableManager.GetSystemMsg(_key);
        if (_sysMsg == null)
        {
            Debug.LogError(string.Format("系统信息Key:{0}, 配置表:item_systemmsg 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", _key));
            return null;
        }
        string tip = _sysMsg.Tip;
        string sysmsg = _sysMsg.Sysmsg;

        // Empty labels fall back to the default close and confirm texts; a null label does not
        // equal string.Empty and passes through as null.
        string leftButton_Lable = _sysMsg.LeftButton_Label == string.Empty ? "关闭" : _sysMsg.LeftButton_Label;
        string rightButton_Lable = _sysMsg.RightButton_Label == string.Empty ? "确定" : _sysMsg.RightButton_Label;
        
        // The array takes priority over keyWord, and a keyWord of 0 counts as absent; e.g. keyWord
        // 5 turns "{0} left" into "5 left", while 0 leaves "{0} left" unchanged.
        if (keyWordArray != null)
        {
            // string.Format throws if the message uses a placeholder index beyond the arguments
            // given, e.g. {1} when the array has one element.
            sysmsg = string.Format(sysmsg, keyWordArray);
        }
        else if (keyWord != 0)
        {
            sysmsg = string.Format(sysmsg, keyWord);
        }
        // ShowType is parsed without regard to case, e.g. "hint" gives Hint; Enum.Parse throws if
        // the text names no member, and a member with no case below opens nothing.
        MessageTextShowType messageTextType = (MessageTextShowType)Enum.Parse(typeof(MessageTextShowType), _sysMsg.ShowType, true);
        TipBoxData _tipBox = GameData.globalData.windowData.tipBoxData;
        switch (messageTextType)
        {
            case MessageTextShowType.Hint:
                //初始化数据
                _tipBox.systemPromptBox.RestTipBoxData();
                _tipBox.systemPromptBox.id = _key;
                // All three cases take their title from system message 127 and set no image and no
                // animation.
                _tipBox.systemPromptBox.title = TableManager.GetSystemMsgContent(127);//系统提示
                _tipBox.systemPromptBox.tip = tip;
                _tipBox.systemPromptBox.content = sysmsg;
                _tipBox.systemPromptBox.leftButton_Lable = leftButton_Lable;
                _tipBox.systemPromptBox.rightButton_Lable = rightButton_Lable;
                _tipBox.systemPromptBox.imageId = string.Empty;
                _tipBox.systemPromptBox.animationType = TipAnimationType.NONE;
                _tipBox.systemPromptBox.prompType = TipBoxType.SYSTEMPROMPT;
                _tipBox.systemPromptBox.OnTipBoxEvent = _event;
                //显示系统提示界面
                WindowManager.Instance.OpenWindow("SystemPromptBox");
                break;
            // CheckBox rows go to the secondary confirmation window and SystemBox rows to the
            // system confirmation window.
            case MessageTextShowType.CheckBox:
                //初始化数据
                _tipBox.secondaryConfirmationBox.RestTipBoxData();
                _tipBox.secondaryConfirmationBox.id = _key;
                _tipBox.secondaryConfirmationBox.title = TableManager.GetSystemMsgContent(127);//系统提示
                _tipBox.secondaryConfirmationBox.tip = tip;
                _tipBox.secondaryConfirmationBox.content = sysmsg;
                _tipBox.secondaryConfirmationBox.leftButton_Lable = leftButton_Lable;
                _tipBox.secondaryConfirmationBox.rightButton_Lable = rightButton_Lable;
                _tipBox.secondaryConfirmationBox.imageId = string.Empty;
                _tipBox.secondaryConfirmationBox.animationType = TipAnimationType.NONE;
                _tipBox.secondaryConfirmationBox.prompType = TipBoxType.SECONDARYCONFIRMATION;
                _tipBox.secondaryConfirmationBox.OnTipBoxEvent = _event;
                //显示系统提示界面
                WindowManager.Instance.OpenWindow("SecondaryConfirmationBox");
                break;
            case MessageTextShowType.SystemBox:
                //初始化数据
                _tipBox.systemConfirmationBox.RestTipBoxData();
                _tipBox.systemConfirmationBox.id = _key;
                _tipBox.systemConfirmationBox.title = TableManager.GetSystemMsgContent(127);//系统提示
                _tipBox.systemConfirmationBox.tip = tip;
                _tipBox.systemConfirmationBox.content = sysmsg;
                _tipBox.systemConfirmationBox.leftButton_Lable = leftButton_Lable;
                _tipBox.systemConfirmationBox.rightButton_Lable = rightButton_Lable;
                _tipBox.systemConfirmationBox.imageId = string.Empty;
                _tipBox.systemConfirmationBox.animationType = TipAnimationType.NONE;
                _tipBox.systemConfirmationBox.prompType = TipBoxType.SYSTEM_CONFIRMATION;
                _tipBox.systemConfirmationBox.OnTipBoxEvent = _event;
                //显示系统提示界面
                WindowManager.Instance.OpenWindow("SystemConfirmationBox");
                break;
            default:
                break;
        }
        return _tipBox;
    }    
    
    /// <summary>
    /// 隐藏waitingbox
    /// </summary>
    public void HideWaitingBox()
    {
        // Closes by name only; the waiting record keeps its data until the next RestTipBoxData.
        WindowManager.Instance.CloseWindow("WaitingBox");
    }
    /// <summary>
    /// 关闭所有tooltip
    /// </summary>
    public void CloseAllToolTip()
    {
        // Checks each of the five tooltip windows in turn and closes the ones that are active.
        if (WindowManager.Instance.IsActiveWindow("ItemToolTipBox"))
        {
            WindowManager.Instance.CloseWindow("ItemToolTipBox");
        }
        if (WindowManager.Instance.IsActiveWindow("EquipmentToolTipBox"))
        {
            WindowManager.Instance.CloseWindow("EquipmentToolTipBox");
        }
        if (WindowManager.Instance.IsActiveWindow("FragmentToolTipBox"))
        {
            WindowManager.Instance.CloseWindow("FragmentToolTipBox");
        }
        if (WindowManager.Instance.IsActiveWindow("SkillToolTipBox"))
        {
            WindowManager.Instance.CloseWindow("SkillToolTipBox");
        }
        if (WindowManager.Instance.IsActiveWindow("SoldierToolTipBox"))
        {
            WindowManager.Instance.CloseWindow("SoldierToolTipBox");
        }
    }
    /// <summary>
    /// 显示ToolTipBox
    /// </summary>
    /// <param name="_sid">道具唯一ID</param>
    /// <param name="_type">道具类型</param>
    public void ShowToolTipBox(int _sid, TooltipType _type)
    {
        ToolTipData _toolTipData = GameData.globalData.windowData.toolTipData;
        // The sid is written before any window opens, so the window's OnOpen, which refreshes from
        // this same data, sees the new sid; no other field is set here.
        _toolTipData.sid = _sid;
        switch (_type)
        {
            case TooltipType.Equipment:
                ShowEquipMentToolTipBox();
                break;
            case TooltipType.Fragment:
                ShowFragmentToolTipBox();
                break;
            case TooltipType.Consumables:
                ShowItemToolTipBox();
                break;
            // Any other value sets the sid but opens no window.
            default :
                break;
        }
    }
    /// <summary>
    /// 显示item的ToolTipBox
    /// </summary>
    private void ShowItemToolTipBox()
    {
        WindowManager.Instance.OpenWindow("ItemToolTipBox");
    }
    /// <summary>
    /// 显示装备的ToolTipBox
    /// </summary>
    private void ShowEquipMentToolTipBox()
    {
        WindowManager.Instance.OpenWindow("EquipmentToolTipBox");
    }
    /// <summary>
    /// 显示碎片的ToolTipBox
    /// </summary>
    private void ShowFragmentToolTipBox()
    {
        WindowManager.Instance.OpenWindow("FragmentToolTipBox");
    }
    /// <summary>
    /// 显示技能的ToolTipBox
    /// </summary>
    private void ShowSkillToolTipBox(int _itemID)
    {
        WindowManager.Instance.OpenWindow("SkillToolTipBox");
    }
    /// <summary>
    /// 显示士兵的ToolTipBox
    /// </summary>
    private void ShowSoldiersToolTipBox(int _itemID)
    {
        WindowManager.Instance.OpenWindow("SoldierToolTipBox");
    }
}


/// <summary>
/// The values line up with the item Item_type cast in ItemToolTipUILogic: 0 is Equipment, 1
/// Fragment and 2 Consumables.
/// </summary>
public enum TooltipType
{
    /// <summary>
    /// 装备
    /// </summary>
    Equipment = 0,
    /// <summary>
    /// 碎片
    /// </summary>
    Fragment,
    /// <summary>
    /// 消耗品
    /// </summary>
    Consumables
}
