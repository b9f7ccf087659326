/*
 * Loads prefabs from fixed folders under Resources and instantiates dynamic templates tagged with
 * a user id. CreatePrefab loads through LoadDynamicTemplate, clones the prefab, attaches UserInfo
 * and stores the id in it. CreatePrefabToUIGrid builds on CreatePrefab to place the clone under a
 * UIGrid.
 */
using UnityEngine;

public class ResourcesEx
{
    //创建一个动态员工的预制 
    public static GameObject CreatePrefab(int id, string prefabPath)
    {
        //Loading 资源
        var obj = LoadDynamicTemplate(prefabPath);
        // Resources.Load yields null for a missing path, and the as cast yields null for an asset
        // that is not a GameObject; both cases log and return null here.
        if (obj == null)
        {
            DebugEx.LogError(string.Format("载入预制失败...路径:[ {0} ]中没有找到所需要的 Prefab!", prefabPath));
            return null;
        }

        var prefabInstance = Object.Instantiate(obj) as GameObject;

        if (prefabInstance == null)
        {
            DebugEx.LogError(string.Format("实例化预制失败...没有{0} 这个预制..", obj.name));
            return null;
        }
        //添加UserInfo脚本
        var userInfo = CommonUtility.AddComponent<UserInfo>(prefabInstance);
        userInfo.userID = id;
        return prefabInstance;
    }

    public static GameObject CreatePrefabToUIGrid(int id, string prefabPath,UIGrid uiGrid)
    {
        GameObject grid = CreatePrefab(id, prefabPath);
        // The clone is reparented under the grid, then reset to zero local offset and unit scale
        // so it sits at the grid origin at the prefab's own size.
        grid.transform.parent = uiGrid.transform;
        grid.transform.localPosition = Vector3.zero;
        grid.transform.localScale = new Vector3(1,1,1);

        // The object is named after the id, e.g. id 42 gives the name "42".
        grid.transform.name = id.ToString();
        return grid;
    }

    public static GameObject LoadTemplate(string _path)
    {
        //路径,√
        var modelPath = "Data/GUI/Prefab/";

        //判断资源是否存在,存在则载入Prefab
        var prefab = Resources.Load(modelPath + _path) as GameObject;

        return prefab;
    }
    public static GameObject LoadModelPreviewTemplate(string _path)
    {
        //路径,√
        var modelPath = "Data/GUI/ModelPreview/";

        //判断资源是否存在,存在则载入Prefab
        var prefab = Resources.Load(modelPath + _path) as GameObject;

        return prefab;
    }
    public static GameObject LoadDynamicTemplate(string _path)
    {
        //路径,√
        var modelPath = "Data/GUI/Prefab/DynamicTemplates/";

        //判断资源是否存在,存在则载入Prefab
        var prefab = Resources.Load(modelPath + _path) as GameObject;

        return prefab;
    }


    //载入合图
    public static GameObject LoadUIAtlas(string _path)
    {
        //路径,√
        var modelPath = "Data/GUI/UIAtlas/";

        //判断资源是否存在,存在则载入Prefab
        var prefab = Resources.Load(modelPath + _path) as GameObject;

        return prefab;
    }
}
