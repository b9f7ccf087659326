/*
 * Resource paths of the battle and main background music clips.
 */
using UnityEngine;

public class MusicDefines {
	
	public const string BattleBgm = "Data/Music/Music_Battle_Normal"; //Music_Battle_Normal
	public const string MainBgm = "Data/Music/Music_Main"; //Music_Main
}
