/*
 * Builds guide dialogue entries from table rows and runs them as a chain. StartTalk puts the built
 * entry in the shared curGuideTalk field and opens the "GuideTalk" window. EndTalk rebuilds the
 * entry for the given id, starts the next entry if there is one, closes the listed guides and adds
 * the configured guide.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GuideTalkManager
{
    public static GuideTalk curGuideTalk = null;
    public static GuideTalk GetGuideTalk(int _id)
    {
        GuideTalk talk = null;
        item_guideTalk data = TableManager.GetGuideTalk(_id);
        if (data != null)
        {
            talk = new GuideTalk();
            talk.talkID = data.TalkID;
            talk.content = data.Content;
            talk.nextTalkID = data.NextTalkID;
            List<int> listClose = new List<int>();
            // CloseGuideID holds semicolon-separated ids, so "3;7" becomes [3, 7]; an empty string
            // leaves the list empty.
            if (data.CloseGuideID != string.Empty)
            {
                string[] closes = data.CloseGuideID.Split(';');
                for (int i = 0; i < closes.Length; ++i)
                {
                    listClose.Add(Convert.ToInt32(closes[i]));
                }
            }
            talk.closeGuideIDList = listClose;
            talk.openGuideID = data.OpenGuideID;
            return talk;
        }
        return null;
    }

    public static void StartTalk(int _id)
    {
        // curGuideTalk is overwritten even for an unknown id, which leaves it null and opens no
        // window.
        curGuideTalk = GetGuideTalk(_id);
        if (curGuideTalk != null)
        {
            Singleton<WindowManager>.Instance.OpenWindow("GuideTalk");
        }
    }

    public static bool EndTalk(int _id)
    {
        bool _ended = true;
        GuideTalk curTalk = GetGuideTalk(_id);
        // A nextTalkID of 0 ends the chain and EndTalk returns true; any other value starts that
        // entry and EndTalk returns false.
        if (curTalk.nextTalkID != 0)
        {
            _ended = false;
            StartTalk(curTalk.nextTalkID);
        }
        if (curTalk.closeGuideIDList.Count > 0)
        {
            GuideManager.CloseGuide(curTalk.closeGuideIDList);
        }
        GuideManager.AddGuide(curTalk.openGuideID);
        return _ended;
    }
}
