// Plays Unity's part: builds the scene objects the client looks up by name, runs frames, and turns
// command lines (the stand-in for the screen and the touch panel) into NGUI events.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    public static void Start(string resourcesRoot)
    {
        // This is set before any object is built, so every later load resolves under
        // resourcesRoot.
        Resources.Root = resourcesRoot;
        // the art's draggable icons carry EventNotify, which turns NGUI's presses and drops into drags
        GameObject.PrefabHolds[typeof(DragControl)] = typeof(EventNotify);

        GameObject uiRoot = new GameObject("UIRoot");
        GameObject camera = new GameObject("Camera");
        camera.transform.parent = uiRoot.transform;
        // The MainCamera tag lets Camera.main find this object, and Scene.Raycast depends on that.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<UICamera>();
        camera.AddComponent<ex2DRenderer>();
        camera.AddComponent<AndroidPluginProxy>();
        for (int i = 0; i < 5; i++)
            camera.AddComponent<AudioSource>();
        new GameObject("DragManager").transform.parent = uiRoot.transform;
        new GameObject("Game").AddComponent<WebProxy>();

        GameObject sceneRoot = new GameObject("SceneRoot");
        sceneRoot.AddComponent<DebugConsole>();
        sceneRoot.AddComponent<Main>();
        sceneRoot.AddComponent<StageManager>();
    }

    public static bool Frame()
    {
        // Passes on EngineLoop.RunFrame's answer; the wait command stops when it is false.
        return EngineLoop.RunFrame();
    }

    // Runs one command; answers false on quit.
    public static bool Execute(string line, TextWriter output)
    {
        // The line splits into at most three words, so the last one keeps its spaces: "send Game
        // OnLogin a b" gives send, Game and "OnLogin a b".
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        // Example: click "UIRoot/My Window/Ok" becomes click plus UIRoot/My Window/Ok, and any
        // text after the closing quote becomes the third word.
        if (words.Length > 1 && words[1].StartsWith("\""))
        {
            // a path with spaces is written in quotes
            string rest = line.Trim().Substring(words[0].Length).Trim();
            int end = rest.IndexOf('"', 1);
            words = new[] { words[0], rest.Substring(1, end - 1), rest.Substring(end + 1).Trim() };
        }
        switch (words[0])
        {
            case "click":
                GameObject target = Find(words[1], output);
                if (target == null)
                    break;
                if (Widget<exSprite>(target) != null)
                {
                    // a sprite of the 2D scene: a touch whose ray hits it, seen for one frame
                    Physics.touched = target.GetComponent<Collider>();
                    Input.AddTouch(new Touch { phase = TouchPhase.Began });
                    Frame();
                    // This is cleared after the frame, so later raycasts no longer report this
                    // collider.
                    Physics.touched = null;
                    break;
                }
                UIImageButton button = Widget<UIImageButton>(target);
                if (button != null && !button.isEnabled)
                {
                    output.WriteLine("disabled: " + words[1]);
                    break;
                }
                // This is set before OnClick so that handlers reading UICamera.hoveredObject see
                // the clicked object.
                UICamera.hoveredObject = target;
                target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
                break;
            case "type":
                GameObject field = Find(words[1], output);
                // Without a third word the field is emptied; the target must carry a UIInput.
                if (field != null)
                    field.GetComponent<UIInput>().value = words.Length > 2 ? words[2] : "";
                break;
            case "drag":
                GameObject from = Find(words[1], output), to = Find(words[2], output);
                if (from == null || to == null)
                    break;
                // Replays an NGUI drag: press and drag on the source, then move the hover to the
                // target before the release and drop, so the release is seen over the target.
                UICamera.hoveredObject = from;
                from.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                from.SendMessage("OnDrag", Vector2.zero, SendMessageOptions.DontRequireReceiver);
                UICamera.hoveredObject = to;
                from.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                to.SendMessage("OnDrop", from, SendMessageOptions.DontRequireReceiver);
                break;
            case "key":
                // Key names match KeyCode members without regard to case, so escape gives
                // KeyCode.Escape; an unknown name makes Enum.Parse throw.
                Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
                break;
            case "attach":
                GameObject owner = Find(words[1], output);
                // Searches the assembly that holds StageManager for the first type with that
                // simple name; namespaces are ignored.
                Type type = typeof(StageManager).Assembly.GetTypes().FirstOrDefault(t => t.Name == words[2]);
                // Find has already reported a missing owner, so only a missing type is reported
                // here.
                if (owner != null && type != null)
                    owner.AddComponent(type);
                else if (type == null)
                    output.WriteLine("no class " + words[2]);
                break;
            case "send":
                // the web page's call into the player: a method of a named object, with one string
                GameObject receiver = Find(words[1], output);
                // The third word splits once into a method name and an argument; with no argument
                // an empty string is sent.
                string[] call = words[2].Split(new[] { ' ' }, 2);
                if (receiver != null)
                    receiver.SendMessage(call[0], call.Length > 1 ? call[1] : "");
                break;
            case "screen":
                Screen(output);
                break;
            case "wait":
                // Each frame is followed by a 33 ms sleep, so wait 30 spans roughly one second
                // plus frame work; a frame returning false ends the session.
                int frames = int.Parse(words[1]);
                for (int i = 0; i < frames; i++)
                {
                    if (!Frame())
                        return false;
                    System.Threading.Thread.Sleep(33);
                }
                break;
            case "quit":
                Application.Quit();
                return false;
            default:
                output.WriteLine("unknown command: " + words[0]);
                break;
        }
        return true;
    }

    static GameObject Find(string path, TextWriter output)
    {
        // A #N suffix selects among same-named siblings, which a plain GameObject.Find lookup
        // cannot express, so such paths skip it.
        GameObject go = path.Contains("#") ? null : GameObject.Find(path);
        // the shown object among siblings of the same name (as the screen lists it); NAME#N is the N-th of them
        GameObject root = go == null ? GameObject.Find(path.Split('/')[0]) : null;
        // The fallback walks from the first path segment and matches only active children;
        // UIRoot/Win/Item#2 picks the second shown Item under Win.
        if (root != null)
            go = Shown(root.transform, path.Split('/'), 1);
        if (go == null)
            output.WriteLine("not found: " + path);
        return go;
    }

    static GameObject Shown(Transform node, string[] names, int index)
    {
        // One path segment is used per level, and once all are used the current node is the
        // answer.
        if (index == names.Length)
            return node.gameObject;
        string[] name = names[index].Split('#');
        // nth counts down over matching shown siblings and is 0 when no #N is given.
        int nth = name.Length > 1 ? int.Parse(name[1]) : 0;
        for (int i = 0; i < node.childCount; i++)
        {
            Transform child = node.GetChild(i);
            // With #N, the first N-1 matches are skipped and the N-th one is the only one tried,
            // and its result is returned even when it is null. Without #N, nth goes negative, so
            // each matching shown sibling is tried in turn until one resolves the rest of the
            // path.
            if (child.name != name[0] || !child.gameObject.activeSelf || --nth > 0)
                continue;
            GameObject go = Shown(child, names, index + 1);
            if (go != null || nth == 0)
                return go;
        }
        return null;
    }

    // Each open window under UIRoot with its labels, sprites, inputs, toggles and buttons.
    static void Screen(TextWriter output)
    {
        // A window is listed only when its object is active and WindowManager also reports it as
        // an active window.
        Transform root = GameObject.Find("UIRoot").transform;
        for (int i = 0; i < root.childCount; i++)
        {
            Transform window = root.GetChild(i);
            if (!window.gameObject.activeSelf || !Singleton<WindowManager>.Instance.IsActiveWindow(window.name))
                continue;
            output.WriteLine("[" + window.name + "]");
            Widgets(window, "UIRoot/" + window.name, output);
        }
        // Flushed so the whole listing reaches the writer before the next command.
        output.Flush();
    }

    // the widget the object holds, without handing out a blank one
    static T Widget<T>(GameObject go) where T : class
    {
        // T is only class-constrained, so callers compare against null by reference; an empty
        // array must therefore give a real null.
        T[] all = go.GetComponents<T>();
        return all.Length > 0 ? all[0] : null;
    }

    static void Widgets(Transform node, string path, TextWriter output)
    {
        GameObject go = node.gameObject;
        UILabel label = Widget<UILabel>(go);
        // Empty labels and sprites without a name are left out, while inputs, toggles and buttons
        // are always printed.
        if (label != null && !string.IsNullOrEmpty(label.text)) output.WriteLine(path + " label: " + label.text);
        UISprite sprite = Widget<UISprite>(go);
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) output.WriteLine(path + " sprite: " + sprite.spriteName);
        UIInput input = Widget<UIInput>(go);
        if (input != null) output.WriteLine(path + " input: " + input.value);
        UITextList list = Widget<UITextList>(go);
        if (list != null) foreach (string text in list.lines) output.WriteLine(path + " line: " + text);
        UIToggle toggle = Widget<UIToggle>(go);
        if (toggle != null) output.WriteLine(path + " toggle: " + toggle.value);
        UIImageButton button = Widget<UIImageButton>(go);
        if (button != null) output.WriteLine(path + " button: " + (button.isEnabled ? "enabled" : "disabled"));
        for (int i = 0; i < node.childCount; i++)
        {
            Transform child = node.GetChild(i);
            // Inactive children are skipped together with their whole subtree, just as Shown
            // ignores them.
            if (!child.gameObject.activeSelf)
                continue;
            // the second and later of same-named shown siblings with their #N
            int nth = 1;
            // Counts earlier active siblings with the same name, so the third shown Item prints as
            // Item#3 while the first keeps its plain name, matching what Shown resolves.
            for (int j = 0; j < i; j++)
                if (node.GetChild(j).name == child.name && node.GetChild(j).gameObject.activeSelf)
                    nth++;
            Widgets(child, path + "/" + child.name + (nth > 1 ? "#" + nth : ""), output);
        }
    }
}
