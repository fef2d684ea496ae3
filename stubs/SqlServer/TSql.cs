// A stand-in for SQL Server, for the library's tests and example: this file turns the T-SQL that the
// library and EF6 send into SQLite statements. It rewrites only what those callers use.
using System.Text.RegularExpressions;

static class TSql
{
    static readonly Regex Lexer = new Regex(
        @"\s+|--[^\n]*|/\*.*?\*/|[Nn]?'(?:[^']|'')*'|\[[^\]]*\]|""[^""]*""|@@?\w+|#?\w+|.", RegexOptions.Singleline);

    static bool Blank(string t) => t.Length == 0 || char.IsWhiteSpace(t[0]) || t.StartsWith("--") || t.StartsWith("/*");
    static bool Is(string t, string word) => string.Equals(t.Trim('[', ']'), word, StringComparison.OrdinalIgnoreCase);
    static bool IsLiteral(string t) => t.StartsWith("'");

    /// <summary>Splits a batch into statements, each rewritten for SQLite, with the kind of its first word.</summary>
    public static List<(string Sql, string Kind)> Translate(string batch)
    {
        var statements = new List<(string, string)>();
        foreach (var tokens in Split(Lexer.Matches(batch).Select(m => m.Value).ToList()).Where(s => !s.All(Blank)))
        {
            string kind = tokens.First(t => !Blank(t)).ToLowerInvariant();
            Rewrite(tokens);
            statements.Add((string.Concat(tokens).Trim(), kind));
        }
        return statements;
    }

    // T-SQL needs no semicolon between statements: a new one starts at a top-level INSERT, UPDATE, DELETE
    // or CREATE, and at a top-level SELECT that follows a complete INSERT ... VALUES, UPDATE or DELETE.
    static List<List<string>> Split(List<string> tokens)
    {
        var result = new List<List<string>> { new List<string>() };
        int depth = 0;
        string first = null, previous = null;
        bool values = false;
        foreach (string t in tokens)
        {
            var current = result[result.Count - 1];
            if (t == "(") depth++;
            if (t == ")") depth--;
            if (t == ";" && depth == 0) { result.Add(new List<string>()); first = previous = null; values = false; continue; }
            if (!Blank(t) && depth == 0 && first != null && t != "(")
            {
                string w = t.ToLowerInvariant();
                bool starts = w is "insert" or "update" or "delete" or "create"
                    || (w == "select" && (first is "update" or "delete" || (first == "insert" && values))
                        && !(previous is "union" or "all" or "except" or "intersect"));
                if (starts) { current = new List<string>(); result.Add(current); first = null; values = false; }
            }
            if (!Blank(t))
            {
                first ??= t.ToLowerInvariant();
                previous = t.ToLowerInvariant();
                values |= Is(t, "values");
            }
            current.Add(t);
        }
        return result;
    }

    static int Next(List<string> t, int i)
    {
        for (i++; i < t.Count && Blank(t[i]); i++) { }
        return i;
    }

    static int Previous(List<string> t, int i)
    {
        for (i--; i >= 0 && Blank(t[i]); i--) { }
        return i;
    }

    static string At(List<string> t, int i) => i >= 0 && i < t.Count ? t[i] : "";

    static int Closing(List<string> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (t[i] == "(") depth++;
            if (t[i] == ")" && --depth == 0) return i;
        }
        return t.Count;
    }

    // The end of the SELECT at index i: the parenthesis that closes its level, or the statement's end.
    static int ScopeEnd(List<string> t, int i)
    {
        int depth = 0;
        for (; i < t.Count; i++)
        {
            if (t[i] == "(") depth++;
            if (t[i] == ")" && --depth < 0) return i;
        }
        return t.Count;
    }

    static void Remove(List<string> t, int from, int to)
    {
        for (int i = from; i <= to && i < t.Count; i++) t[i] = "";
    }

    static readonly string[] TextTypes = { "nvarchar", "varchar", "nchar", "char", "uniqueidentifier" };

    static void Rewrite(List<string> t)
    {
        bool create = Is(t.First(w => !Blank(w)), "create");
        for (int i = 0; i < t.Count; i++)
        {
            string w = t[i];
            if (Blank(w)) continue;
            int n = Next(t, i), p = Previous(t, i);
            if ((w[0] == 'N' || w[0] == 'n') && w.Length > 1 && w[1] == '\'')
                t[i] = w.Substring(1);
            else if (Is(w, "dbo") && At(t, n) == ".")
                Remove(t, i, n);
            else if (Is(w, "isnull"))
                t[i] = "ifnull";
            else if (Is(w, "@@rowcount"))
                t[i] = "changes()";
            else if (Is(w, "scope_identity"))
                t[i] = "last_insert_rowid";
            else if (Is(w, "max") && At(t, p) == "(" && At(t, n) == ")")
                t[i] = "-1";
            else if (create && TextTypes.Any(type => Is(w, type)))
                // text compares as under SQL Server's default collation
                t.Insert(At(t, n) == "(" ? Closing(t, n) + 1 : i + 1, " COLLATE CI_AS");
            else if (Is(w, "identity") && At(t, n) == "(")
            {
                // int IDENTITY(1,1): SQLite's own row id, counting up and never reused.
                if (Is(At(t, p), "int")) t[p] = "integer";
                Remove(t, n, Closing(t, n));
                t[i] = "PRIMARY KEY AUTOINCREMENT";
            }
            else if (w == "+" && (IsLiteral(At(t, p)) || IsLiteral(At(t, n))))
                t[i] = "||";
            else if (Is(w, "convert") && At(t, n) == "(")
            {
                // convert(type, x) becomes CAST(x AS type)
                int type = Next(t, n), comma = Next(t, type);
                if (At(t, comma) == "(") comma = Next(t, Closing(t, comma));
                string target = Is(t[type], "nvarchar") || Is(t[type], "varchar") ? "TEXT" : t[type];
                t[Closing(t, n)] = " AS " + target + ")";
                Remove(t, type, comma);
                t[i] = "CAST";
            }
            else if (Is(w, "insert") && !Is(At(t, n), "into"))
                t[i] = "INSERT INTO";
            else if (Is(w, "offset") && Is(At(t, Next(t, n)), "rows") && Is(At(t, Next(t, Next(t, n))), "fetch"))
            {
                // OFFSET x ROWS FETCH NEXT y ROWS ONLY becomes LIMIT y OFFSET x
                int rows = Next(t, n), fetch = Next(t, rows), next = Next(t, fetch), count = Next(t, next);
                int rows2 = Next(t, count), only = Next(t, rows2);
                t[i] = "LIMIT " + t[count] + " OFFSET " + t[n];
                Remove(t, n, only);
            }
            else if (Is(w, "top") && (Is(At(t, p), "select") || Is(At(t, p), "distinct")))
            {
                // SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT
                int last = n;
                string count = t[n];
                if (count == "(") { count = t[Next(t, n)]; last = Closing(t, n); }
                int end = ScopeEnd(t, last + 1);
                t.Insert(end, " LIMIT " + count + " ");
                Remove(t, i, last);
            }
        }
    }
}
