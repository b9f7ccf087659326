/*
 * Keeps string-keyed values of any type and round-trips them through JSON text. ToString writes
 * each value as its ToString() text, and FronJson reads every top-level property back as a string,
 * so typed reads after a restore depend on GetParam's conversion. AddParam overwrites a duplicate
 * key, and a restore merges into the existing entries.
 */
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 键值参数集(插件回调参数、状态机的状态和事件)
/// </summary>
public class ParameterSet
{
    private Dictionary<string, object> _params = new Dictionary<string, object>();

    public ParameterSet()
    {
    }

    public void AddParam<T>(string key, T value)
    {
        _params[key] = value;
    }

    public T GetParam<T>(string key)
    {
        object value;
        if (!_params.TryGetValue(key, out value) || value == null)
        {
            // A missing key and a stored null both give default(T), for example 0 for int.
            return default(T);
        }
        if (value is T)
        {
            return (T)value;
        }
        // This is reached for stored strings such as "5" read as int: ChangeType yields 5, while
        // text it cannot parse throws.
        return (T)Convert.ChangeType(value, typeof(T));
    }

    //从ToString()得到的字符串恢复
    public void FromString(string str)
    {
        FronJson(str);
    }

    public void FronJson(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return;
        }
        JsonData data = JsonMapper.ToObject(json);
        if (!data.IsObject)
        {
            return;
        }
        foreach (string key in data.Keys)
        {
            JsonData value = data[key];
            if (value == null)
            {
                AddParam<string>(key, null);
            }
            else if (value.IsString)
            {
                AddParam<string>(key, (string)value);
            }
            else
            {
                // Numbers, booleans, arrays and objects are stored as their JSON text rather than
                // as typed values.
                AddParam<string>(key, value.ToJson());
            }
        }
    }

    public override string ToString()
    {
        JsonWriter writer = new JsonWriter();
        writer.WriteObjectStart();
        foreach (KeyValuePair<string, object> pair in _params)
        {
            writer.WritePropertyName(pair.Key);
            writer.Write(pair.Value == null ? null : pair.Value.ToString());
        }
        writer.WriteObjectEnd();
        return writer.ToString();
    }
}
