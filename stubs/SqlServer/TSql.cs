// Stand-in for Microsoft SQL Server's T-SQL language: splits a batch into statements and rewrites
// each into PostgreSQL's dialect (names, literals, TOP, hints, functions, types, variables).
using System.Text;

namespace SqlServerStandIn;

enum K { Word, Quoted, Str, Num, Var, SysVar, Temp, Op, Raw }

sealed record Tok(K Kind, string Text)
{
    public bool Is(string word) => Kind == K.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public bool Is(params string[] words) => Kind == K.Word && words.Any(w => string.Equals(Text, w, StringComparison.OrdinalIgnoreCase));
    public bool IsOp(string op) => Kind == K.Op && Text == op;
    public bool IsName => Kind is K.Word or K.Quoted;
    public string Up => Text.ToUpperInvariant();
    public override string ToString() => Kind == K.Str ? "'" + Text.Replace("'", "''") + "'" : Kind == K.Quoted ? "[" + Text.Replace("]", "]]") + "]" : Text;
}

/// <summary>An error as SQL Server reports it (number, severity 16).</summary>
sealed class TSqlError(int number, string message, byte state = 1) : Exception(message)
{
    public int Number { get; } = number;
    public byte State { get; } = state;
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var list = new List<Tok>();
        var i = 0;
        while (i < s.Length)
        {
            var c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(s, i + 1) == '-')
            {
                while (i < s.Length && s[i] != '\n') i++;
                continue;
            }
            if (c == '/' && At(s, i + 1) == '*')
            {
                var depth = 0;
                do
                {
                    if (s[i] == '/' && At(s, i + 1) == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && At(s, i + 1) == '/') { depth--; i += 2; }
                    else i++;
                }
                while (depth > 0 && i < s.Length);
                continue;
            }
            if ((c == 'N' || c == 'n') && At(s, i + 1) == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                var close = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                for (i++; i < s.Length; i++)
                {
                    if (s[i] == close)
                    {
                        if (At(s, i + 1) != close) break;
                        i++;
                    }
                    sb.Append(s[i]);
                }
                if (i >= s.Length) throw new TSqlError(105, $"Unclosed quotation mark after the character string '{sb}'.");
                i++;
                list.Add(new Tok(c == '\'' ? K.Str : K.Quoted, sb.ToString()));
                continue;
            }
            var start = i;
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
            {
                if (c == '0' && (At(s, i + 1) == 'x' || At(s, i + 1) == 'X'))
                {
                    for (i += 2; i < s.Length && Uri.IsHexDigit(s[i]); i++) { }
                }
                else
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(At(s, i + 1)) || At(s, i + 1) is '-' or '+')) for (i += 2; i < s.Length && char.IsDigit(s[i]); i++) { }
                }
                list.Add(new Tok(K.Num, s[start..i]));
                continue;
            }
            if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
            {
                var kind = c == '#' ? K.Temp : c == '@' ? (At(s, i + 1) == '@' ? K.SysVar : K.Var) : K.Word;
                i += kind == K.SysVar ? 2 : 1;
                while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                list.Add(new Tok(kind, s[start..i]));
                continue;
            }
            var two = i + 1 < s.Length ? s.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=" or "::")
            {
                list.Add(new Tok(K.Op, two));
                i += 2;
                continue;
            }
            list.Add(new Tok(K.Op, c.ToString()));
            i++;
        }
        return list;
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    public static int Match(List<Tok> t, int open)
    {
        var depth = 0;
        for (var i = open; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")") && --depth == 0) return i;
        }
        throw new TSqlError(102, "Incorrect syntax near '('.");
    }

    /// <summary>The comma-separated parts of t[from..to) at depth 0.</summary>
    public static List<List<Tok>> Split(List<Tok> t, int from, int to, string separator = ",")
    {
        var parts = new List<List<Tok>> { new() };
        var depth = 0;
        for (var i = from; i < to; i++)
        {
            if (t[i].IsOp("(")) depth++;
            if (t[i].IsOp(")")) depth--;
            if (depth == 0 && (t[i].IsOp(separator) || t[i].Is(separator))) parts.Add(new());
            else parts[^1].Add(t[i]);
        }
        return parts;
    }
}

abstract record Stmt;
sealed record Simple(List<Tok> T) : Stmt;
sealed record Block(List<Stmt> Body) : Stmt;
sealed record If(List<Tok> Cond, Stmt Then, Stmt Else) : Stmt;
sealed record While(List<Tok> Cond, Stmt Body) : Stmt;

