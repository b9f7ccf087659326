// Stands in for UnityEngine's object model: Object, Component, Behaviour, GameObject, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public class Object
    {
        private string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other) || (other == null && destroyed);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go)
            {
                return SceneState.Clone(go);
            }
            if (original is Component c)
            {
                GameObject copy = SceneState.Clone(c.gameObject);
                int index = c.gameObject.components.IndexOf(c);
                return copy.components[index];
            }
            // A member-wise copy: array, list and other reference fields stay shared with the
            // original, unlike Unity, which copies the object's serialized data into the clone.
            Object o = original.ShallowCopy();
            o.name = original.name + "(Clone)";
            return o;
        }

        public static void Destroy(Object obj)
        {
            SceneState.DestroyLater(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            SceneState.DestroyNow(obj);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner == null ? null : owner.transform; }
        }

        public override string name
        {
            get { return owner == null ? base.name : owner.name; }
            set { if (owner != null) owner.name = value; }
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }

        // the blank placeholder's component starts as a prefab's would
        internal virtual void OnMadeBlank()
        {
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }

    public sealed class GameObject : Object
    {
        // set by the host: a placeholder that hands out a component of the key type holds the value's too, as its prefab would
        public static readonly Dictionary<Type, Type> PrefabHolds = new Dictionary<Type, Type>();

        internal readonly List<Component> components = new List<Component>();
        internal bool blank;
        internal bool asset;
        private bool active = true;
        private Transform trans;

        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false, false)
        {
        }

        internal GameObject(string name, bool isBlank, bool isAsset)
        {
            this.name = name;
            blank = isBlank;
            asset = isAsset;
            trans = new Transform();
            trans.owner = this;
            components.Add(trans);
            if (!asset)
            {
                SceneState.objects.Add(this);
            }
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return trans; } }
        public bool activeSelf { get { return active; } }
        public Camera camera { get { return GetComponent<Camera>(); } }

        internal bool activeInHierarchy
        {
            get { return active && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
        }


        /// <summary>
        /// Deactivating only clears the flag here, while Unity sends OnDisable to the object's
        /// enabled scripts at once.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                SceneState.Wake(this);
            }
        }

        public static GameObject Find(string name)
        {
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in SceneState.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (slash < 0 && !name.StartsWith("/"))
                {
                    if (go.name == name)
                    {
                        return go;
                    }
                    continue;
                }
                if (go.trans.parent != null || go.name != first)
                {
                    continue;
                }
                if (slash < 0)
                {
                    return go;
                }
                Transform t = go.trans.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            SceneState.Added(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            // On a blank placeholder a missing concrete component is created, added and returned,
            // with any PrefabHolds companion moved to index 1 right after the Transform; Unity
            // gives null for a component the object lacks.
            if (blank && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters)
            {
                Type held;
                if (PrefabHolds.TryGetValue(type, out held) && !components.Exists(x => !x.destroyed && held.IsInstanceOfType(x)))
                {
                    // the prefab's own component stands ahead of those the code adds
                    Component first = AddComponent(held);
                    components.Remove(first);
                    components.Insert(1, first);
                }
                Component c = AddComponent(type);
                c.OnMadeBlank();
                return c;
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && c.GetType().Name == type)
                {
                    return c;
                }
            }
            // A blank placeholder also looks the name up as a full type name across the loaded
            // assemblies and creates that component; Unity only searches the object's existing
            // components and otherwise gives null.
            if (blank)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = a.GetType(type, false);
                    if (t != null && typeof(Component).IsAssignableFrom(t))
                    {
                        return GetComponent(t);
                    }
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T t)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            if (all.Length > 0)
            {
                return all[0];
            }
            // When nothing is found, a blank placeholder gets the component made on itself, where
            // Unity gives null.
            return blank ? GetComponent<T>() : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        private void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            list.AddRange(GetComponents<T>());
            foreach (Transform child in trans.children.ToArray())
            {
                child.gameObject.Collect(list, includeInactive);
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    received |= SceneState.Call(mb, methodName, value, true);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set { Reparent(value); }
        }

        // keeps the world position, rotation and scale, as the engine does
        private void Reparent(Transform p)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            position = pos;
            rotation = rot;
            Vector3 ps = p == null ? Vector3.one : p.lossyScale;
            localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            if (gameObject.activeInHierarchy)
            {
                SceneState.Wake(gameObject);
            }
        }

        private static float Div(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.name == part && !child.destroyed)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    // Under a blank placeholder each missing path part is created as a new blank
                    // child that takes its parent's asset flag, so the lookup does not fail there;
                    // Unity's Find gives null for a missing child.
                    if (!t.gameObject.blank)
                    {
                        return null;
                    }
                    GameObject go = new GameObject(part, true, t.gameObject.asset);
                    // a prefab's pop-up panel ("..._Window") waits closed until the code opens it
                    if (part.EndsWith("_Window"))
                    {
                        go.SetActive(false);
                    }
                    go.transform.parentTransform = t;
                    t.children.Add(go.transform);
                    next = go.transform;
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        internal Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null)
                {
                    return localScale;
                }
                Vector3 p = parentTransform.lossyScale;
                Vector3 s = localScale;
                return new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
            }
        }

        internal Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : Quaternion.Mul(parentTransform.rotation, localRotation); }
            set { localRotation = parentTransform == null ? value : Quaternion.Mul(Quaternion.Inverse(parentTransform.rotation), value); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        internal Vector3 TransformPoint(Vector3 point)
        {
            Vector3 s = lossyScale;
            return position + Quaternion.Rotate(rotation, new Vector3(s.x * point.x, s.y * point.y, s.z * point.z));
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = Quaternion.Rotate(Quaternion.Inverse(rotation), point - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(p.x, s.x), Div(p.y, s.y), Div(p.z, s.z));
        }
    }
}
