// Stand-in for SQL Server's stored procedures, functions and table types: their T-SQL is kept in
// sys.sql_modules and run here, control flow, variables and cursors in the stand-in, each data
// statement on PostgreSQL through the rewriting.
using Npgsql;

namespace SqlServerStandIn;

sealed class ReturnSignal(object value) : Exception
{
    public readonly object Value = value;
}

sealed class GotoSignal(string label) : Exception
{
    public readonly string Label = label;
}

sealed class LoopSignal(bool exit) : Exception
{
    public readonly bool Exit = exit;
}

/// <summary>An argument of a call, by name ("@x") or by place (""); an OUTPUT one gets the parameter's last value.</summary>
sealed class Arg(string name, object value, bool output)
{
    /// <summary>The value of an argument written DEFAULT.</summary>
    public static readonly object Default = new();
    public readonly string Name = name;
    public object Value = value;
    public readonly bool Output = output;
}

sealed class Cursor(List<Tok> query)
{
    public readonly List<Tok> Query = query;
    public List<object[]> Rows;
    public int At;
}

/// <summary>What a batch, a procedure call or a function call has of its own.</summary>
sealed class Frame
{
    public Dictionary<string, Variable> Vars = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Table variables: name -> the temporary table that holds their rows.</summary>
    public readonly Dictionary<string, string> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, Cursor> Cursors = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Temporary tables dropped when the frame ends.</summary>
    public readonly List<string> Drops = [];
    /// <summary>Function results that the running statement uses, gone when it ends.</summary>
    public readonly List<string> Temporaries = [];
    public bool Procedure;
}

sealed record Param(string Name, List<Tok> Type, List<Tok> Default, bool Output);

/// <summary>
/// A procedure (P), function (FN scalar, TF multi-statement table-valued, IF inline table-valued)
/// or table type (TT), parsed from its definition.
/// </summary>
sealed class Module
{
    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Module> parsed = new();

    public string Name, Type, ReturnVar;
    public readonly List<Param> Params = [];
    public List<Stmt> Body;
    /// <summary>TT and TF: the table's columns in parentheses; FN: the return type; IF: the query.</summary>
    public List<Tok> Columns, Returns, Query;

    /// <summary>A scalar function whose body is one RETURN: the expression.</summary>
    public List<Tok> Inline => Body is [Block { Body: [Simple { T: var t }] }] && t[0].Is("RETURN") ? t[1..] : null;

    public static Module Parse(string definition) => parsed.GetOrAdd(definition, d => Parse(Lexer.Lex(d)));

    static Module Parse(List<Tok> t)
    {
        var kind = t[t[1].Is("OR") ? 3 : 1];
        var end = (t[1].Is("OR") ? 3 : 1) + 2;
        while (end + 1 < t.Count && t[end].IsOp(".")) end += 2;
        var m = new Module { Name = t[end - 1].Text, Type = kind.Is("TYPE") ? "TT" : "P" };
        if (kind.Is("TYPE"))
        {
            var open = t.FindIndex(end, x => x.IsOp("("));
            m.Columns = t[open..(Lexer.Match(t, open) + 1)];
            return m;
        }
        int from = end, to;
        if (kind.Is("FUNCTION") || t[end].IsOp("("))
        {
            to = Lexer.Match(t, end);
            from = end + 1;
            end = to + 1;
        }
        else
        {
            end = Header(t, end);
            to = t.FindIndex(from, x => x.Is("WITH"));
            if (to < 0 || to > end) to = end;
        }
        foreach (var item in Lexer.Split(t, from, to).Where(x => x.Count > 0))
        {
            var at = item.Count > 1 && item[1].Is("AS") ? 2 : 1;
            var eq = item.FindIndex(x => x.IsOp("="));
            var stop = item.FindIndex(at, x => x.Is("OUTPUT", "OUT", "READONLY", "VARYING"));
            var type = item[at..(eq >= 0 ? eq : stop >= 0 ? stop : item.Count)];
            var dflt = eq < 0 ? null : item[(eq + 1)..(stop > eq ? stop : item.Count)];
            m.Params.Add(new Param(item[0].Text, type, dflt, item.Any(x => x.Is("OUTPUT", "OUT"))));
        }
        if (!kind.Is("FUNCTION"))
        {
            m.Body = new Parser(t[(end + 1)..]).ParseAll();
            return m;
        }
        // RETURNS @t TABLE (...) | TABLE | type, then [WITH ...] AS BEGIN ... END or AS RETURN query.
        var r = end + 1;
        if (t[r].Kind == K.Var)
        {
            m.Type = "TF";
            m.ReturnVar = t[r].Text;
            m.Columns = t[(r + 2)..(Lexer.Match(t, r + 2) + 1)];
        }
        else if (t[r].Is("TABLE"))
        {
            m.Type = "IF";
            var query = t[(t.FindIndex(r, x => x.Is("RETURN")) + 1)..];
            m.Query = query[0].IsOp("(") && Lexer.Match(query, 0) == query.Count - 1 ? query[1..^1] : query;
            return m;
        }
        else
        {
            m.Type = "FN";
            var stop = r;
            for (var depth = 0; !(depth == 0 && t[stop].Is("WITH", "AS", "BEGIN")); stop++)
            {
                if (t[stop].IsOp("(")) depth++;
                if (t[stop].IsOp(")")) depth--;
            }
            m.Returns = t[r..stop];
        }
        m.Body = new Parser(t[t.FindIndex(r, x => x.Is("BEGIN"))..]).ParseAll();
        return m;
    }