/// <summary>Splits a batch into statements; T-SQL needs no semicolons between them.</summary>
sealed class Parser(List<Tok> t)
{
    int i;

    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "BEGIN", "EXEC", "EXECUTE", "PRINT", "CREATE",
        "ALTER", "DROP", "TRUNCATE", "COMMIT", "ROLLBACK", "SAVE", "RETURN", "WHILE", "WITH", "USE", "GO", "RAISERROR", "THROW", "MERGE",
        "GOTO", "BREAK", "CONTINUE", "OPEN", "FETCH", "CLOSE", "DEALLOCATE",
    };

    /// <summary>A label (name followed by a colon) starts here.</summary>
    bool IsLabel(int at) => t[at].Kind == K.Word && at + 1 < t.Count && t[at + 1].IsOp(":");

    public List<Stmt> ParseAll()
    {
        var list = new List<Stmt>();
        while (i < t.Count)
        {
            if (t[i].IsOp(";")) { i++; continue; }
            list.Add(ParseStatement());
        }
        return list;
    }

    Stmt ParseStatement()
    {
        while (i < t.Count && t[i].IsOp(";")) i++;
        if (i >= t.Count) return new Block([]);
        if (IsLabel(i))
        {
            i += 2;
            return new Simple(t[(i - 2)..i]);
        }
        if (t[i].Is("WHILE"))
        {
            i++;
            var cond = ReadSimple();
            return new While(cond, ParseStatement());
        }
        if (t[i].Is("IF"))
        {
            i++;
            var cond = ReadSimple();
            var then = ParseStatement();
            var j = i;
            while (j < t.Count && t[j].IsOp(";")) j++;
            Stmt otherwise = null;
            if (j < t.Count && t[j].Is("ELSE"))
            {
                i = j + 1;
                otherwise = ParseStatement();
            }
            return new If(cond, then, otherwise);
        }
        if (t[i].Is("BEGIN") && !(i + 1 < t.Count && t[i + 1].Is("TRAN", "TRANSACTION", "DISTRIBUTED", "TRY", "CATCH")))
        {
            i++;
            var body = new List<Stmt>();
            while (true)
            {
                while (i < t.Count && t[i].IsOp(";")) i++;
                if (i >= t.Count) throw new TSqlError(102, "Incorrect syntax near 'BEGIN': END expected.");
                if (t[i].Is("END")) { i++; break; }
                body.Add(ParseStatement());
            }
            return new Block(body);
        }
        return new Simple(ReadSimple());
    }

    List<Tok> ReadSimple()
    {
        var start = i;
        var first = t[i];
        // A procedure, function, trigger or view runs to the end of its batch.
        var kind = i + 3 < t.Count && t[i + 1].Is("OR") ? i + 3 : i + 1;
        if (first.Is("CREATE", "ALTER") && kind < t.Count && t[kind].Is("VIEW", "PROCEDURE", "PROC", "FUNCTION", "TRIGGER"))
        {
            i = t.Count;
            return t[start..];
        }
        bool values = false, body = false, set = false;
        var verb = first;
        int depth = 0, cases = 0;
        for (; i < t.Count; i++)
        {
            var k = t[i];
            if (k.IsOp("(")) depth++;
            else if (k.IsOp(")")) depth--;
            // INSERT ... (SELECT ...): the query in parentheses is the INSERT's.
            if (depth == 1 && k.IsOp("(") && first.Is("INSERT") && i + 1 < t.Count && t[i + 1].Is("SELECT")) body = true;
            if (depth != 0) continue;
            if (k.IsOp(";")) break;
            if (k.Is("CASE")) cases++;
            if (k.Is("END"))
            {
                if (cases == 0) break;
                cases--;
            }
            if (k.Is("ELSE") && cases == 0) break;
            if (k.Is("VALUES")) values = true;
            if (i > start && IsLabel(i)) break;
            if (i == start || k.Kind != K.Word || !Starts.Contains(k.Text)) continue;
            var prev = t[i - 1];
            if (first.Is("CREATE", "ALTER") && k.Is("UPDATE", "DELETE", "SET", "SELECT")) continue;
            // UPDATE's own SET (a later one starts the next statement); MERGE's.
            if (k.Is("SET") && (verb.Is("MERGE") || verb.Is("UPDATE") && !set)) { set = true; continue; }
            if (k.Is("ALTER", "DROP") && i + 1 < t.Count && t[i + 1].Is("COLUMN", "CONSTRAINT")) continue;
            if (k.Is("UPDATE", "DELETE") && prev.Is("ON", "OF", "FOR")) continue;
            if (k.Is("FETCH") && prev.Is("ROW", "ROWS")) continue;
            if (k.Is("IF") && first.Is("DROP") && i + 1 < t.Count && t[i + 1].Is("EXISTS")) continue;
            if (k.Is("WITH") && !(i + 2 < t.Count && t[i + 1].IsName && (t[i + 2].Is("AS") || t[i + 2].IsOp("(")))) continue;
            if (k.Is("SELECT"))
            {
                if (prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
                if ((first.Is("INSERT") && !values || first.Is("DECLARE") && t[start..i].Any(x => x.Is("CURSOR"))) && !body) { body = true; continue; }
                if (first.Is("WITH") && !body) { body = true; continue; }
            }
            if (first.Is("WITH") && !body && k.Is("INSERT", "UPDATE", "DELETE")) { body = true; verb = k; continue; }
            break;
        }
        return t[start..i];
    }
}

/// <summary>Table and column names as they are spelt in the database, found without regard to case.</summary>
sealed class Catalog
{
    // relation (lower) -> schema -> (actual name, columns lower -> actual)
    readonly Dictionary<string, List<(string Schema, string Name, Dictionary<string, string> Columns)>> relations = new();
    readonly Dictionary<(uint, short), string> types = new();
    public readonly HashSet<string> Schemas = new(StringComparer.OrdinalIgnoreCase) { "dbo", "sys", "information_schema" };
    /// <summary>Procedures, functions and table types (sys.sql_modules): name -> (type, T-SQL definition).</summary>
    public readonly Dictionary<string, (string Type, string Definition)> Modules = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Defaults (sys.default_constraints): name -> column.</summary>
    public readonly Dictionary<string, string> Defaults = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Tables with an identity column: name -> their other columns, which INSERT without a column list fills.</summary>
    public readonly Dictionary<string, string> Insertable = new(StringComparer.OrdinalIgnoreCase);

