/*
 * Runs the chat panel. During init it finds its NGUI widgets, wires the button and F2 handlers,
 * registers network handlers and asks the server for cached talk. Typed input becomes either a
 * chat request or, when it starts with '@', local debug actions or one or more cheat commands.
 * Server replies come back through OnReceiveTalkList and OnReceiveCheatCmd, which wrap each line
 * in a TalkInfo, append it to the static talkInfoList history and echo it into the static
 * textList. The system-message toggle rebuilds textList from that history. Because both lists are
 * static, every instance shares one history and one text area.
 */
using UnityEngine;
using System.Collections.Generic;
using NetInterface;
using client2game.c2s;
using client2game.s2c;
using p0125_cheatCmd = client2game.c2s.p0125_cheatCmd;
using p0126_cheatCmdRet = client2game.s2c.p0126_cheatCmdRet;
using p0611_talkList = client2game.s2c.p0611_talkList;

/// <summary>    
/// 聊天窗口 Chat Window
/// </summary>
public class ChatWindowUILogic : UILogic
{
    /// <summary>
    /// The input field; its value is what SendChatInfo reads and what SendTextToChatWindow clears
    /// after a chat send.
    /// </summary>
    protected UIInput mInput;
    /// <summary>
    /// Static, so every instance writes to the same chat area; each OnInitEvent overwrites it with
    /// that window's widget.
    /// </summary>
    public static UITextList textList;
    protected UIImageButton open;
    protected UIImageButton close;
    protected UIToggle isShowSystemMessage;
    protected UIImageButton sendChatText;
    protected UILabel lastTimechatLabel;

    protected GameObject chatLabelGameObject;
    /// <summary>
    /// Shared history of received lines, in arrival order. OnShowSystemMessage replays it to
    /// rebuild textList, so a line added only to textList is lost on the next toggle.
    /// </summary>
    public static List<TalkInfo> talkInfoList = new List<TalkInfo>();

    protected GameObject chatWindow;

    protected ChatWindowInput chatWindowInput;
    public ChannelType curChannelType;
    public TalkInfo curTalkInfo;
    /// <summary>
    /// Starts true, so system lines show until the toggle is first clicked; OnReceiveCheatCmd
    /// checks it before echoing a reply.
    /// </summary>
    public bool isShowSysMessage = true;

    public string keywordText;

    /// <summary>
    /// Counter for the cid given to each cheat-command reply; the first reply gets 100000, the next
    /// 100001, and it is shared by all instances.
    /// </summary>
    private static int systemMessageCid = 100000;

