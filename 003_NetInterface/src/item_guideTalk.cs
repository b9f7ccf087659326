/*
 * Serializable guide talk row in which CloseGuideID is a string but OpenGuideID is an int.
 */
using System;
using UnityEngine;

[Serializable]
public class item_guideTalk
{
    public int TalkID;
    public string Content;
    public int NextTalkID;
    public string CloseGuideID;
    public int OpenGuideID;
}
