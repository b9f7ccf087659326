/*
 * Wraps Unity PlayerPrefs with typed properties for a screen-log switch, the server name, login
 * fields and central server address. Reads of missing keys give string.Empty, 0 or 0f instead of
 * throwing or using PlayerPrefs defaults. Setters write into PlayerPrefs at once, and Save asks
 * PlayerPrefs to write pending changes to disk.
 */
using System.Text;
using UnityEngine;

public class PlayerPreference
{
    /// <summary>
    /// The flag is stored as "yes" or "no". A missing key or any other stored text reads as false.
    /// </summary>
    public static bool ScreenLog
    {
        get { return GetString("ScreenLog") == "yes"; }
        set
        {
            if (value)
            {
                SetString("ScreenLog", "yes");
            }
            else
            {
                SetString("ScreenLog", "no");
            }
        }
    }

    public static string GameServerName
    {
        get { return GetString("GameServerName"); }
        set { SetString("GameServerName", value); }
    }

    public static string MacAddress
    {
        get
        {
            string result = GetString("MacAddress");
            return result;
        }
        set
        {
            SetString("MacAddress", value);
        }
    }

    public static string PlatformUserName
    {
        get
        {
            string result = GetString("PlatformUserName");
            return result;
        }
        set
        {
            SetString("PlatformUserName", value);
        }
    }

    public static string PlatformType
    {
        get
        {
            string result = GetString("PlatformType");
            return result;
        }
        set
        {
            SetString("PlatformType", value);
        }
    }


    public static string UserName
    {
        get
        {
            string result = GetString("UserName");
            return result;
        }
        set
        {
            SetString("UserName", value);
        }
    }

    /// <summary>
    /// The key literals here are the stored names, so changing any of them leaves values saved
    /// under the old spelling unread.
    /// </summary>
    public static string Password
    {
        get
        {
            return GetString("PassWord");
        }
        set
        {
            SetString("PassWord", value);
        }
    }

    public static string CenterServerIP
    {
        get
        {
            string result = GetString("CenterServerIp");
            return result;
        }
        set
        {
            SetString("CenterServerIp", value);
        }
    }

    /// <summary>
    /// The port is stored and returned as text, so callers must parse it themselves.
    /// </summary>
    public static string CenterServerPort
    {
        get
        {
            string result = GetString("CenterServerPort");
            return result;
        }
        set
        {
            SetString("CenterServerPort", value);
        }
    }

    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }

    /// <summary>
    /// DeleteAll removes every PlayerPrefs key the application has written, not only the ones named
    /// in this class.
    /// </summary>
    public static void Clear()
    {
        PlayerPrefs.DeleteAll();
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    /// <summary>
    /// The HasKey check makes a missing key return string.Empty.
    /// </summary>
    public static string GetString(string key)
    {
        if (HasKey(key))
            return PlayerPrefs.GetString(key);
        return string.Empty;
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// A missing key reads as 0.
    /// </summary>
    public static int GetInt(string key)
    {
        if (HasKey(key))
            return PlayerPrefs.GetInt(key);
        return 0;
    }

    public static void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
    }

    /// <summary>
    /// A missing key reads as 0f.
    /// </summary>
    public static float GetFloat(string key)
    {
        if (HasKey(key))
            return PlayerPrefs.GetFloat(key);
        return 0;
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
