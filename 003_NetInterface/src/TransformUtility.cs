/*
 * Wraps child lookup, component lookup and NGUI click binding so that a null root or an absent
 * child yields null, or no action, rather than an exception.
 */
using UnityEngine;

public class TransformUtility
{
    public static GameObject GetChildGameObject(GameObject root, string name)
    {
        if (root == null)
        {
            return null;
        }

        // FindChild searches direct children only, unless name is a slash-separated path, so
        // deeper descendants need the full path.
        Transform trans = root.transform.FindChild(name);
        
        if (trans == null)
        {
            return null;
        }
            
        return trans.gameObject;
    }

    public static T[] GetComponents<T>(GameObject root) where T : Component
    {
        if (root == null)
            return null;

        return root.GetComponents<T>();
    }
 
    public static T GetComponent<T>(GameObject root) where T : Component
    {
        if (root == null)
            return null;

        return root.GetComponent<T>();
    }

    public static T[] GetComponentsInChildren<T> (GameObject root,string childName) where T:Component
    {
        return GetComponents<T>(GetChildGameObject(root, childName));
    }

    public static T GetComponentInChildren<T>(GameObject root, string childName) where T : Component
    {
        return GetComponent<T>(GetChildGameObject(root, childName));
    }

    public static void BinNguiButtonClickEvent(GameObject root, UIEventListener.VoidDelegate handler)
    {
        if (root == null)
            return;

        if (handler == null)
            return;

        // Assigning onClick replaces any handler already set on this listener instead of adding to
        // it.
        UIEventListener.Get(root).onClick = handler;
    }
}
