// Stands in for UnityEngine's script runtime: MonoBehaviour, coroutines, Invoke, the player loop and the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Starts and steps the routine even when its GameObject is inactive. Unity refuses that
        /// case: it logs an error and returns null.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine();
            co.owner = this;
            co.stack.Push(routine);
            SceneState.routines.Add(co);
            SceneState.Step(co);
            return co;
        }

        public void Invoke(string methodName, float time)
        {
            SceneState.invokes.Add(new SceneState.Pending { owner = this, method = methodName, at = Time.time + time });
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal bool atEndOfFrame;
        internal Coroutine waitFor;
        internal int lastFrame = -1;
        internal bool done;
    }

    // The player loop: the host calls RunFrame once a frame; it returns false after Application.Quit.
    public static class EngineLoop
    {
        public static bool RunFrame()
        {
            Time.Advance();
            Input.BeginFrame();
            List<MonoBehaviour> list = SceneState.Live();
            foreach (MonoBehaviour mb in list)
            {
                if (!mb.started && SceneState.Running(mb))
                {
                    mb.started = true;
                    SceneState.Call(mb, "Start", null, false);
                }
            }
            // Here FixedUpdate runs exactly once per frame and OnGUI runs once. Unity runs
            // FixedUpdate on its fixed timestep, which can be zero, one or several times per
            // frame, and may call OnGUI several times per frame, once per GUI event.
            SceneState.CallAll(list, "FixedUpdate");
            SceneState.CallAll(list, "Update");
            SceneState.RunInvokes();
            SceneState.RunRoutines(false);
            SceneState.CallAll(list, "LateUpdate");
            SceneState.CallAll(list, "OnGUI");
            SceneState.RunRoutines(true);
            SceneState.FlushDestroyed();
            return !Application.quitting;
        }
    }

    internal static class SceneState
    {
        internal class Pending
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float at;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        private static readonly List<Object> doomed = new List<Object>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static List<MonoBehaviour> Live()
        {
            return new List<MonoBehaviour>(behaviours);
        }

        // the components of type T on the scene's active objects
        internal static List<T> FindAll<T>()
        {
            List<T> list = new List<T>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    list.AddRange(go.GetComponents<T>());
                }
            }
            return list;
        }

        internal static bool Running(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        internal static void CallAll(List<MonoBehaviour> list, string method)
        {
            foreach (MonoBehaviour mb in list)
            {
                if (mb.started && Running(mb))
                {
                    Call(mb, method, null, false);
                }
            }
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb && !c.gameObject.asset)
            {
                behaviours.Add(mb);
                if (c.gameObject.activeInHierarchy)
                {
                    mb.awoken = true;
                    Call(mb, "Awake", null, false);
                }
            }
        }

        internal static void Wake(GameObject go)
        {
            if (go.asset || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed)
                {
                    mb.awoken = true;
                    Call(mb, "Awake", null, false);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Wake(child.gameObject);
            }
        }

        private static MethodInfo Find(Type type, string name, bool withArg)
        {
            string key = type.FullName + ":" + name + ":" + withArg;
            MethodInfo found;
            if (methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == (withArg ? 1 : 0))
                    {
                        found = m;
                        break;
                    }
                }
            }
            methods[key] = found;
            return found;
        }

        // calls a message method by name, with the argument when it takes one; true when the behaviour has one
        internal static bool Call(MonoBehaviour mb, string name, object arg, bool allowArg)
        {
            MethodInfo plain = Find(mb.GetType(), name, false);
            MethodInfo withArg = allowArg ? Find(mb.GetType(), name, true) : null;
            if (withArg != null && (arg != null || plain == null))
            {
                Type p = withArg.GetParameters()[0].ParameterType;
                Run(mb, withArg, new object[] { arg == null && p.IsValueType ? Activator.CreateInstance(p) : arg });
                return true;
            }
            if (plain == null)
            {
                return false;
            }
            Run(mb, plain, null);
            return true;
        }

        // an exception in a script is logged and the frame goes on; an IEnumerator message runs as a coroutine
        private static void Run(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                if (m.Invoke(mb, args) is IEnumerator routine)
                {
                    mb.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void Step(Coroutine co)
        {
            co.lastFrame = Time.frameCount;
            while (!co.done)
            {
                if (co.stack.Count == 0)
                {
                    co.done = true;
                    return;
                }
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    co.done = true;
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds wait)
                {
                    co.resumeAt = Time.time + wait.seconds;
                }
                else if (y is WaitForEndOfFrame)
                {
                    co.atEndOfFrame = true;
                }
                else if (y is Coroutine other)
                {
                    co.waitFor = other;
                }
                return;
            }
        }

        internal static void RunRoutines(bool endOfFrame)
        {
            foreach (Coroutine co in routines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    continue;
                }
                if (endOfFrame)
                {
                    if (co.atEndOfFrame)
                    {
                        co.atEndOfFrame = false;
                        Step(co);
                    }
                    continue;
                }
                if (co.atEndOfFrame || co.lastFrame == Time.frameCount || Time.time < co.resumeAt)
                {
                    continue;
                }
                if (co.waitFor != null)
                {
                    if (!co.waitFor.done)
                    {
                        continue;
                    }
                    co.waitFor = null;
                }
                Step(co);
            }
            routines.RemoveAll(co => co.done);
        }

        internal static void RunInvokes()
        {
            foreach (Pending p in invokes.ToArray())
            {
                if (Time.time < p.at || !invokes.Contains(p))
                {
                    continue;
                }
                invokes.Remove(p);
                if (!p.owner.destroyed && p.owner.gameObject.activeInHierarchy)
                {
                    Call(p.owner, p.method, null, false);
                }
            }
        }

        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<Component> made = new List<Component>();
            GameObject copy = Copy(original, null, map, made);
            copy.name = original.name + "(Clone)";
            foreach (Component c in made)
            {
                Remap(c, map);
            }
            foreach (Component c in made)
            {
                if (c is MonoBehaviour mb)
                {
                    behaviours.Add(mb);
                }
            }
            Wake(copy);
            return copy;
        }

        private static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> made)
        {
            GameObject go = new GameObject(src.name, src.blank, false);
            go.tag = src.tag;
            go.SetActive(src.activeSelf);
            map[src] = go;
            map[src.transform] = go.transform;
            Transform t = go.transform;
            if (parent != null)
            {
                parent.children.Add(t);
                t.parentTransform = parent;
            }
            t.localPosition = src.transform.localPosition;
            t.localRotation = src.transform.localRotation;
            t.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                Component clone = (Component)c.ShallowCopy();
                clone.owner = go;
                if (clone is MonoBehaviour mb)
                {
                    mb.awoken = false;
                    mb.started = false;
                }
                go.components.Add(clone);
                map[c] = clone;
                made.Add(clone);
            }
            foreach (Transform child in src.transform.children)
            {
                if (!child.destroyed)
                {
                    Copy(child.gameObject, t, map, made);
                }
            }
            return go;
        }

        // as the engine does: references inside the copied tree point at the copies, lists are the copy's own, no delegates
        private static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Every field from the shallow copy is kept. Unity's Instantiate goes through
            // serialization instead: non-serialized fields get their initial values, and fields of
            // a Serializable plain class are copied by value. Here such a plain class instance
            // stays shared between the original and the clone.
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "owner" || f.IsInitOnly)
                    {
                        continue;
                    }
                    object v = f.GetValue(c);
                    Object target;
                    if (v is Object o && map.TryGetValue(o, out target))
                    {
                        f.SetValue(c, target);
                    }
                    else if (v is Delegate)
                    {
                        f.SetValue(c, null);
                    }
                    else if (v is Array a)
                    {
                        // Array.Clone is shallow, and list items are copied as they are. Object
                        // references inside an array or list therefore still point at the original
                        // tree, whereas Unity remaps them to the copies.
                        f.SetValue(c, a.Clone());
                    }
                    else if (v is IList list && v.GetType().IsGenericType)
                    {
                        IList fresh = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object item in list)
                        {
                            fresh.Add(item);
                        }
                        f.SetValue(c, fresh);
                    }
                }
            }
        }

        internal static void DestroyLater(Object obj)
        {
            if ((object)obj != null && !doomed.Contains(obj))
            {
                doomed.Add(obj);
            }
        }

        internal static void FlushDestroyed()
        {
            Object[] list = doomed.ToArray();
            doomed.Clear();
            foreach (Object obj in list)
            {
                DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in go.components.ToArray())
                {
                    if (!(c is Transform))
                    {
                        DestroyNow(c);
                    }
                }
                Transform p = go.transform.parent;
                if (p != null)
                {
                    p.children.Remove(go.transform);
                }
                objects.Remove(go);
                go.transform.destroyed = true;
            }
            else if (obj is Component comp)
            {
                // Destroying a Transform is ignored here without a message. Unity refuses it and
                // logs an error.
                if (comp is Transform)
                {
                    return;
                }
                if (comp is MonoBehaviour mb)
                {
                    // Only OnDestroy is sent here. Unity first sends OnDisable to a behaviour that
                    // is enabled on an active object, and then OnDestroy.
                    if (mb.awoken)
                    {
                        Call(mb, "OnDestroy", null, false);
                    }
                    behaviours.Remove(mb);
                }
                comp.gameObject.components.Remove(comp);
            }
            obj.destroyed = true;
        }
    }
}
