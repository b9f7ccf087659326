/*
 * Plain holder for one chat entry; its text fields start empty rather than null.
 */
using UnityEngine;

public class TalkInfo
{
    public int cid;
    public ChannelType channelType;
    public string name = string.Empty;
    public string content = string.Empty;
    public string shorContent = string.Empty;
    public int time;
    public GameObject chatUILabelGameobject;
}
