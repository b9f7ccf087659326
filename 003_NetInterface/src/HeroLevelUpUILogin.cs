/*
 * Hero level-up popup. Init binds the controls, routes confirm to close and sets group 4. Open
 * plays the scale tween on the "Window" child and refreshes the control. Each update in the main
 * scene checks whether the level-up tooltip should open. Close destroys any model preview.
 */
using UnityEngine;
using client2center.s2c;

public class HeroLevelUpUILogin : UILogic
{
    /// <summary>
    /// 英雄升级界面
    /// </summary>
    public HeroLevelUpUIControl heroLevelUpUIControl = new HeroLevelUpUIControl();


    public override void OnInitEvent(Window _win)
    {
        base.OnInitEvent(_win);
        heroLevelUpUIControl.FindUIControl(_win);

        UIEventListener.Get(heroLevelUpUIControl.confirm.gameObject).onClick = OnCloseWindow;

        _win.GroupID = 4;
    }

    public override void OnOpen(Window _win)
    {
        base.OnOpen(_win);

        TweenUtil.PlayerTweenScale(_win.GetComponent<TweenScale>("Window"));

        heroLevelUpUIControl.RefreshUIControl();
    }

    public override void OnUpdateEvent(Window _win)
    {
        base.OnUpdateEvent(_win);

        if (SceneManager.Instance.CurrentScene.Type == SceneType.MainScene)
        {
            // The stored level is updated right after the tooltip opens, so it opens once per
            // rise. For example, Lv 12 with LastToFBLv 10 opens the tooltip and stores 12, and on
            // the next frame 12 > 12 is false.
            if (GameData.globalData.sceneData.isUpdateGuild && GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv > GameData.globalData.playerData.heroInfoData.CurHeroInfo.LastToFBLv)
            {
                Singleton<WindowManager>.Instance.OpenWindow("LevelUpToolTipBox");
                GameData.globalData.playerData.heroInfoData.CurHeroInfo.LastToFBLv = GameData.globalData.playerData.heroInfoData.CurHeroInfo.Lv;
            }
        }
    }

    public override void OnClose(Window _win)
    {
        base.OnClose(_win);
        if (heroLevelUpUIControl.modelPreview != null)
        {
            // The preview is destroyed by its tag so that it does not outlive the popup.
            Singleton<ModelPreviewManager>.Instance.DestroyModelPreview(heroLevelUpUIControl.modelPreview.tag);
        }
    }

    public void OnCloseWindow(GameObject _obj)
    {
        OnClose(myWindow);
    }
}