    /// <summary>The AS that ends a procedure's header (not a parameter's AS, nor EXECUTE AS).</summary>
    static int Header(List<Tok> t, int from)
    {
        for (int i = from, depth = 0; i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")")) depth--;
            else if (depth == 0 && t[i].Is("AS") && t[i - 1].Kind != K.Var && !t[i - 1].Is("EXECUTE", "EXEC")) return i;
        }
        throw new TSqlError(156, "Incorrect syntax: the procedure has no AS.");
    }
}

sealed partial class Session
{
    /// <summary>CREATE / ALTER / DROP of a procedure, function or table type; false for other statements.</summary>
    bool DefineModule(List<Tok> t)
    {
        if (t.Count < 3) return false;
        if (t[0].Is("DROP") && t[1].Is("PROC", "PROCEDURE", "FUNCTION", "TYPE"))
        {
            var exists = t[2].Is("IF");
            string[] types = t[1].Is("TYPE") ? ["TT"] : t[1].Is("FUNCTION") ? ["FN", "TF", "IF"] : ["P"];
            foreach (var name in Lexer.Split(t, exists ? 4 : 2, t.Count))
            {
                using var cmd = Command("DELETE FROM sys.sql_modules WHERE name = $1 AND rtrim(type) = ANY($2)", [new() { Value = name[^1].Text }, new() { Value = types }]);
                if (Guarded(cmd.ExecuteNonQuery) == 0 && !exists)
                    throw new TSqlError(3701, $"Cannot drop the {t[1].Text.ToLowerInvariant()} '{name[^1].Text}', because it does not exist or you do not have permission.");
            }
            Program.CatalogChanged();
            return true;
        }
        var at = t[1].Is("OR") ? 3 : 1;
        if (!t[0].Is("CREATE", "ALTER") || at >= t.Count || !t[at].Is("PROC", "PROCEDURE", "FUNCTION", "TYPE") || t[at].Is("TYPE") && !t.Any(x => x.Is("TABLE"))) return false;
        var definition = string.Join(" ", t);
        var m = Module.Parse(definition);
        var known = Program.Catalog(pg).Modules.ContainsKey(m.Name);
        if (t[0].Is("CREATE") && at == 1 && known) throw new TSqlError(2714, $"There is already an object named '{m.Name}' in the database.");
        if (t[0].Is("ALTER") && !known) throw new TSqlError(208, $"Invalid object name '{m.Name}'.");
        using (var cmd = Command("INSERT INTO sys.sql_modules (name, type, definition) VALUES ($1, $2, $3) ON CONFLICT (name) DO UPDATE SET type = excluded.type, definition = excluded.definition",
                   [new() { Value = m.Name }, new() { Value = m.Type }, new() { Value = definition }]))
            Guarded(cmd.ExecuteNonQuery);
        Program.CatalogChanged();
        return true;
    }

    Module FindModule(string name, params string[] types)
    {
        var key = name.Split('.')[^1].Trim('[', ']', '"');
        return Program.Catalog(pg).Modules.TryGetValue(key, out var m) && types.Contains(m.Type) ? Module.Parse(m.Definition) : null;
    }

    /// <summary>The table type a declared type names, if it names one.</summary>
    Module FindModule(List<Tok> type, string kind) => type.Count > 0 && type[^1].IsName ? FindModule(type[^1].Text, kind) : null;

