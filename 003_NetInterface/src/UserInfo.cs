/*
 * Component of loose data slots attached to widgets or scene objects: ids, typed values, indexes,
 * table and unlock ids, and costs.
 */
using UnityEngine;

/// <summary>
/// 挂在控件上的用户数据
/// </summary>
public class UserInfo : MonoBehaviour
{
    public int userID;
    public int intValue;
    public bool boolValue;
    public string stringValue = string.Empty;
    public object objectValue;

    public int typeIndex;
    public string typeName = string.Empty;
    public int pos;
    public int tableID;
    public int unLockID;

    //消耗
    public int costPowerPoint;
    public int costGoldValue;
    public int costSkillPosValue;
}
