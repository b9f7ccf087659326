/*
 * Plain data holder for one guide talk entry and its linked guide IDs.
 */
using System.Collections.Generic;

public class GuideTalk
{
	public int talkID;
	public string content;
	public int nextTalkID;
	public List<int> closeGuideIDList;
	public int openGuideID;
}
