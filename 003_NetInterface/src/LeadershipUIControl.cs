using UnityEngine;
/// <summary>
/// UI控制 统帅
/// </summary>
public class LeadershipUIControl : UIControl {
     public UILabel value;
     public UILabel prompt;
}
