/*
 * Builds and returns a new two-level table each call: outer keys are row IDs, and each inner
 * dictionary maps a column name to its string value.
 */
using System.Collections.Generic;
using UnityEngine;

public static class D2TableManager
{
    public static Dictionary<string, Dictionary<string, string>> getDim2Table(string tableName)
    {
        Dictionary<string, Dictionary<string, string>> pTable;

        pTable = new Dictionary<string, Dictionary<string, string>>();
        // Both rows must exist before the pTable["123"] indexing below.
        pTable.Add("123", new Dictionary<string, string>());
        pTable.Add("124", new Dictionary<string, string>());
    
        pTable["123"].Add("it" ,"123");
        pTable["123"].Add("str" ,"asdasdf");

        pTable["124"].Add("it" ,"124");
        pTable["124"].Add("str" ,"as123123dasdf");
    
        return pTable;
    }
}
