// Part of the server stand-in: reads the shipped tables, RefData/<name>.txt, rows by column name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public class Row : Dictionary<string, string>
{
    public string S(string column) { string v; return TryGetValue(column, out v) ? v : ""; }
    public int I(string column) { int v; return int.TryParse(S(column), out v) ? v : 0; }
    public int[] Ids(string column) { return S(column).Split(';').Where(x => x.Trim() != "").Select(x => int.Parse(x)).ToArray(); }
}

public partial class Server
{
    public static string Resources = Path.Combine("003_NetInterface", "Resources");
    static readonly Dictionary<string, List<Row>> tables = new Dictionary<string, List<Row>>();
    public static readonly Random Rand = new Random();

    // tab-separated: line 1 free text, line 2 the column names, rows from line 3
    public static List<Row> Rows(string name)
    {
        List<Row> rows;
        if (tables.TryGetValue(name, out rows)) return rows;
        rows = new List<Row>();
        string[] lines = File.ReadAllLines(Path.Combine(Resources, "RefData", name + ".txt"));
        string[] names = lines[1].TrimEnd('\r').Split('\t');
        foreach (string line in lines.Skip(2))
        {
            if (line.Trim() == "") continue;
            string[] cells = line.TrimEnd('\r').Split('\t');
            var row = new Row();
            for (int i = 0; i < names.Length && i < cells.Length; i++) row[names[i]] = cells[i];
            rows.Add(row);
        }
        return tables[name] = rows;
    }

    public static Row Row(string name, string column, int id)
    {
        return Rows(name).FirstOrDefault(r => r.I(column) == id);
    }
}
