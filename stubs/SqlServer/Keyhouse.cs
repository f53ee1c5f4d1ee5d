// Stand-in for SQL Server's query engine: runs the T-SQL the program sends on SQLite after a plain
// rewrite of its T-SQL forms (dbo., sys. views, ISNULL, IF [NOT] EXISTS ... BEGIN ... END, CLUSTERED,
// ON [PRIMARY], DELETE X FROM T X, table functions as views keyed on their first column, CROSS APPLY).
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

sealed record Result(string[] Names, string[] Types, List<object[]> Rows, int Count);

sealed class Keyhouse : IDisposable
{
    const RegexOptions O = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    readonly SqliteConnection db;

    public Keyhouse(string file)
    {
        db = new SqliteConnection("Data Source=" + file);
        db.Open();
        Exec("CREATE TEMP VIEW IF NOT EXISTS sys_objects AS SELECT name COLLATE NOCASE AS name, name COLLATE NOCASE AS object_id," +
             " CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type FROM main.sqlite_master WHERE type IN ('table', 'view');" +
             "CREATE TEMP VIEW IF NOT EXISTS sys_indexes AS SELECT name COLLATE NOCASE AS name, tbl_name COLLATE NOCASE AS object_id" +
             " FROM main.sqlite_master WHERE type = 'index'");
    }

    public void Dispose() => db.Dispose();

    public void Exec(string sql) { using var cmd = Command(sql, null); cmd.ExecuteNonQuery(); }

    object Scalar(string sql, IDictionary<string, object> ps) { using var cmd = Command(sql, ps); return cmd.ExecuteScalar(); }

    public List<Result> Run(string tsql, IDictionary<string, object> ps)
    {
        string sql = Rewrite(tsql);
        // Only a batch that is wholly one IF [NOT] EXISTS (...) BEGIN ... END is taken as a
        // condition here, with no ELSE; SQL Server accepts IF anywhere in a batch, with or without
        // BEGIN/END and with ELSE.
        var m = Regex.Match(sql, @"^\s*IF\s+(NOT\s+)?EXISTS\s*(.*?)\s*\bBEGIN\b(.*)\bEND\s*;?\s*$", O);
        if (m.Success)
        {
            bool exists = Convert.ToInt64(Scalar("SELECT EXISTS " + m.Groups[2].Value, ps)) != 0;
            return exists != m.Groups[1].Success ? Execute(m.Groups[3].Value, ps) : new List<Result> { new(null, null, null, -1) };
        }
        return Execute(sql, ps);
    }

    List<Result> Execute(string sql, IDictionary<string, object> ps)
    {
        var results = new List<Result>();
        using var cmd = Command(sql, ps);
        using var r = cmd.ExecuteReader();
        do
        {
            if (r.FieldCount == 0) continue;
            var names = new string[r.FieldCount];
            var types = new string[r.FieldCount];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = r.GetName(i);
                try { types[i] = r.GetDataTypeName(i); } catch (InvalidOperationException) { types[i] = ""; }
            }
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[names.Length];
                r.GetValues(row);
                rows.Add(row);
            }
            results.Add(new(names, types, rows, rows.Count));
        } while (r.NextResult());
        results.Add(new(null, null, null, r.RecordsAffected));
        return results;
    }

    SqliteCommand Command(string sql, IDictionary<string, object> ps)
    {
        var cmd = new SqliteCommand(sql, db);
        foreach (var p in ps ?? new Dictionary<string, object>())
            cmd.Parameters.AddWithValue(p.Key, p.Value);
        return cmd;
    }

    // Rewrites only outside string literals; N'..' literals lose their N.
    string Rewrite(string tsql)
    {
        var parts = Regex.Split(tsql, "('(?:[^']|'')*')");
        for (int i = 0; i < parts.Length; i += 2)
        {
            string s = parts[i];
            s = Regex.Replace(s, @"(\[dbo\]|\bdbo)\s*\.\s*", "", O);
            s = Regex.Replace(s, @"\bsys\s*\.\s*(\w+)", "sys_$1", O);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", O);
            s = Regex.Replace(s, @"\s+ON\s+\[PRIMARY\]", "", O);
            s = Regex.Replace(s, @"\b(NON)?CLUSTERED\b", "", O);
            s = Regex.Replace(s, @"\bDELETE\s+(\w+)\s+FROM\s+(\S+)\s+(?:AS\s+)?\1\b", "DELETE FROM $2 AS $1", O);
            s = Regex.Replace(s, @"\bCROSS\s+APPLY\s+(\[?\w+\]?)\s*\(([^()]*)\)\s+(?:AS\s+)?(\w+)",
                m => $"JOIN {m.Groups[1].Value} {m.Groups[3].Value} ON {m.Groups[3].Value}.[{Key(m.Groups[1].Value)}] = {m.Groups[2].Value}", O);
            // A table-valued function call becomes a query on a view of that name, filtered on the
            // view's first column against the call's argument text; SQL Server runs the function
            // itself.
            s = Regex.Replace(s, @"\bFROM\s+(\[?\w+\]?)\s*\(([^()]*)\)",
                m => $"FROM (SELECT * FROM {m.Groups[1].Value} WHERE [{Key(m.Groups[1].Value)}] = {m.Groups[2].Value})", O);
            if (i + 1 < parts.Length) s = Regex.Replace(s, @"(?<![\w@#$])N$", "");
            parts[i] = s;
        }
        return string.Concat(parts);
    }

    string Key(string view) => Convert.ToString(Scalar("SELECT name FROM pragma_table_info(@v) ORDER BY cid LIMIT 1",
        new Dictionary<string, object> { ["@v"] = view.Trim('[', ']') }));
}
