/*
 * Runs the battle scene. On entry it picks a background prefab from the current dungeon's table
 * row, opens the Battle window, loads the stored fight report into BattleFormal and starts it,
 * then turns on the battle scheduler and music. Each frame OnUpdate forwards to
 * BattleFormal.Update. On exit it runs an optional plugin callback, closes the window, unloads the
 * battle and stops the music. The dungeon id and the battle report are read from
 * GameData.globalData, so they must be set before the scene is entered.
 */
using UnityEngine;

public class BattleScene : Scene 
{
    public BattleScene()
        : base(SceneType.BattleScene)
    {
    }

    public override void OnUpdate()
    {
        Singleton<BattleFormal>.Instance.Update();
    }

    public override void OnEnter()
    {
        Camera.main.orthographicSize = 350f;

        //加载副本表，读取副本ID指向的场景id。
        MainGameData mgd = GameData.globalData.windowData.mainGameData;
        // The dungeon row's background field is a battle-scene id that is resolved by a second
        // table lookup. If either row is missing, the base scene entry runs instead of LoadScene,
        // and the battle still starts below.
        item_dungeon dung = TableManager.GetDungeonInfoConfig(mgd.curFBID);
        if (dung == null)
        {
            base.OnEnter();
        }
        else
        {
            int battleSceneId = dung.background;

            item_battle_scene battleSceneConfig = TableManager.GetBattleSceneConfig(battleSceneId);
            if (battleSceneConfig == null)
            {
                base.OnEnter();
            }
            else
            {
                //加载场景里的资源prefab
                this.LoadScene(battleSceneConfig.prefab);
            }
        }

        Singleton<WindowManager>.Instance.OpenWindow("Battle");

        // A failing report load is only logged; Start, the scheduler and the music still run
        // afterwards.
        try
        {
            Singleton<BattleFormal>.Instance.LoadBattle(GameData.globalData.battleData._report.report);
        }
        catch (System.Exception e)
        {

            ScreenLog.LogMessage(string.Format("[Load Battle] exception={0}", e.ToString()));
        }

        Singleton<BattleFormal>.Instance.Start();
        BattleScheduleManager.Instance.Enable = true;
        //播放战斗音乐
        SoundManager.Instance.PlayMusic(@"Data/Music/Music_Battle_Normal");

        GameData.globalData.sceneData.isUpdateGuild = true;
    }

    public override void OnExit()
    {
        //调用插件回调
        if (Singleton<PluginInterface>.Instance.getFbRefreshScore() != null)
        {
            Singleton<PluginInterface>.Instance.getFbRefreshScore()();
        }

        Singleton<WindowManager>.Instance.CloseWindow("Battle");
        Singleton<BattleFormal>.Instance.UnloadBattle();

        SoundManager.Instance.StopMusic();

        base.OnExit();
    }

    public override void OnTouch()
    {
        base.OnTouch();
    }

    public void PlayBattleFormServerReport(client2game.s2c.p0211_fightReportInfo.data report)
    {

    }

    public void PlayBattle()
    {

    }

    public void ReplayBattle()
    {
        // Replays the stored report without touching BattleScheduleManager or the Battle window;
        // nothing happens when no report is stored.
        if (GameData.globalData.battleData._report != null)
        {
            SoundManager.Instance.PlayMusic(@"Data/Music/Music_Battle_Normal");
            Singleton<BattleFormal>.Instance.LoadBattle(GameData.globalData.battleData._report.report);
            Singleton<BattleFormal>.Instance.Start();
        }
    }

    private void StopBattle()
    {
        BattleScheduleManager.Instance.Enable = false;
        BattleScheduleManager.Instance.Clear();
        RagdollManager.Instance.DestroyAllRagdolls();
    }

    private void ClearBattle()
    {
        StopBattle();
    }

    private void RequestPlayerFightReport(int cid)
    {
        client2game.c2s.p0202_fightPlayer.data lpd = new client2game.c2s.p0202_fightPlayer.data();
        lpd.cid = cid;
        // The player id goes out in a packet with the ids (2, 2), while the NPC request below
        // sends the dungeon id with (2, 1).
        NetworkProtocol.SendPacket<client2game.c2s.p0202_fightPlayer.data>(2, 2, lpd);
    }

    private void RequestNpcFightReport(int fbID)
    {
        client2game.c2s.p0201_fightFBNPC.data lpd = new client2game.c2s.p0201_fightFBNPC.data();
        lpd.fbID = fbID;
        NetworkProtocol.SendPacket<client2game.c2s.p0201_fightFBNPC.data>(2, 1, lpd);
    }
}
