/*
 * Loads tab-separated text tables from Resources and maps their rows onto typed objects. LoadTable
 * reads the row of field names and turns each later non-blank line into a dictionary from field
 * name to trimmed cell. load builds the file name from the type name, then loadLine fills each
 * public field of a new T through reflection and parseValue. Errors are logged, and the method
 * returns the rows parsed so far.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

public class TableUtil
{
    public static List<Dictionary<string, string>> LoadTable(string name)
    {
        string path = TableManager.MAIN_PATH + "/" + name;
        // Tables under MAIN_PATH use row 2 for field names and rows 3 onward as data; row 1 is
        // skipped.
        return LoadTable(path, 2, 3);
    }

    /// <summary>
    /// 载入表格
    /// </summary>
    /// <param name="path">路径</param>
    /// <param name="fieldLine">字段名行</param>
    /// <param name="contentLine">内容开始行</param>
    /// <returns>解析失败返回Null</returns>
    public static List<Dictionary<string, string>> LoadTable(string path, int fieldLine, int contentLine)
    {
        List<Dictionary<string, string>> tableList = new List<Dictionary<string, string>>();

        TextAsset file = Resources.Load(path) as TextAsset;
        if (file == null)
        {
            Debug.LogError(string.Format("ParseTable file not found, path:{0}", path));
            return tableList;
        }
        int lineCnt = 0;
        string line = null;
        string[] field = null;

        StringReader sr = new StringReader(file.text);
        while (sr.Peek() > 0)
        {
            lineCnt++;
            line = sr.ReadLine();
            if (line.Trim() != string.Empty)
            {
                if (fieldLine == lineCnt)
                {
                    string[] strField = line.Split('\t');
                    if (strField.Length <= 0)
                    {
                        Debug.LogError(string.Format("ParseTable fieldCnt <= 0, path:{0}", path));
                        return tableList;
                    }

                    field = new string[strField.Length];
                    for (int i = 0; i < strField.Length; i++)
                    {
                        field[i] = strField[i].Trim();
                    }
                }
                else if (lineCnt >= contentLine)
                {
                    if (field == null)
                    {
                        Debug.LogError(string.Format("ParseTable fieldCnt null(fieldLine: {0}), path: {1}", fieldLine, path));
                        return tableList;
                    }

                    string[] strContent = line.Split('\t');
                    
                    Dictionary<string, string> tableLine = new Dictionary<string, string>();
                    for (int i = 0; i < field.Length; i++)
                    {
                        // Short rows fill missing columns with empty strings, and cells beyond the
                        // field row are dropped. With duplicate field names, the last cell wins.
                        if (strContent.Length > i)
                        {
                            tableLine[field[i]] = strContent[i].Trim();
                        }
                        else
                        {
                            tableLine[field[i]] = string.Empty;
                        }
                    }

                    tableList.Add(tableLine);
                }
            }
        }

        return tableList;
    }

    public static void load<T>(Type t, ref List<T> _table)
    {
        // The table name is the type name without its first five characters, lowercased. For
        // example, a type named item_hero_model reads the table hero_model.
        List<Dictionary<string, string>> file = LoadTable(t.Name.Substring(5).ToLower());
        // The target list is cleared on every call, so a missing or empty file leaves it empty.
        _table.Clear();

        foreach(var line in file)
        {
            loadLine(t, ref _table, line);
        }
    }

    private static void loadLine<T>(Type t, ref List<T> _table, Dictionary<string, string> _value)
    {
        T _entityValue = Activator.CreateInstance<T>();

        foreach(FieldInfo item in t.GetFields())
        {
            // Generic and array fields are skipped and keep their default values.
            if (item.FieldType.IsGenericType) { continue; }
            if (item.FieldType.IsArray) { continue; }

            string v = string.Empty;
            // A column missing from the row leaves v null, which parseValue maps to a default for
            // the type.
            _value.TryGetValue(item.Name, out v);

            object obj = parseValue(v, item.FieldType);
            item.SetValue(_entityValue, obj);
        }

        _table.Add(_entityValue);
    }

    /// <summary>
    /// 字符串转换为指定类型
    /// </summary>
    /// <param name="_value"></param>
    /// <param name="_type"></param>
    /// <returns></returns>
    private static  object parseValue(string _value, Type _type)
    {
        // Null input gives an empty string, 0.0f or 0 for string, float and int fields; other
        // types get string.Empty.
        if (_value == null)
        {
            if (_type.IsEnum){ }
            else if (_type == typeof(string)) { return string.Empty; }
            else if (_type == typeof(float))  { return 0.0f;         } 
            else if (_type == typeof(int))    { return 0;            }

            return string.Empty;
        }

        _value = _value.Trim();
        //枚举类型
        if (_type.IsEnum)
        {
        }
        else if (_type == typeof(string))
            return _value;
        else if (_type == typeof(float))
        {
            // A blank float cell or "0" reads as 0. Other values parse with the invariant culture,
            // so "1.5" works whatever the device locale, while ints parse with the current
            // culture.
            if (_value == "0" || _value == string.Empty || _value == string.Empty) return 0.0f;
            return float.Parse(_value, System.Globalization.CultureInfo.InvariantCulture);
        }
        else if (_type == typeof(int))
        {
            if (_value == string.Empty) return 0;
            return int.Parse(_value);
        }

        return string.Empty;
    }
}
