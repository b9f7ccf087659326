/*
 * Serializable row of two-part random-name columns, all kept as strings.
 */
using System;

[Serializable]
public class item_randomname
{
    public string Dudes1;
    public string Dudes2;
    public string Ladies1;
    public string Ladies2;
    public string Places1;
    public string Places2;
}
