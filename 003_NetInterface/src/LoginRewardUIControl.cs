/*
 * Caches the login-reward window's widgets: the close and enter buttons, the countdown, the enter
 * label and the tomorrow sprite. It also builds MaxRewardNum reward slots from children named by
 * index under ContentBj. Each slot starts hidden, so later code must fill and show the ones in
 * use.
 */
using System.Collections.Generic;
public class LoginRewardUIControl : UIControl {
    /// <summary>
    /// The loop below looks up children named 0 through MaxRewardNum-1, so changing this needs
    /// matching slots in the window.
    /// </summary>
    public const int MaxRewardNum = 5; //最多5个可以领取的奖励
    public UIImageButton close;
    public UIImageButton enter;
    public UILabel countdownText;
    public UILabel enterText;
    public UISprite tomorrowAwards;
    public List<RewardUIControl> rewardUIControlList = new List<RewardUIControl>();

    public void FindUIControl(Window _win)
    {
        parent = _win.GetGameObject("Window");
        close = _win.GetComponent<UIImageButton>("Window/Close");
        enter = _win.GetComponent<UIImageButton>("Window/Enter");
        countdownText = _win.GetComponent<UILabel>("Window/Enter/Time");
        enterText = _win.GetComponent<UILabel>("Window/Enter/Label");
        tomorrowAwards = _win.GetComponent<UISprite>("Window/TomorrowAwards");
        for (int i = 0; i < MaxRewardNum; ++i)
        {
            RewardUIControl info = new RewardUIControl();
            info.id = i;
            info.icon = _win.GetComponent<UISprite>("Window/ContentBj/" + i + "/UISprite_Icon");
            info.num = _win.GetComponent<UILabel>("Window/ContentBj/" + i + "/UILabel_Value");
            info.quality = _win.GetComponent<UISprite>("Window/ContentBj/" + i + "/UISprite_Quality");
            // The slot's root object is its background, so hiding it also hides the icon, value
            // and quality beneath it.
            info.backGround = _win.GetComponent<UISprite>("Window/ContentBj/" + i);
            info.backGround.gameObject.SetActive(false);
            rewardUIControlList.Add(info);
        }
        enterText.text = MessageUtility.ModifyMessage(650 , null);
    }
}