    public void Add(string schema, string relation, string column, uint table, short number, string type, string dflt)
    {
        types[(table, number)] = type;
        if (dflt != null) Defaults[dflt] = column;
        var key = relation.ToLowerInvariant();
        if (!relations.TryGetValue(key, out var list)) relations[key] = list = new();
        var rel = list.FirstOrDefault(r => r.Schema == schema && r.Name == relation);
        if (rel.Name == null)
        {
            rel = (schema, relation, new Dictionary<string, string>());
            list.Add(rel);
        }
        rel.Columns[column.ToLowerInvariant()] = column;
    }

    /// <summary>A table column's declared type (domains by their own name), for result metadata.</summary>
    public string Type(uint? table, short? number) => table is > 0 && number != null ? types.GetValueOrDefault((table.Value, number.Value)) : null;

    public (string Schema, string Name, Dictionary<string, string> Columns)? Relation(string schema, string name)
    {
        if (!relations.TryGetValue(name.ToLowerInvariant(), out var list)) return null;
        foreach (var r in list)
            if (schema == null ? r.Schema == "dbo" : string.Equals(r.Schema, schema, StringComparison.OrdinalIgnoreCase)) return r;
        return schema == null ? list[0] : null;
    }
}

/// <summary>Rewrites one T-SQL statement into PostgreSQL; variables become $n parameters.</summary>
sealed class Rewriter(Catalog catalog, Func<string, int> parameter, Func<Tok, string> systemVariable)
{
    List<Dictionary<string, string>> scope = [];
    // Statements after a CREATE or ALTER TABLE: its columns' declared types and defaults' names.
    readonly List<Tok> after = [];
    readonly List<List<Dictionary<string, string>>> levels = [];
    readonly Dictionary<string, string> aliases = new(StringComparer.OrdinalIgnoreCase);
    // table or alias -> its table's columns, for qualified column names
    readonly Dictionary<string, Dictionary<string, string>> qualifiers = new(StringComparer.OrdinalIgnoreCase);

