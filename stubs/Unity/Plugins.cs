// Stands in for the device plug-ins: sign-in knows no account, billing answers nothing (unpaid).
public class AndroidPlugin
{
    public static AndroidPlugin plugin = new AndroidPlugin();

    // no account on this device
    public string getUserList()
    {
        return string.Empty;
    }

    // no account: no token comes back
    public void getToken(string userName)
    {
    }
}

public class AndroidPluginProxy : UnityEngine.MonoBehaviour
{
    public string GooglePlayBillingKey = string.Empty;

    public object Android_CallStatic(string methodName, params object[] args)
    {
        return null;
    }

    public T Android_CallStatic<T>(string methodName, params object[] args)
    {
        return default(T);
    }

    public void SetCallbackProxy(string proxyName, string proxyMethod)
    {
    }
}

public class IOSPlugin
{
    public static int GetValue()
    {
        return 0;
    }
}