    public HeroInfoData myHeroInfoData
    {
        get
        {
            return GameData.globalData.playerData.heroInfoData;
        }
    }

    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);

        chatWindow = _win.GetGameObject("Window");
        mInput = _win.GetComponent<UIInput>("Window/Chat Window/Chat Input");
        textList = _win.GetComponent<UITextList>("Window/Chat Window/Chat Area");
        isShowSystemMessage = _win.GetComponent<UIToggle>("Window/UIToggle_ShowSystemMessage");
		open=_win.GetComponent<UIImageButton>("UIImageButton_Open");
		close = _win.GetComponent<UIImageButton>("Window/UIImageButton_Close");
		sendChatText = _win.GetComponent<UIImageButton>("Window/UIImageButton_Send");
        lastTimechatLabel = _win.GetComponent<UILabel>("UILabel_LastTimechatLabel");

		UIEventListener.Get(open.gameObject).onClick = OnOpenChatWindow;
		UIEventListener.Get(close.gameObject).onClick = OnCloseChatWindow;
		UIEventListener.Get(sendChatText.gameObject).onClick = OnSendMessageClick; 
        UIEventListener.Get(isShowSystemMessage.gameObject).onClick = OnShowSystemMessage;

        // ChatWindowInput must sit on the same object as the UIInput. It is handed the input here,
        // and its isSend flag is polled by OnUpdateEvent.
        chatWindowInput = mInput.GetComponent<ChatWindowInput>();
        chatWindowInput.uiInput = mInput;

        // The panel starts hidden; only the open button or F2 shows it.
        chatWindow.SetActive(false);

        // Both reply handlers are registered before the cached-talk request below is sent.
        NetworkProtocol.RegisterHandler(1, 38, OnReceiveCheatCmd);
        NetworkProtocol.RegisterHandler(6, 17, OnReceiveTalkList);

        OnRequestCacheTalk(0);
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
    }

    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);

        if (Input.GetKeyUp(KeyCode.F2))
        {
            ShortcutKeysToOpenTheChatWindow();
        }

        if (chatWindowInput != null)
        {
            if (chatWindowInput.isSend)
            {
                // The flag is cleared before sending, so one raised flag gives exactly one
                // SendChatInfo call, even when the send returns early.
                chatWindowInput.isSend = false;
                SendChatInfo();
            }

            if (!mInput.isSelected)
            {
                // While the field is unfocused its label parses NGUI markup, so colour codes in
                // the shown text render; this is set again on every such frame.
                mInput.transform.FindChild("Label").GetComponent<UILabel>().supportEncoding = true;
            }
        }
    }

    /// <summary>
    /// 可用F2键来打开聊天窗口
    /// </summary>
    protected void ShortcutKeysToOpenTheChatWindow()
    {
        if (open.gameObject == null)
            return;

        // Prefilling '@' and focusing the field means whatever the user types next is handled as a
        // command by SendChatInfo.
        mInput.value = "@";
        InputText();

        if (!chatWindow.gameObject.activeSelf)
        {
            OnOpenChatWindow(open.gameObject);
        }
    }

    public void InputText()
    {
        if (!mInput.isSelected)
        {
            // Limits the label to one line before focusing; a field that is already focused is
            // left as it is.
            mInput.label.maxLineCount = 1;
            mInput.isSelected = true;
        }
    }

    /// <summary>
    /// 发送输入的内容
    /// </summary>
    public void SendChatInfo()
    {
        // Empty input clears curTalkInfo and shows message 151 without sending anything.
        if (string.IsNullOrEmpty(mInput.value))
        {
            curTalkInfo = null;
            MessageUtility.ModifyMessage(151);
            return;
        }

        // Input over 140 characters is rejected with message 150; exactly 140 is accepted.
        if (mInput.value.Length > 140 )
        {
            MessageUtility.ModifyMessage(150);
            return;
        }

        curTalkInfo = new TalkInfo();
        curTalkInfo.channelType = curChannelType;
        curTalkInfo.content = mInput.value;

        // Only the World channel fills the sender id and name from the current hero; other
        // channels leave them at their defaults.
        switch (curTalkInfo.channelType)
        {
            case ChannelType.World:
                curTalkInfo.cid = myHeroInfoData.CurHeroInfo.cId;
                curTalkInfo.name = myHeroInfoData.CurHeroInfo.cName;
                break;
            case ChannelType.System:

                break;
            case ChannelType.Private:

                break;
            default:
                break;
        }

        // Input starting with '@' never reaches chat. It becomes local debug actions or cheat
        // commands, and because this branch returns before SendTextToChatWindow, the input keeps
        // its text.
        if (mInput.value.StartsWith("@"))
        {
            string[] lineArray = mInput.value.Split('@');

            // Only the segment after the first '@' is used: '@quit' splits into '' and 'quit', and
            // '@a@b' yields 'a' and drops 'b'.
            string _content = lineArray[1];

            List<string> sendStringList = new List<string>();
            
            // Some keywords expand into several server commands collected in sendStringList; the
            // local keywords below act on the client and return at once.
            if (_content == "悬赏")
            {
                sendStringList.Add("player lvevent 20");
                sendStringList.Add("dungeon mid 1033");
            }

            if (_content == "quit")
            {
                // 直接退出到登录界面
                SceneManager.Instance.SwitchToScene(SceneType.LoginScene);
                return;
            }

            if (_content == "科技")
            {
                sendStringList.Add("player lvevent 10");
                sendStringList.Add("dungeon mid 1018");
            }

            if (_content == "士兵")
            {
                sendStringList.Add("player gold 100000000");
                sendStringList.Add("player gem 100000000");
                sendStringList.Add("dungeon mid 1050");
            }

            if (_content == "开")
            {
                DebugMonitor.SetDebugMode(true);
                textList.Add("调试模式已开启");
                return;
            }

            if (_content == "关")
            {
                DebugMonitor.SetDebugMode(false);
                textList.Add("调试模式关闭");
                return;
            }

            if (_content == "clearpref")
            {
                // 恢复到默认存储的用户名和密码
                LoginUtility.RestoreDefaultLoginUser();               
                return;
            }

            // An expanded keyword sends each command in list order. curTalkInfo.content is
            // overwritten each time, so it ends up holding the last command.
            if (sendStringList.Count > 0)
            {
                for (int i = 0; i < sendStringList.Count; i++)
                {
                    string _string = sendStringList[i];
                    curTalkInfo.content = _string;
                    OnRequestAskCheatCmd(NGUIText.StripSymbols(_string));
                }
            }
            else
            {
                // 不是字符串列表，直接发送
                curTalkInfo.content = _content;
                // NGUI symbol markup is stripped from the command text before it is sent.
                OnRequestAskCheatCmd(NGUIText.StripSymbols(_content));
            }
            return;
        }
        SendTextToChatWindow(curTalkInfo);
    }

    /// <summary>
    /// 发送内容到聊天窗口
    /// </summary>
    /// <param name="_talkInfo"></param>
    public void SendTextToChatWindow(TalkInfo _talkInfo)
    {
        // The System channel sends nothing, yet the input is still cleared and unfocused below,
        // whatever the channel.
        switch (_talkInfo.channelType)
        {
            case ChannelType.World:
                OnRequestWorldTalk(_talkInfo.content);
                break;
            case ChannelType.System:

                break;
            case ChannelType.Private:
                // Private talk is addressed to the cid carried in the TalkInfo.
                OnRequestPrivateTalk(_talkInfo.cid, _talkInfo.content);
                break;
            default:
                break;
        }
        
        mInput.value = string.Empty;
        mInput.isSelected = false;
    }

    /// <summary>
    /// 打开聊天窗口
    /// </summary>
    /// <param name="_obj"></param>
    protected void OnOpenChatWindow(GameObject _obj)
    {
        // Opening hides the last-message preview label and closing shows it again, so only one of
        // the two is visible at a time.
        chatWindow.gameObject.SetActive(true);
        lastTimechatLabel.gameObject.SetActive(false);
    }

    /// <summary>
    /// 关闭聊天窗口
    /// </summary>
    /// <param name="_obj"></param>
    protected void OnCloseChatWindow(GameObject _obj)
    {
        chatWindow.gameObject.SetActive(false);
        lastTimechatLabel.gameObject.SetActive(true);
    }

    public void OnSendMessageClick(GameObject _obj)
    {
        SendChatInfo();
    }

    public void OnShowSystemMessage(GameObject _obj)
    {
        // The flag flips on each click instead of reading the toggle's own state. textList is then
        // rebuilt from talkInfoList: every line when on, every line except System ones when off.
        isShowSysMessage = !isShowSysMessage;

        if (isShowSysMessage)
        {
            textList.Clear();
            foreach (TalkInfo _tInfo in talkInfoList)
            {
                textList.Add(_tInfo.content);
            }
        }
        else
        {
            textList.Clear();
            foreach (TalkInfo _tInfo in talkInfoList)
            {
                if (_tInfo.channelType != ChannelType.System)
                {
                    textList.Add(_tInfo.content);
                }
            }
        }
    }

    #region Send_NetMSG

    public void OnRequestAskCheatCmd( string _text)
    {
        var _cmd = new p0125_cheatCmd.data();
        _cmd.cmd = _text;
        // Sent on protocol pair (1, 37) carrying the command string.
        NetworkProtocol.SendPacket<p0125_cheatCmd.data>(1, 37, _cmd);
    }

    protected void OnRequestCacheTalk(int _id)
    {
        NetInterface.client2game.p0601_askCacheTalk.Request(_id);
    }
    
    protected void OnRequestWorldTalk(string _content)
    {
        NetInterface.client2game.p0602_worldTalk.Request(_content);
    }

    protected void OnRequestPrivateTalk(int _cid, string _content)
    {
        NetInterface.client2game.p0603_privateTalk.Request(_cid, _content);
    }

    #endregion

    #region Receive_NetMSG

    public void OnReceiveCheatCmd(NetworkPacket _packet)
    {
        var _data = _packet.GetPacketData<p0126_cheatCmdRet.data>();

        TalkInfo _talkInfo = new TalkInfo();
        // Takes the current counter as the cid; the counter is then set to cid + 1, so ids rise by
        // one per reply.
        _talkInfo.cid = systemMessageCid++;
        _talkInfo.name = "[FFFF00]" + TableManager.GetSystemMsgContent(5000) + "[-]";
        _talkInfo.shorContent = _data.cmdRet + "命令执行完成(Command to complete)";
        _talkInfo.channelType = ChannelType.System;
        // Because the channel's enum name is used, the content reads '[System] <name>: <result>'.
        _talkInfo.content = string.Format("[{0}] {1}: {2}", _talkInfo.channelType.ToString(), _talkInfo.name, _talkInfo.shorContent);

        talkInfoList.Add(_talkInfo);
        systemMessageCid = _talkInfo.cid + 1;

        // The reply is always kept in history but only shown while system messages are on.
        if (isShowSysMessage)
        {
            textList.Add(_talkInfo.content);
        }
    }


    protected void OnReceiveTalkList(NetworkPacket _packet)
    {
        var _data = _packet.GetPacketData<p0611_talkList.data>();

        string str = string.Empty;

        // Each entry becomes a World line; the current hero's own lines are labelled 'Me' in a
        // different colour.
        for (int i = 0; i < _data.talkList.Count;i++ )
        {
            TalkInfo _talkInfo = new TalkInfo();
            _talkInfo.cid = _data.talkList[i].cid;

            if (_talkInfo.cid == myHeroInfoData.CurHeroInfo.cId)
            {
				_talkInfo.name = "[CC0033]" + "Me" + "[-]";
            }
            else
            {
                _talkInfo.name = "[FFFF00]" + _data.talkList[i].name + "[-]";
            }
            _talkInfo.channelType = ChannelType.World;
            _talkInfo.shorContent = _data.talkList[i].msg;
            _talkInfo.time = _data.talkList[i].time;
            // Example: an entry at 14:05 from <name> saying hi becomes '14:05 [FFFF00]<name>[-]:
            // hi' before keyword replacement.
            string _talkInfoContent = string.Format("{0} {1}: {2}", TimeUtil.FromUTC(_data.talkList[i].time).ToString("HH:mm"), _talkInfo.name, _talkInfo.shorContent);
            _talkInfoContent = TableManager.ReplaceKeyword(_talkInfoContent);
            _talkInfo.content = _talkInfoContent;
            talkInfoList.Add(_talkInfo);

            // str is overwritten on each pass, so after the loop it holds only the last entry.
            str = _talkInfo.name + ": " + _talkInfo.shorContent;

            // Talk lines are echoed whatever isShowSysMessage says, and scrollValue 1 keeps the
            // view at the newest line.
            textList.Add(_talkInfo.content);
            textList.scrollValue = 1;
        }

        
        // The preview label shows the last entry after keyword replacement, cut to 40 with '...'.
        lastTimechatLabel.text = CommonUtility.StringTruncat(TableManager.ReplaceKeyword(str), 40, "...");
    }

    #endregion
}