    /// <summary>The stored procedure of that name; SQL Server's error 2812 when there is none.</summary>
    Module FindProcedure(string name) => FindModule(name, "P")
        ?? throw new TSqlError(2812, $"Could not find stored procedure '{string.Join(".", name.Split('.').Select(x => x.Trim('[', ']', '"')))}'.", 62);

    /// <summary>EXEC [@status =] procedure args: OUTPUT arguments and the status go back into variables.</summary>
    void ExecProcedure(Module m, List<List<Tok>> args, Variable status)
    {
        var passed = new List<Arg>();
        var targets = new List<Variable>();
        foreach (var a in args.Where(x => x.Count > 0))
        {
            var named = a.Count > 2 && a[0].Kind == K.Var && a[1].IsOp("=");
            var value = named ? a[2..] : a;
            var output = value[^1].Is("OUTPUT", "OUT");
            if (output) value = value[..^1];
            object given = value is [{ Kind: K.Var } v] ? frame.Tables.GetValueOrDefault(v.Text) ?? Var(v.Text).Value
                : value is [var d] && d.Is("DEFAULT") ? Arg.Default : Scalar(value);
            passed.Add(new Arg(named ? a[0].Text : "", given, output));
            targets.Add(output ? Var(value[0].Text) : null);
        }
        var result = Call(m, passed);
        for (var i = 0; i < passed.Count; i++)
            if (targets[i] != null) targets[i].Value = targets[i].Type.Coerce(passed[i].Value);
        if (status != null) status.Value = status.Type.Coerce(result ?? 0);
    }

    /// <summary>
    /// Runs a procedure or function in a frame of its own. Gives a procedure's RETURN status, a
    /// scalar function's value or the temporary table of a table-valued function's rows.
    /// </summary>
    object Call(Module m, List<Arg> args)
    {
        var given = new Dictionary<Param, Arg>();
        for (var i = 0; i < args.Count; i++)
        {
            var a = args[i];
            var p = a.Name.Length > 0 ? m.Params.Find(x => x.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) : i < m.Params.Count ? m.Params[i] : null;
            if (p == null) throw a.Name.Length > 0 ? new TSqlError(8145, $"{a.Name} is not a parameter for procedure {m.Name}.") : new TSqlError(8144, $"Procedure or function {m.Name} has too many arguments specified.");
            given[p] = a;
        }
        var callee = new Frame { Procedure = true };
        // A procedure's statements answer the client as a procedure's do; a function's say nothing.
        var (token, quiet, reply) = (doneToken, noCount, w);
        if (m.Type == "P") doneToken = Tds.DoneInProc;
        else w = new TdsWriter();
        string table = null;
        object result;
        try
        {
            result = InFrame(callee, () =>
            {
                foreach (var p in m.Params)
                {
                    var value = given.TryGetValue(p, out var a) && a.Value != Arg.Default ? a.Value : null;
                    if (FindModule(p.Type, "TT") is { } tableType)
                    {
                        if (value is string name) frame.Tables[p.Name] = name;
                        else DeclareTable(p.Name, tableType.Columns, value as List<object[]>);
                        continue;
                    }
                    if (value == null && p.Default == null) throw new TSqlError(201, $"Procedure or function '{m.Name}' expects parameter '{p.Name}', which was not supplied.", 4);
                    vars[p.Name] = new Variable(p.Name, Types.Declared(p.Type), value ?? Scalar(p.Default));
                }
                if (m.Type == "TF")
                {
                    DeclareTable(m.ReturnVar, m.Columns);
                    table = frame.Tables[m.ReturnVar];
                    frame.Drops.Remove(table);
                }
                RunBlock(m.Body);
            });
        }
        finally
        {
            (doneToken, noCount, w) = (token, quiet, reply);
        }
        foreach (var (p, a) in given)
            if (a.Output && p.Output && callee.Vars.TryGetValue(p.Name, out var v)) a.Value = v.Value;
        return m.Type == "TF" ? table : m.Type == "FN" ? Types.Declared(m.Returns).Coerce(result) : result;
    }

    /// <summary>Runs a body in the given frame; the frame's temporary tables go when it ends. Gives the RETURN value.</summary>
    object InFrame(Frame callee, Action body)
    {
        var outer = frame;
        frame = callee;
        try
        {
            body();
            return null;
        }
        catch (ReturnSignal r)
        {
            return r.Value;
        }
        catch (GotoSignal g)
        {
            throw new TSqlError(133, $"A GOTO statement references the label '{g.Label}' but the label has not been declared.");
        }
        finally
        {
            foreach (var table in callee.Drops) Try(() => Pg($"DROP TABLE IF EXISTS \"{table.Replace("\"", "\"\"")}\""));
            if (callee.Drops.Count > 0) Program.CatalogChanged();
            frame = outer;
        }
    }

    /// <summary>Statements in order; GOTO goes on from a label of this list, or leaves it for an outer one.</summary>
    void RunBlock(List<Stmt> body)
    {
        for (var i = 0; i < body.Count; i++)
        {
            try
            {
                Execute(body[i]);
            }
            catch (GotoSignal g) when (Label(body, g.Label) >= 0)
            {
                i = Label(body, g.Label);
            }
        }
    }

    static int Label(List<Stmt> body, string label) =>
        body.FindIndex(s => s is Simple { T: [var name, var colon] } && colon.IsOp(":") && name.Text.Equals(label, StringComparison.OrdinalIgnoreCase));

    void Execute(Stmt s)
    {
        switch (s)
        {
            case Block b:
                RunBlock(b.Body);
                break;
            case If f:
                if (Condition(f.Cond)) Execute(f.Then);
                else if (f.Else != null) Execute(f.Else);
                break;
            case While l:
                while (Condition(l.Cond))
                {
                    try
                    {
                        Execute(l.Body);
                    }
                    catch (LoopSignal x) when (x.Exit)
                    {
                        break;
                    }
                    catch (LoopSignal)
                    {
                    }
                }
                break;
            case Simple x:
                try { Statement(x.T); } finally { DropTemporaries(); }
                break;
        }
    }

    /// <summary>An IF or WHILE condition; @@ROWCOUNT stays as the statement before left it.</summary>
    bool Condition(List<Tok> cond)
    {
        var count = rowCount;
        try
        {
            return Convert.ToInt32(Scalar([new(K.Word, "CASE"), new(K.Word, "WHEN"), .. cond, new(K.Word, "THEN"), new(K.Num, "1"), new(K.Word, "ELSE"), new(K.Num, "0"), new(K.Word, "END")])) == 1;
        }
        finally
        {
            rowCount = count;
            DropTemporaries();
        }
    }

    void DropTemporaries()
    {
        foreach (var name in frame.Temporaries)
        {
            if (name.StartsWith('@')) vars.Remove(name);
            else Try(() => Pg($"DROP TABLE IF EXISTS \"{name}\""));
        }
        if (frame.Temporaries.Any(x => !x.StartsWith('@'))) Program.CatalogChanged();
        frame.Temporaries.Clear();
    }

    /// <summary>A table variable: a temporary table of the frame, with the given rows (a table-valued parameter's).</summary>
    void DeclareTable(string name, List<Tok> columns, List<object[]> rows = null)
    {
        if (frame.Tables.ContainsKey(name)) return;
        var table = $"{name}_{++tableNumber}";
        var count = rowCount;
        Rows([new(K.Word, "CREATE"), new(K.Word, "TABLE"), new(K.Temp, table), .. columns]);
        rowCount = count;
        Program.CatalogChanged();
        frame.Tables[name] = table;
        frame.Drops.Add(table);
        foreach (var row in rows ?? [])
        {
            var sql = $"INSERT INTO \"{table}\" VALUES ({string.Join(", ", row.Select((_, i) => "$" + (i + 1)))})";
            Guarded(() =>
            {
                using var cmd = Command(sql, row.Select(v => Parameter(null, v)).ToList());
                return cmd.ExecuteNonQuery();
            });
        }
    }

    /// <summary>OPEN, FETCH [NEXT] [FROM] c [INTO @a, ...], CLOSE and DEALLOCATE of a cursor; OPEN runs its query.</summary>
    void CursorStatement(List<Tok> t)
    {
        var into = t.FindIndex(x => x.Is("INTO"));
        var name = t[(into < 0 ? t.Count : into) - 1].Text;
        if (!frame.Cursors.TryGetValue(name, out var c)) throw new TSqlError(16916, $"A cursor with the name '{name}' does not exist.");
        if (t[0].Is("OPEN"))
        {
            c.Rows = Rows(c.Query);
            c.At = 0;
        }
        else if (t[0].Is("CLOSE")) c.Rows = null;
        else if (t[0].Is("DEALLOCATE")) frame.Cursors.Remove(name);
        else
        {
            if (c.Rows == null) throw new TSqlError(16917, "Cursor is not open.");
            fetchStatus = c.At < c.Rows.Count ? 0 : -1;
            if (fetchStatus != 0) return;
            var row = c.Rows[c.At++];
            if (into >= 0) Assign(Lexer.Split(t, into + 1, t.Count), row);
        }
    }

    /// <summary>Table variables become their temporary tables; calls of the database's functions become their results.</summary>
    List<Tok> Bind(List<Tok> t)
    {
        var o = new List<Tok>();
        for (var i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.Kind == K.Var && frame.Tables.TryGetValue(k.Text, out var table))
            {
                o.Add(new(K.Temp, table));
                continue;
            }
            if (!(k.IsName && i + 1 < t.Count && t[i + 1].IsOp("(")) || FindModule(k.Text, "FN", "TF", "IF") is not { } m)
            {
                o.Add(k);
                continue;
            }
            if (i > 1 && t[i - 1].IsOp(".")) o.RemoveRange(o.Count - 2, 2);
            var close = Lexer.Match(t, i + 1);
            var args = Lexer.Split(t, i + 2, close);
            if (args is [[]]) args.Clear();
            i = close;
            var aliased = i + 1 < t.Count && (t[i + 1].Is("AS") || t[i + 1].IsName && !Rewriter.Keywords.Contains(t[i + 1].Text));
            if (m.Type == "IF")
            {
                o.AddRange([new(K.Op, "("), .. Substitute(m, m.Query, args), new(K.Op, ")")]);
                if (!aliased) o.Add(new(K.Quoted, m.Name));
                continue;
            }
            if (args.Any(Correlated))
            {
                // A scalar function of the row: its one RETURN expression, when it has just that.
                var inline = m.Inline ?? throw new TSqlError(0x4000, $"The stand-in runs {m.Name} only with arguments that are variables or constants.");
                o.AddRange([new(K.Op, "("), new(K.Word, "CAST"), new(K.Op, "("), new(K.Op, "("), .. Substitute(m, inline, args), new(K.Op, ")"), new(K.Word, "AS"), .. m.Returns, new(K.Op, ")"), new(K.Op, ")")]);
                continue;
            }
            var count = rowCount;
            var values = args.Count == 0 ? [] : Rows(Joined([new(K.Word, "SELECT")], args))[0];
            var result = Call(m, values.Select(v => new Arg("", v, false)).ToList());
            rowCount = count;
            if (m.Type == "TF")
            {
                frame.Temporaries.Add((string)result);
                o.Add(new(K.Temp, (string)result));
                continue;
            }
            var name = $"@#{++tableNumber}";
            vars[name] = new Variable(name, Types.Declared(m.Returns), result);
            frame.Temporaries.Add(name);
            o.Add(new(K.Var, name));
        }
        return o;
    }

    /// <summary>An argument that names a column (of the row the function is called for).</summary>
    static bool Correlated(List<Tok> a) =>
        a.Where((x, i) => x.Kind is K.Quoted or K.Temp || x.Kind == K.Word && !Rewriter.Keywords.Contains(x.Text) && !(i + 1 < a.Count && a[i + 1].IsOp("("))).Any();

    /// <summary>The function's query or expression with each parameter as CAST((argument) AS type).</summary>
    static List<Tok> Substitute(Module m, List<Tok> body, List<List<Tok>> args)
    {
        var o = new List<Tok>();
        foreach (var k in body)
        {
            var p = k.Kind == K.Var ? m.Params.FindIndex(x => x.Name.Equals(k.Text, StringComparison.OrdinalIgnoreCase)) : -1;
            if (p < 0 || p >= args.Count) o.Add(k);
            else o.AddRange([new(K.Word, "CAST"), new(K.Op, "("), new(K.Op, "("), .. args[p], new(K.Op, ")"), new(K.Word, "AS"), .. m.Params[p].Type, new(K.Op, ")")]);
        }
        return o;
    }

    /// <summary>head, then the items separated by commas.</summary>
    static List<Tok> Joined(List<Tok> head, IEnumerable<List<Tok>> items)
    {
        var o = new List<Tok>(head);
        foreach (var item in items)
        {
            if (o.Count > head.Count) o.Add(new(K.Op, ","));
            o.AddRange(item);
        }
        return o;
    }
}
