/*
 * Static helpers for Unity UI objects: finding children by path, getting or adding components,
 * activating or destroying child groups, paging and string formatting. Most finders return null
 * instead of throwing when the parent or child is missing, so callers must check results. The
 * reflection-based dumper walks an object recursively, printing primitives directly, collections
 * as bracketed lists and other objects as their public fields and then readable properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// 界面通用工具
/// </summary>
public class CommonUtility
{
    //按路径查找子控件上的组件
    public static T FindInChild<T>(GameObject parent, string path) where T : Component
    {
        // A missing parent or an unmatched path both give null here.
        GameObject obj = GetGameObject(parent, path);
        if (obj == null)
        {
            return null;
        }
        return obj.GetComponent<T>();
    }

    public static T GetChildControl<T>(GameObject parent, string path) where T : Component
    {
        return FindInChild<T>(parent, path);
    }

    public static GameObject GetGameObject(GameObject parent, string path)
    {
        if (parent == null)
        {
            return null;
        }
        // Transform.Find takes a slash-separated path relative to parent, such as "a/b"; it does
        // not search by name at any depth.
        Transform child = parent.transform.Find(path);
        if (child == null)
        {
            return null;
        }
        return child.gameObject;
    }

    //有则取,无则加
    public static T AddComponent<T>(GameObject obj) where T : Component
    {
        T component = obj.GetComponent<T>();
        if (component == null)
        {
            component = obj.AddComponent<T>();
        }
        return component;
    }

    public static T GetComponent<T>(GameObject obj) where T : Component
    {
        if (obj == null)
        {
            return null;
        }
        return obj.GetComponent<T>();
    }

    //从自身开始向上查找组件
    public static T FindInParents<T>(GameObject obj) where T : Component
    {
        if (obj == null)
        {
            return null;
        }
        // Checks the object itself first, so a component on obj is returned before any ancestor's.
        Transform t = obj.transform;
        while (t != null)
        {
            T component = t.gameObject.GetComponent<T>();
            if (component != null)
            {
                return component;
            }
            t = t.parent;
        }
        return null;
    }

    public static void SetActive(GameObject obj, bool state)
    {
        if (obj == null)
        {
            return;
        }
        obj.SetActive(state);
    }

    public static bool IsHaveChildControls(GameObject parent)
    {
        return parent != null && parent.transform.childCount > 0;
    }

    public static List<GameObject> FindAllChildControls(GameObject parent)
    {
        List<GameObject> list = new List<GameObject>();
        if (parent == null)
        {
            return list;
        }
        // Copies the children into a new list so callers can detach or destroy them without
        // shifting the indices being iterated.
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            list.Add(parent.transform.GetChild(i).gameObject);
        }
        return list;
    }

    //销毁所有子控件(先脱离父节点,以免在本帧内仍被UIGrid排列)
    public static void DestroyAllChildControls(GameObject parent)
    {
        foreach (GameObject child in FindAllChildControls(parent))
        {
            child.transform.parent = null;
            UnityEngine.Object.Destroy(child);
        }
    }

    //销毁带有组件T的子控件
    public static void DestroyAllChildControls<T>(GameObject parent) where T : Component
    {
        foreach (GameObject child in FindAllChildControls(parent))
        {
            if (child.GetComponent<T>() == null)
            {
                continue;
            }
            // Only children carrying T are detached; the others keep their place under the parent.
            child.transform.parent = null;
            UnityEngine.Object.Destroy(child);
        }
    }

    //激活/隐藏带有组件T的子控件
    public static void ActivateAllChildControls<T>(GameObject parent, bool state) where T : Component
    {
        foreach (GameObject child in FindAllChildControls(parent))
        {
            if (child.GetComponent<T>() != null)
            {
                child.SetActive(state);
            }
        }
    }

    //当前页第一个物品的序号(页数从1开始)
    public static int ReturnCurPagesFirstNumber(int totalCount, int countPerPage, int pageIndex)
    {
        if (pageIndex < 1)
        {
            pageIndex = 1;
        }
        // Zero-based index of the page's first item. With 25 items, 10 per page: page 3 gives 20,
        // page 4 gives 30 clamped to 25, page 0 is treated as 1 and gives 0.
        int first = (pageIndex - 1) * countPerPage;
        if (first > totalCount)
        {
            first = totalCount;
        }
        return first;
    }

    //超过长度的字符串截断并加上后缀
    public static string StringTruncat(string str, int maxLength, string suffix)
    {
        if (string.IsNullOrEmpty(str) || str.Length <= maxLength)
        {
            return str;
        }
        // Result length is maxLength plus the suffix length: "abcdef", 4, "..." gives "abcd...".
        return str.Substring(0, maxLength) + suffix;
    }

    //把数值填入文本格式
    public static string TextConversion(string text, int value)
    {
        if (string.IsNullOrEmpty(text))
        {
            return value.ToString();
        }
        // The value fills the {0} placeholder, so "Gold: {0}" with 5 gives "Gold: 5"; a text
        // without a placeholder is returned unchanged.
        return string.Format(text, value);
    }

    /// <summary>
    /// 把对象的公共字段和属性输出为字符串(日志用)
    /// </summary>
    public static string GetInfoPropertys(object info, string prefix = null)
    {
        StringBuilder sb = new StringBuilder();
        if (prefix != null)
        {
            sb.Append(prefix);
        }
        AppendInfo(sb, info);
        return sb.ToString();
    }

    private static void AppendInfo(StringBuilder sb, object info)
    {
        if (info == null)
        {
            sb.Append("null");
            return;
        }
        Type type = info.GetType();
        // Strings are caught here before the IEnumerable check below, which they would also match;
        // decimal is not primitive and needs its own test.
        if (type.IsPrimitive || type.IsEnum || info is string || info is decimal)
        {
            sb.Append(info);
            return;
        }
        // Byte arrays print only their length instead of every element.
        if (info is byte[])
        {
            sb.Append("byte[").Append(((byte[])info).Length).Append("]");
            return;
        }
        if (info is IEnumerable)
        {
            sb.Append("[");
            bool first = true;
            foreach (object item in (IEnumerable)info)
            {
                if (!first)
                {
                    sb.Append(", ");
                }
                AppendInfo(sb, item);
                first = false;
            }
            sb.Append("]");
            return;
        }

        sb.Append("{");
        bool firstMember = true;
        // Fields come before properties, so an object with field a = 1 and list property b holding
        // 2 and 3 prints "{a=1, b=[2, 3]}".
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            AppendMember(sb, field.Name, field.GetValue(info), ref firstMember);
        }
        foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // Indexers and write-only properties are skipped, since neither can be read without
            // arguments.
            if (!property.CanRead || property.GetIndexParameters().Length > 0)
            {
                continue;
            }
            AppendMember(sb, property.Name, property.GetValue(info, null), ref firstMember);
        }
        sb.Append("}");
    }

    private static void AppendMember(StringBuilder sb, string name, object value, ref bool firstMember)
    {
        if (!firstMember)
        {
            sb.Append(", ");
        }
        sb.Append(name).Append("=");
        AppendInfo(sb, value);
        firstMember = false;
    }
}