    public static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "select", "from", "where", "and", "or", "not", "null", "is", "in", "as", "on", "join", "inner", "left", "right",
        "outer", "full", "cross", "group", "order", "by", "having", "top", "distinct", "all", "union", "except", "intersect",
        "insert", "into", "values", "update", "set", "delete", "case", "when", "then", "else", "end", "exists", "like",
        "between", "asc", "desc", "with", "table", "create", "alter", "drop", "add", "column", "constraint", "primary", "key",
        "foreign", "references", "default", "check", "unique", "index", "identity", "cascade", "no", "action", "over",
        "partition", "rows", "offset", "fetch", "next", "only", "first", "row", "escape", "any", "some", "declare", "exec",
        "execute", "begin", "commit", "rollback", "if", "while", "return", "print", "percent", "ties", "collate", "output",
        "int", "integer", "bigint", "smallint", "tinyint", "bit", "decimal", "numeric", "money", "float", "real", "date",
        "time", "datetime", "datetime2", "datetimeoffset", "char", "varchar", "nchar", "nvarchar", "text", "ntext",
        "binary", "varbinary", "image", "uniqueidentifier", "xml", "max", "clustered", "nonclustered", "true", "false",
    };

    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    {
        "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "UPDLOCK", "HOLDLOCK", "ROWLOCK", "PAGLOCK", "TABLOCK", "TABLOCKX",
        "READPAST", "XLOCK", "NOWAIT", "REPEATABLEREAD", "SERIALIZABLE", "INDEX", "FORCESEEK", "NOEXPAND",
    };

    /// <summary>
    /// NEWSEQUENTIALID becomes gen_random_uuid here, so its values come in random order, unlike SQL
    /// Server, whose NEWSEQUENTIALID values increase on one machine.
    /// </summary>
    static readonly Dictionary<string, string> Renames = new(StringComparer.OrdinalIgnoreCase)
    {
        ["ISNULL"] = "coalesce", ["COUNT_BIG"] = "count", ["SUM"] = "tsum", ["LOG10"] = "log", ["CHAR"] = "chr",
        ["NCHAR"] = "chr", ["UNICODE"] = "ascii", ["ATN2"] = "atan2", ["RAND"] = "random", ["NEWID"] = "gen_random_uuid",
        ["NEWSEQUENTIALID"] = "gen_random_uuid", ["SYSDATETIME"] = "getdate", ["CURRENT_TIMESTAMP"] = "getdate",
    };

    public string Rewrite(List<Tok> t)
    {
        t = CteDelete(t);
        // Tables named in the statement decide how its column names are spelt.
        for (var i = 0; i < t.Count; i++)
        {
            var rel = Relation(t, i);
            if (rel != null)
            {
                scope.Add(rel.Value.Columns);
                qualifiers[t[i].Text] = rel.Value.Columns;
                var alias = i + 1 < t.Count && t[i + 1].Is("AS") ? i + 2 : i + 1;
                if (alias < t.Count && t[alias].IsName && !Keywords.Contains(t[alias].Text)) qualifiers[t[alias].Text] = rel.Value.Columns;
            }
            // Column aliases keep their case in the result, and later references find them ('alias' too).
            if (i > 0 && t[i - 1].Is("AS") && t[i].Kind == K.Str) t[i] = new Tok(K.Quoted, t[i].Text);
            if (i > 0 && t[i - 1].Is("AS") && t[i].IsName && !Keywords.Contains(t[i].Text)) aliases.TryAdd(t[i].Text, t[i].Text);
        }
        if (t[0].Is("CREATE", "ALTER", "DROP") && t.Count > 2)
        {
            var ddl = Ddl(t);
            if (ddl != null) return Render([.. ddl, .. after]);
        }
        return Render(Rw(t));
    }

    /// <summary>WITH c AS (SELECT ... FROM t ...) DELETE [FROM] c: the rows of t that c selects.</summary>
    static List<Tok> CteDelete(List<Tok> t)
    {
        if (t.Count < 8 || !t[0].Is("WITH") || !t[2].Is("AS") || !t[3].IsOp("(")) return t;
        var close = Lexer.Match(t, 3);
        var at = close + 2 < t.Count && t[close + 1].Is("DELETE") ? (t[close + 2].Is("FROM") ? close + 3 : close + 2) : -1;
        if (at != t.Count - 1 || !t[at].Text.Equals(t[1].Text, StringComparison.OrdinalIgnoreCase)) return t;
        var from = -1;
        for (int i = 4, depth = 0; i < close && from < 0; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")")) depth--;
            else if (depth == 0 && t[i].Is("FROM")) from = i;
        }
        if (from < 0) return t;
        var table = t[(from + 1)..(from + 2 < close && t[from + 2].IsOp(".") ? from + 4 : from + 2)];
        return [.. t[..from], new(K.Op, ","), Raw("ctid"), .. t[from..(close + 1)], Raw("DELETE FROM"), .. table, Raw("WHERE ctid IN (SELECT ctid FROM"), t[1], Raw(")")];
    }

    static string Render(List<Tok> t)
    {
        var sb = new StringBuilder();
        for (var i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (i > 0 && !k.IsOp(".") && !k.IsOp(",") && !k.IsOp(")") && !t[i - 1].IsOp(".") && !t[i - 1].IsOp("(")) sb.Append(' ');
            sb.Append(k.Kind switch
            {
                K.Str => "'" + k.Text.Replace("'", "''") + "'",
                K.Quoted => "\"" + k.Text.Replace("\"", "\"\"") + "\"",
                _ => k.Text,
            });
        }
        return sb.ToString();
    }

    static Tok Raw(string s) => new(K.Raw, s);

    (string Schema, string Name, Dictionary<string, string> Columns)? Relation(List<Tok> t, int i)
    {
        if (!t[i].IsName && t[i].Kind != K.Temp) return null;
        var schema = i >= 2 && t[i - 1].IsOp(".") && t[i - 2].IsName ? t[i - 2].Text : null;
        return catalog.Relation(schema, t[i].Text);
    }

    /// <summary>Rewrites one query level: its own tables (those outside its parentheses) spell its column names first.</summary>
    List<Tok> Rw(List<Tok> t)
    {
        var level = new List<Dictionary<string, string>>();
        for (int i = 0, depth = 0; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")")) depth--;
            else if (depth == 0 && Relation(t, i) is { } rel) level.Add(rel.Columns);
        }
        levels.Add(level);
        try { return RwLevel(t); } finally { levels.RemoveAt(levels.Count - 1); }
    }

    List<Tok> RwLevel(List<Tok> t)
    {
        t = XmlPath(t);
        var o = new List<Tok>();
        List<Tok> limit = null;
        for (var i = 0; i < t.Count; i++)
        {
            var k = t[i];
            var next = i + 1 < t.Count ? t[i + 1] : null;
            var prev = o.Count > 0 ? o[^1] : null;
            // Table hints: WITH (NOLOCK) or (NOLOCK).
            if (k.Is("WITH") && next != null && next.IsOp("(") && IsHint(t, i + 2)) { i = Lexer.Match(t, i + 1); continue; }
            if (k.IsOp("(") && IsHint(t, i + 1) && prev != null && prev.Kind is K.Quoted or K.Word or K.Temp) { i = Lexer.Match(t, i); continue; }
            // Query hints in OPTION (...) are discarded whole, unlike SQL Server, which applies
            // them to the plan, for example OPTION (RECOMPILE) or OPTION (MAXDOP 1).
            if (k.Is("OPTION") && next != null && next.IsOp("(")) { i = Lexer.Match(t, i + 1); continue; }
            if (k.Is("TOP") && prev != null && (prev.Is("SELECT") || (prev.Is("DISTINCT", "ALL") && o.Count > 1 && o[^2].Is("SELECT"))))
            {
                if (next != null && next.IsOp("("))
                {
                    var close = Lexer.Match(t, i + 1);
                    limit = Rw(t[(i + 2)..close]);
                    i = close;
                }
                else
                {
                    limit = Rw([next]);
                    i++;
                }
                // TOP n PERCENT is refused with error 102 in this stub, unlike SQL Server, which
                // returns that share of the rows.
                if (i + 1 < t.Count && t[i + 1].Is("PERCENT")) throw new TSqlError(102, "The stand-in does not take TOP ... PERCENT.");
                continue;
            }
            if (k.Is("CROSS") && next != null && next.Is("APPLY")) { o.Add(Raw("CROSS JOIN LATERAL")); i++; continue; }
            if (k.Is("OUTER") && next != null && next.Is("APPLY") && i + 2 < t.Count && t[i + 2].IsOp("("))
            {
                var close = Lexer.Match(t, i + 2);
                o.Add(Raw("LEFT JOIN LATERAL"));
                o.Add(Raw("("));
                o.AddRange(Rw(t[(i + 3)..close]));
                o.Add(Raw(")"));
                i = close;
                if (i + 1 < t.Count && t[i + 1].Is("AS")) o.Add(t[++i]);
                if (i + 1 < t.Count && t[i + 1].IsName) o.Add(Name(t[++i]));
                o.Add(Raw("ON TRUE"));
                continue;
            }
            if (k.Is("INSERT") && next != null && !next.Is("INTO")) { o.Add(k); o.Add(Raw("INTO")); continue; }
            // INSERT t VALUES/SELECT without a column list fills the columns after the identity.
            if (k.IsName && next != null && next.Is("VALUES", "SELECT") && o.Count > 1 && o[0].Is("INSERT") && o.Skip(1).All(x => x.Text.Equals("INTO", StringComparison.OrdinalIgnoreCase) || x.IsOp(".") || catalog.Schemas.Contains(x.Text)) && catalog.Insertable.TryGetValue(k.Text, out var filled))
            {
                o.Add(Name(k));
                o.Add(Raw("(" + filled + ")"));
                continue;
            }
            // UPDATE t SET ... FROM t [WHERE ...]: the FROM names the updated table itself.
            if (k.Is("FROM") && t[0].Is("UPDATE") && next != null && next.IsName && next.Text.Equals(t[1].Text, StringComparison.OrdinalIgnoreCase) && (i + 2 == t.Count || t[i + 2].Is("WHERE"))) { i++; continue; }
            // SELECT ... INTO #t makes a temporary table; WITH's common table expressions may refer to themselves.
            if (k.Is("INTO") && next?.Kind == K.Temp && !(prev?.Is("INSERT") ?? false)) { o.Add(Raw("INTO TEMP")); continue; }
            if (k.Is("WITH") && i == 0 && next != null && next.IsName) { o.Add(Raw("WITH RECURSIVE")); continue; }
            if (k.Is("DELETE") && (prev == null || !prev.Is("ON")) && next != null && (next.IsName || next.Kind == K.Temp) && !next.Is("FROM") && !(i + 2 < t.Count && t[i + 2].Is("FROM"))) { o.Add(k); o.Add(Raw("FROM")); continue; }
            if (k.Kind == K.Word && next != null && next.IsOp("(") && IsFunction(k) && !IsHint(t, i + 2))
            {
                i = Function(t, i, o);
                continue;
            }
            if (k.IsOp("("))
            {
                var close = Lexer.Match(t, i);
                o.Add(k);
                o.AddRange(Rw(t[(i + 1)..close]));
                o.Add(t[close]);
                i = close;
                continue;
            }
            if (k.Is("CURRENT_TIMESTAMP")) { o.Add(Raw("getdate()")); continue; }
            // alias.column: the column as the alias's table spells it.
            if (k.IsName && prev != null && prev.IsOp(".") && o.Count > 1 && qualifiers.TryGetValue(o[^2].Text, out var columns) && columns.TryGetValue(k.Text.ToLowerInvariant(), out var column))
            {
                o.Add(new Tok(K.Quoted, column));
                continue;
            }
            o.Add(Name(k));
        }
        if (limit != null)
        {
            o.Add(Raw("LIMIT ("));
            o.AddRange(limit);
            o.Add(Raw(")"));
        }
        return o;
    }

    /// <summary>SELECT x FROM ... [ORDER BY ...] FOR XML PATH(''): the rows' x values joined into one string.</summary>
    static List<Tok> XmlPath(List<Tok> t)
    {
        int At(string word)
        {
            for (int i = 0, depth = 0; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                else if (depth == 0 && t[i].Is(word)) return i;
            }
            return -1;
        }
        var xml = At("FOR");
        if (t.Count == 0 || !t[0].Is("SELECT") || xml < 0 || !t[xml + 1].Is("XML")) return t;
        int from = At("FROM"), order = At("ORDER");
        if (from < 0) from = xml;
        if (order < 0) order = xml;
        List<Tok> o = [t[0], Raw("string_agg(CAST(("), .. t[1..from], Raw(") AS text), ''")];
        if (order < xml) o.AddRange([Raw("ORDER"), .. t[(order + 1)..xml]]);
        o.Add(Raw(")"));
        o.AddRange(t[from..order]);
        return o;
    }

    /// <summary>CREATE TABLE, ALTER TABLE and index statements; null for others.</summary>
    List<Tok> Ddl(List<Tok> t)
    {
        var o = new List<Tok>();
        if (t[0].Is("CREATE") && t[1].Is("TABLE"))
        {
            var open = t.FindIndex(x => x.IsOp("("));
            var close = Lexer.Match(t, open);
            var items = Lexer.Split(t, open + 1, close);
            // Keys and checks name the columns as this statement spells them.
            scope.Insert(0, items.Where(x => x[0].IsName).ToDictionary(x => x[0].Text.ToLowerInvariant(), x => x[0].Text));
            o.Add(Raw(t[2].Kind == K.Temp ? "CREATE TEMP TABLE" : "CREATE TABLE"));
            var table = Rw(t[2..open]);
            o.AddRange(table);
            o.Add(Raw("("));
            Items(items, "", o, t[2].Kind == K.Temp ? null : table);
            o.Add(Raw(")"));
            return o;
        }
        if (t[0].Is("ALTER") && t[1].Is("TABLE"))
        {
            var at = 2;
            while (at < t.Count && !t[at].Is("ADD", "ALTER", "DROP", "WITH", "CHECK", "NOCHECK")) at++;
            o.Add(Raw("ALTER TABLE"));
            var table = Rw(t[2..at]);
            o.AddRange(table);
            if (t[2].Kind == K.Temp) table = null;
            if (at + 1 < t.Count && t[at].Is("WITH")) at += 2;
            if (at >= t.Count || t[at].Is("CHECK", "NOCHECK")) return [];
            var rest = t[(at + 1)..];
            if (t[at].Is("ADD"))
            {
                Items(Lexer.Split(rest, 0, rest.Count), "ADD ", o, table);
            }
            else if (t[at].Is("ALTER"))
            {
                // ALTER COLUMN c type [NULL | NOT NULL]
                var c = Name(rest[1]);
                var end = rest.FindIndex(x => x.Is("NULL", "NOT"));
                var type = Types.Map(rest[2..(end < 0 ? rest.Count : end)]);
                o.AddRange([Raw("ALTER COLUMN"), c, Raw("TYPE " + type + " USING"), c, Raw("::" + type)]);
                Declared(table, c, rest[2..(end < 0 ? rest.Count : end)]);
                if (end >= 0) o.AddRange([Raw(", ALTER COLUMN"), c, Raw(rest[end].Is("NOT") ? "SET NOT NULL" : "DROP NOT NULL")]);
            }
            else
            {
                var what = "COLUMN";
                var names = Lexer.Split(rest, 0, rest.Count);
                for (var n = 0; n < names.Count; n++)
                {
                    if (n > 0) o.Add(new Tok(K.Op, ","));
                    if (names[n][0].Is("COLUMN", "CONSTRAINT")) what = names[n][0].Up;
                    var dropped = names[n][names[n][0].Is("COLUMN", "CONSTRAINT") ? 1.. : ..];
                    // A default is no constraint in PostgreSQL: the column's default goes.
                    if (what == "CONSTRAINT" && catalog.Defaults.TryGetValue(dropped[^1].Text, out var column)) o.AddRange([Raw("ALTER COLUMN"), new Tok(K.Quoted, column), Raw("DROP DEFAULT")]);
                    else o.AddRange([Raw("DROP " + what), .. Rw(dropped)]);
                }
            }
            return o;
        }
        var index = t.FindIndex(x => x.Is("INDEX"));
        var on = t.FindIndex(x => x.Is("ON"));
        if (index < 0 || on < index || !t.Take(index).All(x => x.Is("CREATE", "DROP", "UNIQUE", "CLUSTERED", "NONCLUSTERED"))) return null;
        // Index names are per table in SQL Server and per schema in PostgreSQL.
        var name = new Tok(K.Quoted, t[on + 1 + (on + 2 < t.Count && t[on + 2].IsOp(".") ? 2 : 0)].Text + "_" + t[index + 1].Text);
        if (t[0].Is("DROP")) return [Raw("DROP INDEX IF EXISTS"), name];
        var cols = t.FindIndex(on, x => x.IsOp("("));
        var stop = t.FindIndex(Lexer.Match(t, cols), x => x.Is("WITH", "ON"));
        o.Add(Raw(t[1].Is("UNIQUE") ? "CREATE UNIQUE INDEX" : "CREATE INDEX"));
        o.Add(name);
        o.AddRange(Rw(t[on..(stop < 0 ? t.Count : stop)]));
        return o;
    }

    /// <summary>Column definitions and table constraints, each after the given prefix.</summary>
    void Items(List<List<Tok>> items, string prefix, List<Tok> o, List<Tok> table)
    {
        for (var n = 0; n < items.Count; n++)
        {
            var item = items[n];
            if (n > 0) o.Add(new Tok(K.Op, ","));
            // [CONSTRAINT n] DEFAULT v FOR c: the column's default, under its name.
            var d = item[0].Is("CONSTRAINT") ? 2 : 0;
            var @for = item.FindIndex(x => x.Is("FOR"));
            if (item[d].Is("DEFAULT") && @for > d)
            {
                o.AddRange([Raw("ALTER COLUMN"), Name(item[@for + 1]), Raw("SET DEFAULT"), .. Rw(item[(d + 1)..@for])]);
                if (d > 0) after.AddRange([Raw("; CALL sys.name_default("), new Tok(K.Str, Render(table)), Raw(","), new Tok(K.Str, Name(item[@for + 1]).Text), Raw(","), new Tok(K.Str, item[1].Text), Raw(")")]);
                continue;
            }
            if (prefix != "") o.Add(Raw(prefix.Trim()));
            var kept = new List<Tok>();
            var at = 0;
            if (!item[0].Is("CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE", "CHECK"))
            {
                // name type[(size)] then options; the name keeps the case it is written in
                o.Add(new Tok(K.Quoted, item[0].Text));
                var end = item.Count > 2 && item[2].IsOp("(") ? Lexer.Match(item, 2) + 1 : 2;
                o.Add(Raw(Types.Map(item[1..end])));
                Declared(table, o[^2], item[1..end]);
                at = end;
            }
            for (; at < item.Count; at++)
            {
                var k = item[at];
                if (k.Is("IDENTITY"))
                {
                    kept.Add(Raw("GENERATED BY DEFAULT AS IDENTITY"));
                    if (at + 1 < item.Count && item[at + 1].IsOp("(")) at = Lexer.Match(item, at + 1);
                }
                else if (k.Is("COLLATE")) at++;
                else if (k.Is("WITH") && at + 1 < item.Count && item[at + 1].IsOp("(")) at = Lexer.Match(item, at + 1);
                // WITH VALUES: PostgreSQL gives the new column's rows its default anyway.
                else if (k.Is("WITH") && at + 1 < item.Count && item[at + 1].Is("VALUES")) at++;
                else if (k.Is("ON") && at + 1 < item.Count && !item[at + 1].Is("DELETE", "UPDATE")) at++;
                else if (!k.Is("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "ASC", "DESC")) kept.Add(k);
            }
            o.AddRange(Rw(kept));
        }
    }

    /// <summary>The column's T-SQL type as its comment, for INFORMATION_SCHEMA.COLUMNS (none for temporary tables).</summary>
    void Declared(List<Tok> table, Tok column, List<Tok> type)
    {
        if (table != null) after.AddRange([Raw("; COMMENT ON COLUMN"), .. table, new Tok(K.Op, "."), column, Raw("IS"), new Tok(K.Str, string.Concat(type.Select(x => x.Text)).ToLowerInvariant())]);
    }

    static bool IsHint(List<Tok> t, int i) => i < t.Count && t[i].Kind == K.Word && Hints.Contains(t[i].Text);

    bool IsFunction(Tok k) => Renames.ContainsKey(k.Text) || !(Keywords.Contains(k.Text) || catalog.Relation(null, k.Text) != null) || k.Is("LEFT", "RIGHT", "MAX", "COALESCE");

    /// <summary>The actual spelling of a table or column name, or null when the name is unknown.</summary>
    string ColumnOrTable(Tok k)
    {
        // The innermost query level's tables first, then the outer ones', then every table of the
        // statement; within each, a spelling that some table has exactly comes first.
        var key = k.Text.ToLowerInvariant();
        foreach (var level in Enumerable.Reverse(levels).Append(scope))
        {
            string c = null;
            foreach (var cols in level)
                if (cols.TryGetValue(key, out var found) && (found == k.Text || c == null)) c = found;
            if (c != null) return c;
        }
        if (catalog.Schemas.Contains(k.Text)) return k.Text.ToLowerInvariant();
        return catalog.Relation(null, k.Text)?.Name ?? aliases.GetValueOrDefault(k.Text);
    }

    Tok Name(Tok k)
    {
        switch (k.Kind)
        {
            case K.Quoted:
                return new Tok(K.Quoted, ColumnOrTable(k) ?? k.Text);
            case K.Word:
                if (Keywords.Contains(k.Text)) return k;
                var actual = ColumnOrTable(k);
                return actual == null ? k : new Tok(K.Quoted, actual);
            case K.Temp:
                return new Tok(K.Quoted, ColumnOrTable(k) ?? k.Text);
            case K.Var:
                return Raw("$" + parameter(k.Text));
            case K.SysVar:
                return Raw(systemVariable(k));
            case K.Num:
                return k.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Raw("'\\x" + k.Text[2..] + "'::bytea") : k;
            case K.Op:
                return k.Text switch { "!<" => Raw(">="), "!>" => Raw("<="), _ => k };
            default:
                return k;
        }
    }

    int Function(List<Tok> t, int i, List<Tok> o)
    {
        var name = t[i].Up;
        var close = Lexer.Match(t, i + 1);
        var args = Lexer.Split(t, i + 2, close);
        if (args.Count == 1 && args[0].Count == 0) args.Clear();
        List<Tok> Arg(int n) => Rw(args[n]);
        void Call(string fn, IEnumerable<List<Tok>> a)
        {
            o.Add(Raw(fn));
            o.Add(Raw("("));
            var first = true;
            foreach (var x in a)
            {
                if (!first) o.Add(new Tok(K.Op, ","));
                o.AddRange(x);
                first = false;
            }
            o.Add(Raw(")"));
        }
        switch (name)
        {
            case "CAST" or "TRY_CAST":
            {
                var parts = Lexer.Split(t, i + 2, close, "AS");
                o.Add(Raw("CAST ("));
                o.AddRange(Rw(parts[0]));
                o.Add(Raw("AS " + Types.Map(parts[1])));
                o.Add(Raw(")"));
                break;
            }
            case "CONVERT" or "TRY_CONVERT":
            {
                var type = Types.Map(args[0]);
                // Only the styles that Types.DateStyle lists format the value, and only when the
                // target is a string type. Any other style falls through to a plain CAST with the
                // style ignored, where SQL Server applies it. Style 121 here puts a T between date
                // and time, where SQL Server's 121 uses a space and only 126 uses the T.
                var style = args.Count > 2 ? Types.DateStyle(args[2]) : null;
                if (style != null && type == "citext") Call("to_char", [Arg(1), [new Tok(K.Str, style)]]);
                else
                {
                    o.Add(Raw("CAST ("));
                    o.AddRange(Arg(1));
                    o.Add(Raw("AS " + type + ")"));
                }
                break;
            }
            case "IIF":
                o.Add(Raw("CASE WHEN"));
                o.AddRange(Arg(0));
                o.Add(Raw("THEN"));
                o.AddRange(Arg(1));
                o.Add(Raw("ELSE"));
                o.AddRange(Arg(2));
                o.Add(Raw("END"));
                break;
            case "DATEADD" or "DATEDIFF" or "DATEDIFF_BIG" or "DATEPART" or "DATENAME":
                Call(name.ToLowerInvariant().Replace("_big", ""), args.Select((a, n) => n == 0 ? [new Tok(K.Str, a[0].Text)] : Rw(a)));
                break;
            case "COUNT" when !(close + 1 < t.Count && t[close + 1].Is("OVER")):
                o.Add(Raw("CAST ("));
                Call("count", args.Select(Rw));
                o.Add(Raw("AS integer)"));
                break;
            case "LOG" when args.Count == 2:
                Call("log", [Arg(1), Arg(0)]);
                break;
            case "LOG":
                Call("ln", args.Select(Rw));
                break;
            case "DB_NAME" when args.Count == 0:
                o.Add(Raw("current_database()"));
                break;
            default:
                Call(Renames.GetValueOrDefault(name, name.ToLowerInvariant()), args.Select(Rw));
                break;
        }
        // A window or ordered aggregate goes on as written.
        return close;
    }
}

/// <summary>SQL Server type names as PostgreSQL names them here.</summary>
static class Types
{
    public static string Map(List<Tok> t)
    {
        var name = t[0].Text.ToLowerInvariant();
        // The size after char, varchar, nvarchar, binary, varbinary and the like is dropped below,
        // so a longer value is stored whole. SQL Server instead rejects it as string or binary
        // data that would be truncated.
        var args = t.Count > 1 ? string.Concat(t.Skip(1).Select(x => x.Text)) : "";
        // float(n) gets 8 bytes here only for no size or exactly (53); float(30), for example,
        // becomes real. SQL Server uses 8 bytes for any n from 25 to 53. datetime becomes exact
        // milliseconds here, where SQL Server rounds to steps of about 3 ms. datetime2 keeps
        // microseconds, where SQL Server keeps 100 ns.
        return name switch
        {
            "bit" => "boolean",
            "tinyint" => "tinyint",
            "int" => "integer",
            "decimal" or "numeric" or "dec" => "numeric" + args,
            "money" => "numeric(19,4)",
            "smallmoney" => "numeric(10,4)",
            "float" => args is "" or "(53)" ? "float8" : "real",
            "datetime" => "timestamp(3)",
            "smalldatetime" => "timestamp(0)",
            "datetime2" => "timestamp",
            "time" => "time",
            "datetimeoffset" => "timestamptz",
            "uniqueidentifier" => "uuid",
            "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml" => "citext",
            "binary" or "varbinary" or "image" or "rowversion" or "timestamp" => "bytea",
            "sql_variant" => "text",
            _ => name + args,
        };
    }

    /// <summary>CONVERT's date styles as to_char patterns.</summary>
    public static string DateStyle(List<Tok> style) => style.Count == 1 ? style[0].Text switch
    {
        "101" => "MM/DD/YYYY",
        "102" => "YYYY.MM.DD",
        "103" => "DD/MM/YYYY",
        "104" => "DD.MM.YYYY",
        "105" => "DD-MM-YYYY",
        "108" => "HH24:MI:SS",
        "111" => "YYYY/MM/DD",
        "112" => "YYYYMMDD",
        "120" => "YYYY-MM-DD HH24:MI:SS",
        "121" or "126" => "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
        _ => null,
    } : null;

    /// <summary>The TDS type a DECLAREd variable of this T-SQL type has.</summary>
    public static SqlType Declared(List<Tok> t)
    {
        var name = t[0].Text.ToLowerInvariant();
        var nums = t.Where(x => x.Kind == K.Num).Select(x => int.Parse(x.Text)).ToList();
        var max = t.Any(x => x.Is("MAX"));
        // For example, nvarchar(50) gives 50 * 2 = 100, varchar without a size gives 1, and any
        // MAX gives 0xFFFF whatever numbers appear.
        int Size(int unit, int dflt) => max ? 0xFFFF : nums.Count > 0 ? nums[0] * unit : dflt * unit;
        // money and smallmoney both get an 8-byte MoneyN here, as do datetime and smalldatetime,
        // where SQL Server's smallmoney and smalldatetime take 4 bytes. float is always 8 bytes
        // whatever its size. text, ntext and image are accepted for a variable, where SQL Server
        // refuses them for local variables. Any type name not listed becomes an nvarchar instead
        // of SQL Server's error for an unknown data type.
        return name switch
        {
            "bit" => new(SqlType.BitN, 1),
            "tinyint" => new(SqlType.IntN, 1),
            "smallint" => new(SqlType.IntN, 2),
            "int" or "integer" => new(SqlType.IntN, 4),
            "bigint" => new(SqlType.IntN, 8),
            "decimal" or "numeric" or "dec" => SqlType.Decimal(nums.Count > 0 ? nums[0] : 18, nums.Count > 1 ? nums[1] : 0),
            "money" or "smallmoney" => new(SqlType.MoneyN, 8),
            "float" => new(SqlType.FltN, 8),
            "real" => new(SqlType.FltN, 4),
            "datetime" or "smalldatetime" => new(SqlType.DateTimeN, 8),
            "datetime2" => new(SqlType.DateTime2N, 0, 0, 7),
            "date" => new(SqlType.DateN, 3),
            "time" => new(SqlType.TimeN, 0, 0, 7),
            "datetimeoffset" => new(SqlType.DateTimeOffsetN, 0, 0, 7),
            "uniqueidentifier" => new(SqlType.Guid, 16),
            "varchar" or "char" or "text" => new(SqlType.BigVarChar, name == "text" ? 0xFFFF : Size(1, 1)),
            "binary" or "varbinary" or "image" or "rowversion" or "timestamp" => new(SqlType.BigVarBinary, name == "image" ? 0xFFFF : Size(1, 1)),
            _ => new(SqlType.NVarChar, name is "ntext" or "xml" or "sql_variant" ? 0xFFFF : Size(2, name == "sysname" ? 128 : 1)),
        };
    }
}
