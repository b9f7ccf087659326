/*
 * Extension that maps a List<int> to a string array, element by element.
 */
using System.Collections.Generic;

public static class ListUtility
{
    public static string[] ToStringArray(this List<int> list)
    {
        return list.ConvertAll(i => i.ToString()).ToArray();
    }
}
