/*
 * Holds the login and server parameters, which arrive as one '#'-separated string. StartMyGame
 * splits that string into server, port, credentials, server id and resource, marks the set valid
 * and fires the registered start callback. For example, "srv:7000#bob&secret#12#pack" gives server
 * "srv", port 7000, user "bob", password "secret", server id "12" and resource "pack". An empty or
 * null string instead sets every text field to the literal "null" and isValid to false. Every call
 * ends by writing the values to the on-screen log, with the password masked.
 */
using UnityEngine;

public class WebProxy : MonoBehaviour {

    public delegate void OnStartGameDelegate();

    public string curGameStr = string.Empty;
    public string curUserNameAndPassword = string.Empty;
    public string curUserName = string.Empty;
    public string curPassword = string.Empty;
    public string curServer = string.Empty;
    public int curServerPort = 0;
    public string curServerId = string.Empty;
    public string curResource = string.Empty;
    public bool isValid = false;

    public OnStartGameDelegate startFunc;
    private int seconds = 90;

    public void SetStartFunc(OnStartGameDelegate func)
    {
        startFunc = func;
    }

    public void Awake()
    {
    }

    public void Reset()
    {
        // startFunc is not cleared here, so a registered callback survives a reset.
        curGameStr = string.Empty;
        curUserNameAndPassword = string.Empty;
        curUserName = string.Empty;
        curPassword = string.Empty;
        curServer = string.Empty;
        curServerId = string.Empty;
        curResource = string.Empty;
        curServerPort = 0;
        isValid = false;

        ScreenLog.LogMessage("[WebProxy] Reset Web Parameters");
    }

    public void StartMyGame(string gameStr)
    {
        ScreenLog.LogMessage("[Web Login Info] StartMyGame");
        if (!string.IsNullOrEmpty(gameStr))
        {
            // Resetting first stops optional parts missing from this string (server id, resource,
            // password) from keeping values from an earlier call.
            Reset();

            curGameStr = gameStr;
            string[] info = gameStr.Split('#');
            curServer = info[0].Trim();
            int pos = curServer.LastIndexOf(':');
            if (pos != -1)
            {
                // Only the last colon separates the port. A non-numeric port makes int.Parse throw
                // a FormatException, which leaves isValid false and skips the callback.
                curServerPort = int.Parse(curServer.Substring(pos + 1).Trim());
                curServer= curServer.Substring(0, pos).Trim();
            }
            else
            {
                curServerPort = LoginDef.CenterServerPort;
            }

            // The string needs at least one '#'; without it, info[1] throws an
            // IndexOutOfRangeException.
            curUserNameAndPassword = info[1].Trim();
            if (info.Length > 2)
            {
                curServerId = info[2].Trim();
                curResource = info.Length > 3 ? info[3].Trim() : string.Empty;
            }
            
            // Only the first two '&' parts are used. Without an '&', the whole part becomes the
            // user name and the password stays empty.
            info = curUserNameAndPassword.Split('&');
            curUserName = info[0].Trim();
            if (info.Length > 1)
            {
                curPassword = info[1].Trim();
            }

            // isValid is set before the callback runs, so the callback already sees the parameters
            // as valid.
            isValid = true;
            if (startFunc != null)
            {
                startFunc();
            }
        }
        else
        {
            // HidePassword treats the literal "null" as having no password, so these values are
            // logged unmasked.
            curGameStr = "null";
            curUserNameAndPassword = "null";
            curUserName = "null";
            curPassword = "null";
            curServer = "null";
            curServerId = "null";
            curResource = "null";
            curServerPort = 0;
            isValid = false;
        }

        ScreenLog.LogMessage("[Web Parameters]");
        ScreenLog.LogMessage(string.Format("[Web Login Info] isInvalid={0}", isValid));
        ScreenLog.LogMessage(string.Format("[Web Login Info] gameStr={0}", HidePassword(curGameStr)));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curServer={0}", curServer));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curServerPort={0}", curServerPort));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curUserNameAndPassword={0}", HidePassword(curUserNameAndPassword)));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curUserName={0}", curUserName));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curPassword={0}", HidePassword(curPassword)));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curServerId={0}", curServerId));
        ScreenLog.LogMessage(string.Format("[Web Login Info] curResource={0}", curResource));
        ScreenLog.LogMessage("[Web Parameters End]");

        CheckInvalid();
    }

    private string HidePassword(string text)
    {
        if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(curPassword) || curPassword == "null")
        {
            return text;
        }
        // Every occurrence of the password is masked, for example "srv:7000#bob&secret" is logged
        // as "srv:7000#bob&******"; the same text inside the user name or server name is masked
        // too.
        return text.Replace(curPassword, "******");
    }

    public void Update()
    {
        seconds--;
        if (seconds == 0)
        {
            seconds = 90;
        }
    }

    public void CheckInvalid()
    {
        // Only logs the current game time and changes no state.
        if (!isValid)
        {
            ScreenLog.LogMessage(string.Format("[Web Proxy] Invalid Parameters: time={0}", Time.time));            
        }
    }
}
