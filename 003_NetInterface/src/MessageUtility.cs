/*
 * Looks up a system message row by key, fills its placeholders and then acts on the row's
 * ShowType. Depending on that type, the text is shown as a prompt box or a confirmation box,
 * returned for UI use, or appended to the chat window lists. All three public ModifyMessage
 * overloads funnel into ModifMessageText. The KeyWordsToReplace helpers do plain literal
 * substitution.
 */
using UnityEngine;

/// <summary>
/// 消息升级。
/// 包括升级表里的显示分类，聊天窗口，弹出框，简短提示
/// </summary>
public class MessageUtility
{
    public static string ModifyMessage(int key, TipBoxManager.OnTipBoxEvent _event = null)
    {
    	return ModifMessageText(key, null, 0, _event);
    }
    
    public static string ModifyMessage(int key, int keyWord, TipBoxManager.OnTipBoxEvent _event = null)
    {
        return ModifMessageText(key, null, keyWord, _event);
    }

    public static string ModifyMessage(int key, string[] keyWordArray, TipBoxManager.OnTipBoxEvent _event = null)
    {
        return ModifMessageText(key, keyWordArray, 0, _event);
    }

    /// <summary>
    /// keyWordArray wins over keyWord, and a keyWord of 0 means "no formatting", so a real argument
    /// of 0 leaves the placeholders as they are.
    /// </summary>
    private static string ModifMessageText(int key, string[] keyWordArray, int keyWord, TipBoxManager.OnTipBoxEvent _event = null)
    {
        string messageText = string.Empty;
        item_systemmsg info = TableManager.GetSystemMsg(key);
        // With no row for the key, an error is logged and the empty string is returned without
        // showing anything.
        if (info == null)
        {
            Debug.LogError(string.Format("系统信息Key:{0}, 配置表:item_systemmsg 中无该配置,看到这条信息请查看数据配置or找策划,谢谢!", key));
            return messageText;
        }
        
        messageText = info.Sysmsg;
        if (keyWordArray != null)
        {
            // The string[] is passed as the params argument array, so element 0 fills {0}, element
            // 1 fills {1}, and so on. string.Format throws FormatException if the text names more
            // indices than there are elements.
            messageText = string.Format(messageText, keyWordArray);
        }
        else if (keyWord != 0)
        {
            messageText = string.Format(messageText, keyWord);
        }
        // The parse ignores case but throws if ShowType matches no MessageTextShowType name.
        MessageTextShowType showType = (MessageTextShowType)System.Enum.Parse(typeof(MessageTextShowType), info.ShowType, true);

        switch (showType)
        {
            case MessageTextShowType.Hint:
                Singleton<TipBoxManager>.Instance.ShowSystemPromptBox(messageText, null, TipAnimationType.NONE);
                break;
            case MessageTextShowType.SystemBox:
                // The box title is the text of system message 127.
                Singleton<TipBoxManager>.Instance.ShowSystemConfirmationBox(TableManager.GetSystemMsgContent(127), messageText, null, TipAnimationType.NONE);
                break;
            case MessageTextShowType.CheckBox:
                // Only this type passes the caller's _event callback and the row's Tip through to
                // the box.
                Singleton<TipBoxManager>.Instance.ShowConfirmationBox(TableManager.GetSystemMsgContent(127), messageText, _event, info.Tip, TipAnimationType.NONE);
                break;
            case MessageTextShowType.UIText:
                // UIText returns before the shared return, so nothing is displayed.
                return messageText;
            case MessageTextShowType.ChatWindow:
                // The format only references indices 1 and 2: the text of message 5000 in
                // brackets, then the message, inside a colour tag pair.
                messageText = string.Format("[FF6100][{1}] : {2} [-]",
                        ChannelType.System,
                        TableManager.GetSystemMsgContent(5000),
                        messageText);

                // The decorated text goes into both chat lists and is also what the caller gets
                // back.
                TalkInfo item = new TalkInfo();
                item.channelType = ChannelType.System;
                item.content = messageText;
                ChatWindowUILogic.talkInfoList.Add(item);
                ChatWindowUILogic.textList.Add(messageText);
                break;
            default:
                break;
        }

        return messageText;
    }

    /// <summary>
    /// Replace swaps every occurrence of keyword, for example "Lv{n}" with "{n}" and 5 gives "Lv5".
    /// </summary>
    public static string KeyWordsToReplace(string text, string keyword, int value)
    {
        if (text.Contains(keyword))
        {
            text = text.Replace(keyword, value.ToString());
        }
        return text;
    }

    public static string KeyWordsToReplace(string text, string keyword, string value)
    {
        if (text.Contains(keyword))
        {
            text = text.Replace(keyword, value);
        }
        return text;
    }
}
