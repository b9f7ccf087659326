/*
 * Handles per-frame input, driven by Update. Escape first checks whether exiting is allowed, then
 * closes an open confirmation window, and otherwise asks the platform plugin on Android or shows
 * an in-game confirm box whose callback quits. After that, a touch that hits no UI collider and is
 * not taken by dragging goes to every registered TouchEventHandler. The scene manager is updated
 * last in each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class InputManager : Singleton<InputManager>
{
    /// <summary>
    /// Registered touch handlers. AddTouchEventHandler keeps out null and duplicate entries, so
    /// each handler gets one OnTouch call per qualifying frame.
    /// </summary>
    private List<TouchEventHandler> _touchHandlerList = new List<TouchEventHandler>();
    /// <summary>
    /// Window notifications keyed by id. Only the first notification for an id is stored; later
    /// ones with the same id are ignored.
    /// </summary>
    Dictionary<int, WindowNotifyData> _dic = new Dictionary<int, WindowNotifyData>();

	public void Update()
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!GameData.globalData.sceneData.isShowExit)
            {
                return;
            }

            // An open confirmation box takes priority: Escape closes it and uses up the key for
            // this frame instead of opening another exit prompt.
            if (Singleton<WindowManager>.Instance.GetWindow("SecondaryConfirmationBox").Ative)
            {
                Singleton<WindowManager>.Instance.CloseWindow("SecondaryConfirmationBox");
                return;
            }

            if (Application.platform == RuntimePlatform.Android)
            {
                // On Android the plugin reports whether it shows its own exit dialog; if not, the
                // in-game box is used, as on other platforms.
                bool isExtend = Singleton<PluginInterface>.Instance.CallStatic<bool>("isShowExit");
                if (isExtend)
                {
                    Singleton<PluginInterface>.Instance.CallStatic("showExit");
                }
                else
                {
                    Singleton<TipBoxManager>.Instance.ShowConfirmationBox("退出游戏", "是否退出游戏?", OnExitGameEvent, string.Empty, TipAnimationType.NONE);
                }
            }
            else
            {
                Singleton<TipBoxManager>.Instance.ShowConfirmationBox("退出游戏", "是否退出游戏?", OnExitGameEvent, string.Empty, TipAnimationType.NONE);
            }
        }

        // 处理触摸
        HotSpot.Instance.DetectInput();
        // Handlers fire only when the UI camera's last raycast hit nothing, no drag controls the
        // input and HotSpot reports a touch, so taps on UI widgets never reach them.
        if (UICamera.lastHit.collider == null && !DragManager.Instance.IsDragControlled && HotSpot.Instance.IsTouched)
        {
            foreach (var handler in _touchHandlerList)
            {
                handler.OnTouch();
            }
        }

        SceneManager.Instance.Update();
	}

    private void OnExitGameEvent(bool isOK)
    {
        if (isOK)
        {
            Application.Quit();
        }
    }

    public void AddTouchEventHandler(TouchEventHandler handler)
    {
        if (handler == null)
        {
            return;
        }

        if (_touchHandlerList.Contains(handler))
        {
            return;
        }

        _touchHandlerList.Add(handler);
    }

    public void RemoveTouchEventHandler(TouchEventHandler handler)
    {
        _touchHandlerList.Remove(handler);
    }

    public void RemoveAllTouchEventHandlers()
    {
        _touchHandlerList.Clear();
    }

    public void Test()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            List<string> roleList = new List<string>();
            roleList.Add("Data/Character/1 Character Berserker/Berserker Prefab");
            roleList.Add("Data/Character/2 Character Gladiator/Gladiator Prefab");
            roleList.Add("Data/Character/3Character Footman/Footman Prefab");
            roleList.Add("Data/Character/4Character Warrior/Warrior Prefab");
            roleList.Add("Data/Character/5Character GoblinRogue/GoblinRogue Prefab");
            roleList.Add("Data/Character/6Character GoblinKing/Goblinking Prefab");
            roleList.Add("Data/Character/7Character GoblinBow/GoblinBow Prefab");
            roleList.Add("Data/Character/8GoblinBoss Character/GoblinBoss Prefab");
            RagdollManager.Instance.CreateRagdoll(roleList[UnityEngine.Random.Range(0, roleList.Count)]);
        }

        if (Input.GetKeyDown(KeyCode.P))
        {
            client2game.c2s.p0111_askRoleList.data reqData = new client2game.c2s.p0111_askRoleList.data();

            NetworkProtocol.SendPacket<client2game.c2s.p0111_askRoleList.data>(1, 17, reqData);
        }
    }

    public void EventNotify(WindowNotifyData _eventData)
    {
        if (!_dic.ContainsKey(_eventData.id))
        {
            _dic[_eventData.id] = _eventData;
        }
    }
}

public class TouchEventHandler
{
    public virtual void OnTouch()
    {
    }
}
