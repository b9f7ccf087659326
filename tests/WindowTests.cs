/*
 * Tests the tip boxes on the engine layer alone, with no server. EngineFixture runs once for the
 * Engine collection: it builds a UI root with a tagged main camera and five audio sources, loads
 * the templates and the begin-config tables, and creates the four tip box windows. Each test calls
 * a TipBoxManager method, advances time with Frames, then reads window state through WindowManager
 * by path and clicks by sending OnClick to a part. The assembly attribute turns off parallel runs,
 * because the windows and managers persist from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in's state is static: every test that touches it runs in this collection, one at a time.
[CollectionDefinition("Engine")]
public class EngineCollection : ICollectionFixture<EngineFixture>
{
}

// The parts of the program's start that the tip boxes need: the UI root with its camera and sounds,
// then LoadManager.LoadInitData's templates, first tables and tip box windows.
public class EngineFixture
{
    /// <summary>
    /// The root is set first, so every load that follows reads from the repository's resources.
    /// </summary>
    public EngineFixture()
    {
        UnityEngine.Resources.Root = WindowTests.ResourcesRoot();
        GameObject uiRoot = new GameObject("UIRoot");
        GameObject camera = new GameObject("Camera");
        camera.transform.parent = uiRoot.transform;
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        for (int i = 0; i < 5; i++)
            camera.AddComponent<AudioSource>();

        CreateUIManager.LoadTemplate();
        TableManager.LoadBeginConfig();
        Singleton<WindowManager>.Instance.CreateWindow<SecondaryConfirmationBox>("Data/GUI/Prefab/Window/SystemTip/SecondaryConfirmationBox", "SecondaryConfirmationBox");
        Singleton<WindowManager>.Instance.CreateWindow<SystemConfirmationBoxUILogic>("Data/GUI/Prefab/Window/SystemTip/SystemConfirmationBox", "SystemConfirmationBox");
        Singleton<WindowManager>.Instance.CreateWindow<SystemPromptBoxUILogic>("Data/GUI/Prefab/Window/SystemTip/SystemPromptBox", "SystemPromptBox");
        Singleton<WindowManager>.Instance.CreateWindow<WaitingBoxUILogic>("Data/GUI/Prefab/Window/SystemTip/WaitingBox", "WaitingBox");
    }
}

[Collection("Engine")]
public class WindowTests
{
    // the repo's 003_NetInterface/Resources, found upward from the test binaries
    public static string ResourcesRoot()
    {
        string dir = AppContext.BaseDirectory;
        // Climbs the parent directories until one holds 003_NetInterface; if none does,
        // GetDirectoryName reaches null and Path.Combine throws.
        while (!Directory.Exists(Path.Combine(dir, "003_NetInterface")))
            dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "003_NetInterface", "Resources");
    }

    // frames for the given seconds of the real clock, with the managers StageManager.Update drives
    static void Frames(float seconds)
    {
        // The check sits at the loop's end, so at least one frame runs even for zero seconds; with
        // a 15 ms sleep per pass, 0.1 s gives about six frames.
        float end = Time.realtimeSinceStartup + seconds;
        do
        {
            EngineLoop.RunFrame();
            Singleton<ScheduleTimeManager>.Instance.Update();
            Singleton<WindowManager>.Instance.Update();
            Thread.Sleep(15);
        } while (Time.realtimeSinceStartup < end);
    }

    static GameObject Part(string window, string path)
    {
        // Throws if the window or the path is missing, since a null from Find is dereferenced.
        return Singleton<WindowManager>.Instance.GetWindow(window).uiGameObject.transform.Find(path).gameObject;
    }

    static string Text(string window, string path)
    {
        return Part(window, path).GetComponent<UILabel>().text;
    }

    static bool Shown(string window)
    {
        // A window counts as shown only if the manager lists it as active and its root object is
        // itself active.
        return Singleton<WindowManager>.Instance.IsActiveWindow(window) && Singleton<WindowManager>.Instance.GetWindow(window).uiGameObject.activeSelf;
    }

    static void Click(string window, string path)
    {
        // DontRequireReceiver keeps a part without an OnClick handler from logging an error.
        Part(window, path).SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
    }

    [Fact]
    public void SystemConfirmationBoxShowsItsTextAndEnterClosesIt()
    {
        Singleton<TipBoxManager>.Instance.ShowSystemConfirmationBox("连接", "连接服务器失败");
        Frames(0.1f);
        Assert.True(Shown("SystemConfirmationBox"));
        Assert.Equal("连接", Text("SystemConfirmationBox", "Window/Title"));
        Assert.Equal("连接服务器失败", Text("SystemConfirmationBox", "Window/ContentBj/Content"));

        Click("SystemConfirmationBox", "Window/Enter");
        Frames(0.1f);
        Assert.False(Shown("SystemConfirmationBox"));
    }

    [Fact]
    public void SecondaryConfirmationBoxAnswersTrueOnDetermineAndFalseOnCancel()
    {
        List<bool> answers = new List<bool>();
        foreach (string button in new[] { "Window/Determine", "Window/Cancel" })
        {
            Singleton<TipBoxManager>.Instance.ShowConfirmationBox("退出游戏", "是否退出游戏?", ok => answers.Add(ok));
            // The box is shown twice in one test, so it must be fully closed before the second
            // show; answers then holds true for Determine followed by false for Cancel.
            Frames(1.1f);
            Assert.True(Shown("SecondaryConfirmationBox"));
            Assert.Equal("是否退出游戏?", Text("SecondaryConfirmationBox", "Window/ContentBj/Content"));
            Click("SecondaryConfirmationBox", button);
            Frames(1.1f);
            Assert.False(Shown("SecondaryConfirmationBox"));
        }
        Assert.Equal(new[] { true, false }, answers);
    }

    [Fact]
    public void SystemMessageOfCheckBoxTypeOpensTheSecondaryBoxWithItsValuesAndLabels()
    {
        // Message 305 opens the secondary box, and its two values, 3 and 500, appear in the
        // content text.
        Singleton<TipBoxManager>.Instance.ShowTipBox(305, new[] { "3", "500" });
        Frames(0.1f);
        Assert.True(Shown("SecondaryConfirmationBox"));
        Assert.Equal("系统提示", Text("SecondaryConfirmationBox", "Window/Title"));
        Assert.Equal("升级需要3技能点和500金币,确定升级吗?", Text("SecondaryConfirmationBox", "Window/ContentBj/Content"));
        Assert.Equal("取消", Text("SecondaryConfirmationBox", "Window/Cancel/Label"));
        Click("SecondaryConfirmationBox", "Window/Cancel");
        Frames(1.1f);
        Assert.False(Shown("SecondaryConfirmationBox"));
    }

    [Fact]
    public void PromptBoxClosesItselfAfterItsTime()
    {
        Singleton<TipBoxManager>.Instance.ShowSystemPromptBox("金币不足");
        // Seen at 0.5 s and gone by 1.2 s, so the prompt closes itself somewhere between the two.
        Frames(0.5f);
        Assert.True(Shown("SystemPromptBox"));
        Assert.Equal("金币不足", Text("SystemPromptBox", "Content"));
        Frames(0.7f);
        Assert.False(Shown("SystemPromptBox"));
    }

    [Fact]
    public void WaitingBoxAppearsAfterItsDelay()
    {
        Singleton<TipBoxManager>.Instance.ShowWaitingBox("正在连接服务器...");
        // The fade is taken before any frame runs; it is still off at 0.5 s and on, aiming at
        // alpha 1, by 1.2 s.
        TweenAlpha fade = Singleton<WindowManager>.Instance.GetWindow("WaitingBox").uiGameObject.GetComponent<TweenAlpha>();
        Frames(0.5f);
        Assert.True(Shown("WaitingBox"));
        Assert.Equal("正在连接服务器...", Text("WaitingBox", "Content"));
        Assert.False(fade.enabled);
        Frames(0.7f);
        Assert.True(fade.enabled);
        Assert.Equal(1f, fade.to);
        // Hiding needs no delay: the box is gone within 0.1 s.
        Singleton<TipBoxManager>.Instance.HideWaitingBox();
        Frames(0.1f);
        Assert.False(Shown("WaitingBox"));
    }
}
