/// <summary>
/// 抽象单件类
/// </summary>
public class ISingleton
{
    #region 属性/字段
    #endregion

    #region 构建/销毁
    #endregion

    #region 公共方法
    #endregion

    #region 私有方法
    #endregion
}

/// <summary>
/// 单件类
/// </summary>
public class Singleton<T> : ISingleton where T : ISingleton, new()
{
    #region 属性/字段
    /// <summary>
    /// 单件实例
    /// </summary>
    static private T _instance;
    #endregion

    #region 构建/销毁
    #endregion

    #region 公共方法
    /// <summary>
    /// 获取单件实例
    /// </summary>
    static public T Instance
    {
        // Each closed type has its own static _instance, so Singleton<LoadManager> and
        // Singleton<WindowManager> hold separate objects.
        get
        {
            // Built on first access with T's parameterless constructor.
            if (_instance == null)
                _instance = new T();
            // Every later call returns that same object; nothing here resets it.
            return _instance;
        }
    }
    #endregion

    #region 私有方法
    #endregion
}
