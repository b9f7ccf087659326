/*
 * Caches ScriptableObject tables by name in a lazily created singleton. LoadAsset loads a table
 * from Resources under TablePath on the first request and caches it. GetTemplateTable returns the
 * cached object or creates and caches a new empty instance. The destroy methods drop entries from
 * the cache and destroy the objects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TemplateTableManager
{
    private string _tablePath = "Data/Table";
    private Dictionary<string, ScriptableObject> _templateTables = new Dictionary<string, ScriptableObject>();

    /// <summary>
    /// The instance is created on first access to Instance, with no locking.
    /// </summary>
    private static TemplateTableManager _instance = null;
    public static TemplateTableManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TemplateTableManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// A new path only affects tables not already cached, because cached names skip Resources.Load.
    /// </summary>
    public string TablePath
    {
        get { return _tablePath; }
        set { _tablePath = value; }
    }

    private bool IsTemplateTableExists(string tableName)
    {
        if (tableName == null)
        {
            return false;
        }
        return _templateTables.ContainsKey(tableName);
    }

    public T GetTemplateTable<T>(string tableName) where T : ScriptableObject ,new()
    {
        if (IsTemplateTableExists(tableName))
        {
            // The "as T" cast gives null if the cached object is of another type.
            return _templateTables[tableName] as T;
        }
        T newTable = ScriptableObject.CreateInstance<T>();
        // The new empty instance is cached under the name, so a later LoadAsset with that name
        // returns it instead of loading from Resources.
        _templateTables[tableName] = newTable;
        return newTable;
    }

    public void DestroyTemplateTable(string tableName)
    {
        if (IsTemplateTableExists(tableName))
        {
            ScriptableObject table = _templateTables[tableName];
            _templateTables.Remove(tableName);
            UnityEngine.Object.Destroy(table);
        }
    }

    public void DestroyAllTemplateTables()
    {
        foreach (var kp in _templateTables)
        {
            UnityEngine.Object.Destroy(kp.Value); 
        }
        _templateTables.Clear();
    }

    public T LoadAsset<T>(string tableName) where T : ScriptableObject ,new()
    {
        if (tableName == null)
        {
            return null;
        }
        if (tableName == string.Empty)
        {
            return null;
        }
        // With the default path and the name "Hero", this gives "Data/Table/Hero".
        string tablePath = _tablePath + "/" + tableName;
        if (_templateTables.ContainsKey(tableName))
        {
            return GetTemplateTable<T>(tableName);
        }

        ScriptableObject ret = Resources.Load(tablePath) as ScriptableObject;
        // A failed load caches null under the name, so later calls return null without retrying
        // until the entry is destroyed.
        _templateTables[tableName] = ret;
        return ret as T;
    }

    public void SaveAsset<T>(string tableName) where T : ScriptableObject ,new()
    {
        if (tableName == null)
        {
            return;
        }
        if (tableName == string.Empty)
        {
            return;
        }
        if (!_templateTables.ContainsKey(tableName))
        {
            return;
        }
    }
}
