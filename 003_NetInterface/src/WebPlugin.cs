/*
 * Static helpers that read login and server settings from the WebProxy component on the scene
 * object named "Game". Each getter looks the component up again and falls back to an empty string,
 * or to the default center server port, when the component is missing. The values themselves are
 * filled in by WebProxy.StartMyGame. GetWebParameters stores the start callback first and then
 * asks the hosting page to run its startGame function, so the callback is already in place if
 * StartMyGame runs in response.
 */
using UnityEngine;

public class WebPlugin {

    public WebPlugin()
    {
    }

    static public WebProxy GetWebProxy()
    {
        WebProxy pluginProxy = GameObject.Find("Game").GetComponent<WebProxy>();
        // Only a missing component is logged here; the method then returns null, and every getter
        // below checks for that.
        if (pluginProxy == null)
        {
            Debug.LogError("Web Proxy Does not Exists !");
        }

        return pluginProxy;
    }

    static public bool IsLoginOnWeb()
    {
        // Returns a constant false without reading any proxy state.
        return false;
    }

    static public bool IsValid()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return false;
        }
        // isValid is true only after StartMyGame has parsed a non-empty parameter string.
        return webProxy.isValid;
    }

    static public string GetUserNameAndPassword()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return string.Empty;
        }

        return webProxy.curUserNameAndPassword;
    }

    static public string GetUserName()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return string.Empty;
        }

        return webProxy.curUserName;
    }

    static public string GetPassword()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return string.Empty;
        }

        return webProxy.curPassword;
    }

    static public string GetServer()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return string.Empty;
        }

        return webProxy.curServer;
    }

    static public int GetServerPort()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            // A missing proxy yields the default center port, but a proxy that has not yet
            // received parameters still returns its initial 0.
            return LoginDef.CenterServerPort;
        }

        return webProxy.curServerPort;
    }

    static public string GetServerId()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return string.Empty;
        }

        return webProxy.curServerId;
    }

    static public string GetResource()
    {
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return string.Empty;
        }

        return webProxy.curResource;
    }

    static public void GetWebParameters(WebProxy.OnStartGameDelegate func)
    {
        ScreenLog.LogMessage("[Web Proxy] GetWebParameters");
        WebProxy webProxy = GetWebProxy();
        if (webProxy == null)
        {
            return;
        }

        webProxy.SetStartFunc(func);
        // Application.ExternalCall calls the named JavaScript function on the hosting page, here
        // with one empty-string argument.
        Application.ExternalCall("startGame", new object[] { string.Empty });
    }
}
