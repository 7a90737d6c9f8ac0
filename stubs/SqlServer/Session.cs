// Stand-in for one Microsoft SQL Server connection: answers the client's TDS messages (prelogin,
// login, batches, RPCs, transaction requests) and runs each T-SQL statement on its own PostgreSQL
// connection. Under MARS the messages come on logical sessions (SMP), answered in turn; they share
// the connection's PostgreSQL connection, transaction and state.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class Variable(string name, SqlType type, object value)
{
    public string Name = name;
    public SqlType Type = type;
    public object Value = type.Coerce(value);
    public bool Output, Default;
}

sealed partial class Session
{
    readonly Stream net;
    readonly int spid;
    NpgsqlConnection pg;
    TdsWriter w = new();
    int packetSize = 4096, tranCount;
    long tranId, rowCount;
    int fetchStatus = -1, tableNumber;
    bool noCount;
    readonly HashSet<string> savepoints = new(StringComparer.OrdinalIgnoreCase);
    byte doneToken = Tds.Done;
    Frame frame = new();
    Dictionary<string, Variable> vars => frame.Vars;
    bool mars;
    readonly Dictionary<ushort, Smp> sessions = [];
    Smp smp;

    public Session(Socket socket, int spid)
    {
        net = new NetworkStream(socket, true);
        this.spid = spid;
    }

    Session(NpgsqlConnection pg)
    {
        this.pg = pg;
    }

    /// <summary>Runs a T-SQL script (the schema), batch by batch (GO lines part them), on an open PostgreSQL connection.</summary>
    public static void RunScript(NpgsqlConnection pg, string sql)
    {
        var session = new Session(pg);
        foreach (var batch in System.Text.RegularExpressions.Regex.Split(sql, @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase)) session.RunBatch(batch);
    }

    public void Run()
    {
        try
        {
            while (Read(out var type, out var status, out var payload))
            {
                w = new TdsWriter();
                doneToken = Tds.Done;
                try
                {
                    if ((status & 0x18) != 0) Reset();
                    switch (type)
                    {
                        case Tds.PreLogin: PreLogin(payload); break;
                        case Tds.Login7: Login(payload); break;
                        case Tds.SqlBatch: Batch(payload); break;
                        case Tds.Rpc: doneToken = Tds.DoneProc; Rpc(payload); break;
                        case Tds.TransactionManager: Transaction(payload); break;
                        case Tds.Attention: w.DoneToken(Tds.Done, Tds.DoneAttention, 0, 0); break;
                        default: throw new TSqlError(0x4000, $"The stand-in does not take TDS messages of type {type}.");
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    if (e is not (TSqlError or PostgresException)) Console.WriteLine($"[{spid}] {e}");
                    var error = Errors.From(e);
                    Program.Log($"[{spid}] error {error.Number}: {error.Message}");
                    w.Message(0xAA, error.Number, error.State, 16, error.Message);
                    w.DoneToken(doneToken == Tds.DoneInProc ? Tds.DoneProc : doneToken, Tds.DoneError, 0, 0);
                }
                if (smp != null) smp.Reply(w, packetSize);
                else w.Send(p => net.Write(p), Tds.Reply, packetSize);
            }
        }
        catch (Exception e)
        {
            if (e is not IOException) Console.WriteLine($"[{spid}] connection closed: {e}");
        }
        finally
        {
            if (pg != null && tranCount > 0) Try(() => Pg("ROLLBACK"));
            pg?.Dispose();
            net.Dispose();
        }
    }

    bool Read(out byte type, out byte status, out byte[] payload)
    {
        // A client that asked for MARS in its prelogin turns it on once logged in.
        if (mars && pg != null) return ReadSmp(out type, out status, out payload);
        var header = new byte[8];
        var body = new MemoryStream();
        type = status = 0;
        payload = null;
        for (var first = true; ; first = false)
        {
            if (!Fill(header)) return false;
            if (first) { type = header[0]; status = header[1]; }
            var part = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!Fill(part)) return false;
            body.Write(part);
            if ((header[1] & 1) != 0) break;
        }
        payload = body.ToArray();
        return true;
    }

    /// <summary>
    /// Under MARS: SMP packets of the client's logical sessions (SYN opens one, FIN ends it, ACK
    /// opens its window) until one session's message is whole; its reply goes on that session.
    /// </summary>
    bool ReadSmp(out byte type, out byte status, out byte[] payload)
    {
        var header = new byte[16];
        type = status = 0;
        payload = null;
        while (Fill(header))
        {
            var id = BinaryPrimitives.ReadUInt16LittleEndian(header.AsSpan(2));
            var data = new byte[BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(4)) - 16];
            if (!Fill(data)) return false;
            if (header[1] == Smp.Fin) { sessions.Remove(id); continue; }
            if (header[1] == Smp.Syn) sessions[id] = new Smp(id, net);
            smp = sessions[id];
            smp.Window = BinaryPrimitives.ReadUInt32LittleEndian(header.AsSpan(12));
            if (header[1] == Smp.Data)
            {
                // Each DATA packet holds one TDS packet.
                smp.Received = BinaryPrimitives.ReadUInt32LittleEndian(header.AsSpan(8));
                smp.Head ??= data;
                smp.Message.Write(data.AsSpan(8));
                if ((data[1] & 1) != 0)
                {
                    (type, status, payload) = (smp.Head[0], smp.Head[1], smp.Message.ToArray());
                    smp.Head = null;
                    smp.Message.SetLength(0);
                    return true;
                }
                smp.Send(Smp.Ack, []);
            }
            smp.Flush();
        }
        return false;
    }

    bool Fill(byte[] buffer)
    {
        for (var at = 0; at < buffer.Length;)
        {
            var n = net.Read(buffer, at, buffer.Length - at);
            if (n == 0) return false;
            at += n;
        }
        return true;
    }

    void PreLogin(byte[] p)
    {
        for (var at = 0; p[at] != 0xFF; at += 5)
        {
            if (p[at] == 1) Program.Log($"[{spid}] prelogin: encryption option {p[BinaryPrimitives.ReadUInt16BigEndian(p.AsSpan(at + 1))]} (0 off, 2 not supported; the answer is 2)");
            if (p[at] == 4) mars = p[BinaryPrimitives.ReadUInt16BigEndian(p.AsSpan(at + 1))] == 1;
        }
        // Options: version, encryption (2 = not supported), instance, thread id, MARS (on when asked).
        byte[][] data = [[11, 0, 0x08, 0x34, 0, 0], [2], [0], [], [(byte)(mars ? 1 : 0)]];
        var offset = data.Length * 5 + 1;
        for (var i = 0; i < data.Length; i++)
        {
            w.U8(i);
            w.U8(offset >> 8); w.U8(offset & 0xFF);
            w.U8(0); w.U8(data[i].Length);
            offset += data[i].Length;
        }
        w.U8(0xFF);
        foreach (var d in data) w.Bytes(d);
    }

    void Login(byte[] p)
    {
        string Field(int at)
        {
            int offset = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at)), length = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2));
            return Encoding.Unicode.GetString(p, offset, length * 2);
        }
        var version = BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(4));
        var size = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(8));
        var database = Field(68);
        Program.Log($"[{spid}] login: user '{Field(40)}', application '{Field(48)}', database '{database}'");
        pg = Program.Open();
        var name = Program.Settings.Database;
        w.EnvChange(1, TdsWriter.BStr(name), TdsWriter.BStr("master"));
        w.EnvChange(7, TdsWriter.BBytes(Tds.Collation), [0]);
        w.EnvChange(2, TdsWriter.BStr("us_english"), [0]);
        // LOGINACK: interface, TDS version (big-endian), program name, program version 11.0.2100.
        var ack = new TdsWriter();
        ack.U8(1);
        if (version is not (0x72090002 or 0x730A0003 or 0x730B0003 or 0x74000004)) version = 0x74000004;
        ack.U8((int)(version >> 24)); ack.U8((int)(version >> 16) & 0xFF); ack.U8((int)(version >> 8) & 0xFF); ack.U8((int)version & 0xFF);
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes([11, 0, 0x08, 0x34]);
        w.U8(0xAD); w.U16(ack.Length); w.Bytes(ack.ToArray());
        var old = packetSize;
        packetSize = size is >= 512 and <= 32767 ? size : 4096;
        w.EnvChange(4, TdsWriter.BStr(packetSize.ToString()), TdsWriter.BStr(old.ToString()));
        w.DoneToken(Tds.Done, 0, 0, 0);
    }

    /// <summary>A pooled connection handed to a new user: the transaction and options go.</summary>
    void Reset()
    {
        if (tranCount > 0) Pg("ROLLBACK");
        tranCount = 0;
        noCount = false;
        Pg("SET SESSION CHARACTERISTICS AS TRANSACTION ISOLATION LEVEL READ COMMITTED");
        w.EnvChange(18, [0], [0]);
    }

    void Batch(byte[] p)
    {
        var r = new TdsReader(p);
        r.SkipAllHeaders();
        RunBatch(r.Rest());
        w.DoneToken(Tds.Done, 0, 0, 0);
    }

    void Rpc(byte[] p)
    {
        var r = new TdsReader(p);
        r.SkipAllHeaders();
        while (!r.End)
        {
            var length = r.U16();
            var name = length != 0xFFFF ? r.Chars(length) : r.U16() switch { 10 => "sp_executesql", var id => "procedure id " + id };
            r.U16();
            var executeSql = name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            var procedure = executeSql ? null : FindProcedure(name);
            var args = new List<Variable>();
            while (!r.End && r.Peek is not (0x80 or 0xFF or 0xFE))
            {
                var argName = r.BVarChar();
                var status = r.U8();
                var type = SqlType.ReadInfo(r);
                args.Add(new Variable(argName, type, type.ReadValue(r)) { Output = (status & 1) != 0, Default = (status & 2) != 0 });
            }
            doneToken = Tds.DoneInProc;
            var returned = 0;
            if (executeSql)
            {
                RunBatch(Convert.ToString(args[0].Value), args.Skip(2).ToDictionary(a => a.Name, StringComparer.OrdinalIgnoreCase));
            }
            else
            {
                var passed = args.Select(a => new Arg(a.Name, a.Default ? Arg.Default : a.Value, a.Output)).ToList();
                returned = Convert.ToInt32(Call(procedure, passed) ?? 0);
                for (var i = 0; i < args.Count; i++)
                    if (passed[i].Value != Arg.Default) args[i].Value = args[i].Type.Coerce(passed[i].Value);
            }
            w.U8(0x79); w.I32(returned);
            for (var i = 0; i < args.Count; i++)
            {
                if (!args[i].Output) continue;
                w.U8(0xAC); w.U16(i); w.BVarChar(args[i].Name); w.U8(1); w.I32(0); w.U16(0);
                args[i].Type.WriteInfo(w);
                args[i].Type.WriteValue(w, args[i].Value);
            }
            var more = !r.End;
            if (more) r.U8();
            w.DoneToken(Tds.DoneProc, more ? Tds.DoneMore : (ushort)0, 0, 0);
        }
    }

    void Transaction(byte[] p)
    {
        var r = new TdsReader(p);
        r.SkipAllHeaders();
        switch (r.U16())
        {
            case 5:
                Begin(r.U8());
                break;
            case 7:
            case 8:
            {
                var commit = p[r.Pos - 2] == 7;
                var name = r.ByteCountedChars();
                var flags = r.U8();
                if (commit) { tranCount = Math.Min(tranCount, 1); Commit(); }
                else RollbackTo(name);
                if ((flags & 1) != 0) Begin(r.U8());
                break;
            }
            case 9:
                Save(r.ByteCountedChars());
                break;
            default:
                throw new TSqlError(0x4000, "The stand-in does not take distributed transactions.");
        }
        w.DoneToken(Tds.Done, 0, 0, 0);
    }

    void Begin(int isolation)
    {
        if (tranCount++ > 0) return;
        var level = isolation switch { 1 => "READ UNCOMMITTED", 2 => "READ COMMITTED", 3 or 5 => "REPEATABLE READ", 4 => "SERIALIZABLE", _ => null };
        Pg(level == null ? "BEGIN" : "BEGIN ISOLATION LEVEL " + level);
        savepoints.Clear();
        tranId++;
        w.EnvChange(8, TdsWriter.BBytes(BitConverter.GetBytes(tranId)), [0]);
    }

    void Commit()
    {
        if (tranCount == 0) throw new TSqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--tranCount > 0) return;
        Pg("COMMIT");
        w.EnvChange(9, [0], TdsWriter.BBytes(BitConverter.GetBytes(tranId)));
    }

    void Save(string name)
    {
        Pg($"SAVEPOINT \"{name.Replace("\"", "\"\"")}\"");
        savepoints.Add(name);
    }

    /// <summary>ROLLBACK with a name: back to that savepoint, or the whole transaction when it names no savepoint.</summary>
    void RollbackTo(string name)
    {
        if (savepoints.Contains(name)) Pg($"ROLLBACK TO SAVEPOINT \"{name.Replace("\"", "\"\"")}\"");
        else Rollback();
    }

    void Rollback()
    {
        if (tranCount == 0) throw new TSqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        tranCount = 0;
        Pg("ROLLBACK");
        w.EnvChange(10, [0], TdsWriter.BBytes(BitConverter.GetBytes(tranId)));
    }

    /// <summary>A batch, in a frame of its own (variables, table variables, cursors).</summary>
    void RunBatch(string sql, Dictionary<string, Variable> variables = null)
    {
        Program.Log($"[{spid}] T-SQL: {sql}");
        var statements = new Parser(Lexer.Lex(sql)).ParseAll();
        InFrame(new Frame { Vars = variables ?? new(StringComparer.OrdinalIgnoreCase) }, () => RunBlock(statements));
    }

    void Statement(List<Tok> t)
    {
        var first = t[0];
        var second = t.Count > 1 ? t[1] : null;
        if (first.Is("GO", "USE") || t.Count == 2 && t[1].IsOp(":")) return;
        if (first.Is("RETURN")) throw new ReturnSignal(t.Count > 1 ? Scalar(t[1..]) : null);
        if (first.Is("GOTO")) throw new GotoSignal(t[1].Text);
        if (first.Is("BREAK", "CONTINUE")) throw new LoopSignal(first.Is("BREAK"));
        if (first.Is("OPEN", "FETCH", "CLOSE", "DEALLOCATE")) { CursorStatement(t); return; }
        if (DefineModule(t)) return;
        if (first.Is("DECLARE")) { Declare(t); return; }
        if (first.Is("SET")) { Set(t); return; }
        if (first.Is("EXEC", "EXECUTE")) { Exec(t); return; }
        if (first.Is("PRINT")) { w.Message(0xAB, 0, 1, 0, Convert.ToString(Scalar(t[1..]))); return; }
        if (first.Is("BEGIN") && second != null && second.Is("TRAN", "TRANSACTION")) { Begin(0); return; }
        if (first.Is("COMMIT")) { Commit(); return; }
        if (first.Is("ROLLBACK"))
        {
            RollbackTo(t.Skip(1).FirstOrDefault(x => !x.Is("TRAN", "TRANSACTION", "WORK"))?.Text ?? "");
            return;
        }
        if (first.Is("SAVE")) { Save(t[^1].Text); return; }
        if (first.Is("SELECT") && SelectList(t) is var list && list + 1 < t.Count && t[list].Kind == K.Var && t[list + 1].IsOp("=")) { SelectInto(t, list); return; }
        Run(t);
    }

    void Declare(List<Tok> t)
    {
        var cursor = t.FindIndex(x => x.Is("CURSOR"));
        if (t[1].Kind == K.Word && cursor > 0)
        {
            frame.Cursors[t[1].Text] = new Cursor(t[(t.FindIndex(cursor, x => x.Is("FOR")) + 1)..]);
            return;
        }
        foreach (var item in Lexer.Split(t, 1, t.Count))
        {
            var at = item.Count > 1 && item[1].Is("AS") ? 2 : 1;
            var eq = item.FindIndex(x => x.IsOp("="));
            var type = item[at..(eq < 0 ? item.Count : eq)];
            var tableType = type[0].Is("TABLE") ? null : FindModule(type, "TT");
            if (type[0].Is("TABLE") || tableType != null)
            {
                DeclareTable(item[0].Text, tableType?.Columns ?? type[1..]);
                continue;
            }
            // A DECLARE met again in a loop keeps the variable's value.
            if (eq < 0 && vars.ContainsKey(item[0].Text)) continue;
            var v = new Variable(item[0].Text, Types.Declared(type), DBNull.Value);
            if (eq >= 0) v.Value = v.Type.Coerce(Scalar(item[(eq + 1)..]));
            vars[v.Name] = v;
        }
    }

    void Set(List<Tok> t)
    {
        if (t[1].Kind == K.Var)
        {
            var v = Var(t[1].Text);
            var expr = t[3..];
            if (t[2].Text.Length == 2) expr = [t[1], new(K.Op, t[2].Text[..1]), new(K.Op, "("), .. expr, new(K.Op, ")")];
            v.Value = v.Type.Coerce(Scalar(expr));
        }
        else if (t[1].Is("NOCOUNT"))
        {
            noCount = t[2].Is("ON");
        }
        else if (t[1].Is("TRANSACTION"))
        {
            var level = string.Join(" ", t.SkipWhile(x => !x.Is("LEVEL")).Skip(1).Select(x => x.Up));
            Pg("SET SESSION CHARACTERISTICS AS TRANSACTION ISOLATION LEVEL " + (level == "SNAPSHOT" ? "REPEATABLE READ" : level));
        }
        // Other options (ANSI_NULLS, XACT_ABORT, IDENTITY_INSERT, DATEFORMAT, ...) change nothing here.
    }

    void Exec(List<Tok> t)
    {
        var at = 1;
        Variable result = null;
        if (t[1].Kind == K.Var && t.Count > 2 && t[2].IsOp("=")) { result = Var(t[1].Text); at = 3; }
        if (t[at].IsOp("("))
        {
            RunBatch(Convert.ToString(Scalar(t[(at + 1)..Lexer.Match(t, at)])));
            return;
        }
        var end = at + 1;
        while (end + 1 < t.Count && t[end].IsOp(".") && t[end + 1].IsName) end += 2;
        var name = string.Join(".", t[at..end].Where(x => x.IsName).Select(x => x.Text));
        var args = end < t.Count ? Lexer.Split(t, end, t.Count) : [];
        if (t[end - 1].Text.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var sql = Convert.ToString(Scalar(args[0]));
            var inner = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            if (args.Count > 1)
            {
                var declared = Lexer.Lex(Convert.ToString(Scalar(args[1])));
                foreach (var d in Lexer.Split(declared, 0, declared.Count))
                {
                    var stop = d.FindIndex(x => x.Is("OUTPUT", "OUT") || x.IsOp("="));
                    inner[d[0].Text] = new Variable(d[0].Text, Types.Declared(d[1..(stop < 0 ? d.Count : stop)]), DBNull.Value);
                }
            }
            var outputs = new List<(Variable Inner, Variable Outer)>();
            foreach (var (a, n) in args.Skip(2).Select((a, n) => (a, n)))
            {
                // @p = value, or the value alone for the n-th declared parameter.
                var named = a.Count > 1 && a[1].IsOp("=");
                var v = named ? inner[a[0].Text] : inner.Values.ElementAt(n);
                var value = a.Skip(named ? 2 : 0).Where(x => !x.Is("OUTPUT", "OUT")).ToList();
                v.Value = v.Type.Coerce(Scalar(value));
                if (a[^1].Is("OUTPUT", "OUT")) outputs.Add((v, Var(value[0].Text)));
            }
            RunBatch(sql, inner);
            foreach (var (i, o) in outputs) o.Value = o.Type.Coerce(i.Value);
            return;
        }
        ExecProcedure(FindProcedure(name), args, result);
    }

    /// <summary>Where the select list starts, after SELECT [DISTINCT | ALL] [TOP n].</summary>
    static int SelectList(List<Tok> t)
    {
        var at = t.Count > 1 && t[1].Is("DISTINCT", "ALL") ? 2 : 1;
        if (at + 1 < t.Count && t[at].Is("TOP")) at = t[at + 1].IsOp("(") ? Lexer.Match(t, at + 1) + 1 : at + 2;
        return at;
    }

    /// <summary>SELECT @a = x, @b = y FROM ...: the last row's values go into the variables.</summary>
    void SelectInto(List<Tok> t, int list)
    {
        var from = list;
        for (var depth = 0; from < t.Count && !(depth == 0 && t[from].Is("FROM", "WHERE", "ORDER", "GROUP")); from++)
        {
            if (t[from].IsOp("(")) depth++;
            if (t[from].IsOp(")")) depth--;
        }
        var items = Lexer.Split(t, list, from);
        var row = Rows([.. Joined(t[..list], items.Select(x => x[2..])), .. t[from..]]).LastOrDefault();
        if (row != null) Assign(items, row);
    }

    /// <summary>The row's values into the variables that begin the items.</summary>
    void Assign(List<List<Tok>> items, object[] row)
    {
        for (var i = 0; i < items.Count; i++)
        {
            var v = Var(items[i][0].Text);
            v.Value = v.Type.Coerce(row[i]);
        }
    }

    Variable Var(string name) => vars.TryGetValue(name, out var v) ? v : throw new TSqlError(137, $"Must declare the scalar variable \"{name}\".", 2);

    object Scalar(List<Tok> expr) => Rows([new(K.Word, "SELECT"), .. expr]).FirstOrDefault()?[0] ?? DBNull.Value;

    List<object[]> Rows(List<Tok> t)
    {
        var (sql, parameters) = Rewrite(t);
        var rows = Guarded(() =>
        {
            var list = new List<object[]>();
            using var cmd = Command(sql, parameters);
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                list.Add(row);
            }
            return list;
        });
        rowCount = rows.Count;
        return rows;
    }

    /// <summary>
    /// Inside a transaction a failed statement is undone alone, as SQL Server does, and the
    /// transaction goes on.
    /// </summary>
    T Guarded<T>(Func<T> run)
    {
        if (tranCount == 0) return run();
        Pg("SAVEPOINT tds_statement");
        try
        {
            var result = run();
            Pg("RELEASE SAVEPOINT tds_statement");
            return result;
        }
        catch (Exception)
        {
            Try(() => Pg("ROLLBACK TO SAVEPOINT tds_statement"));
            throw;
        }
    }

    (string Sql, List<NpgsqlParameter> Parameters) Rewrite(List<Tok> t)
    {
        t = Bind(t);
        var parameters = new List<NpgsqlParameter>();
        var names = new List<string>();
        var rewriter = new Rewriter(Program.Catalog(pg), name =>
        {
            var at = names.FindIndex(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (at >= 0) return at + 1;
            var v = Var(name);
            names.Add(name);
            parameters.Add(Parameter(v.Type, v.Value));
            return names.Count;
        }, SystemVariable);
        var sql = rewriter.Rewrite(t);
        Program.Log($"[{spid}] PostgreSQL: {sql}");
        return (sql, parameters);
    }

    string SystemVariable(Tok k) => k.Up switch
    {
        "@@ROWCOUNT" => rowCount.ToString(),
        "@@IDENTITY" => "scope_identity()",
        "@@TRANCOUNT" => tranCount.ToString(),
        "@@ERROR" or "@@OPTIONS" => "0",
        "@@SPID" => spid.ToString(),
        "@@FETCH_STATUS" => fetchStatus.ToString(),
        "@@LOCK_TIMEOUT" => "-1",
        "@@DATEFIRST" => "7",
        "@@MAX_PRECISION" => "38",
        "@@LANGUAGE" => "'us_english'",
        "@@SERVERNAME" => "'localhost'",
        "@@VERSION" => "'Microsoft SQL Server 11.0.2100 (stand-in on PostgreSQL)'",
        _ => throw new TSqlError(137, $"Must declare the scalar variable \"{k.Text}\".", 2),
    };

    static NpgsqlParameter Parameter(SqlType type, object value)
    {
        var p = new NpgsqlParameter { Value = value ?? DBNull.Value };
        if (type == null) return p;
        if (value is byte b) p.Value = (short)b;
        if (value is DateTimeOffset o) p.Value = o.ToUniversalTime();
        p.NpgsqlDbType = type.Id switch
        {
            SqlType.IntN => type.Length == 8 ? NpgsqlDbType.Bigint : type.Length == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint,
            SqlType.BitN => NpgsqlDbType.Boolean,
            SqlType.FltN => type.Length == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double,
            SqlType.MoneyN or SqlType.DecimalN or SqlType.NumericN => NpgsqlDbType.Numeric,
            SqlType.DateTimeN or SqlType.DateTime2N => NpgsqlDbType.Timestamp,
            SqlType.DateN => NpgsqlDbType.Date,
            SqlType.TimeN => NpgsqlDbType.Time,
            SqlType.DateTimeOffsetN => NpgsqlDbType.TimestampTz,
            SqlType.Guid => NpgsqlDbType.Uuid,
            SqlType.BigVarBinary or SqlType.BigBinary or SqlType.Image => NpgsqlDbType.Bytea,
            _ => NpgsqlDbType.Citext,
        };
        return p;
    }

    NpgsqlCommand Command(string sql, List<NpgsqlParameter> parameters)
    {
        var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
        cmd.Parameters.AddRange(parameters.ToArray());
        return cmd;
    }

    void Pg(string sql)
    {
        Program.Log($"[{spid}] PostgreSQL: {sql}");
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    static void Try(Action a)
    {
        try { a(); } catch (Exception) { }
    }

    /// <summary>A statement handed on to PostgreSQL, its results sent to the client.</summary>
    void Run(List<Tok> t)
    {
        var (sql, parameters) = Rewrite(t);
        if (sql.Length == 0) return;
        // After WITH's common table expressions, the statement they serve.
        var kind = t[0];
        for (int i = 0, depth = 0; kind.Is("WITH") && i < t.Count; i++)
        {
            if (t[i].IsOp("(")) depth++;
            else if (t[i].IsOp(")")) depth--;
            else if (depth == 0 && t[i].Is("SELECT", "INSERT", "UPDATE", "DELETE")) kind = t[i];
        }
        var cmd = kind.Is("SELECT") ? Tds.CmdSelect : kind.Is("INSERT") ? Tds.CmdInsert : kind.Is("UPDATE") ? Tds.CmdUpdate : kind.Is("DELETE") ? Tds.CmdDelete : (ushort)0;
        Query(sql, parameters, cmd);
        var into = t.FindIndex(x => x.Is("INTO"));
        if (t[0].Is("CREATE", "ALTER", "DROP") || into >= 0 && kind.Is("SELECT")) Program.CatalogChanged();
        // A temporary table that a procedure makes goes when the procedure ends.
        var made = t[0].Is("CREATE") && t[1].Is("TABLE") ? t[2] : into >= 0 && kind.Is("SELECT") ? t[into + 1] : null;
        if (frame.Procedure && made?.Kind == K.Temp) frame.Drops.Add(made.Text);
    }

    void Query(string sql, List<NpgsqlParameter> parameters, ushort kind) => Guarded(() =>
    {
        using var cmd = Command(sql, parameters);
        using var reader = cmd.ExecuteReader();
        do
        {
            rowCount = reader.FieldCount > 0 ? Results(reader) : Math.Max(reader.RecordsAffected, 0);
            var count = kind != 0 && !noCount;
            w.DoneToken(doneToken, (ushort)(Tds.DoneMore | (count ? Tds.DoneCount : 0)), kind, count ? rowCount : 0);
        }
        while (reader.NextResult());
        return 0;
    });

    /// <summary>COLMETADATA and ROW tokens for one result set; returns the row count.</summary>
    int Results(NpgsqlDataReader reader)
    {
        var n = reader.FieldCount;
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[n];
            for (var i = 0; i < n; i++)
            {
                try { row[i] = reader.GetValue(i); }
                catch (InvalidCastException) { row[i] = reader.IsDBNull(i) ? DBNull.Value : reader.GetFieldValue<string>(i); }
            }
            rows.Add(row);
        }
        // Built apart, so that a value that fails to convert leaves no half-written token.
        var rs = new TdsWriter();
        rs.U8(0x81);
        rs.U16(n);
        var types = new SqlType[n];
        var columns = reader.GetColumnSchema();
        var catalog = Program.Catalog(pg);
        for (var i = 0; i < n; i++)
        {
            var values = rows.Select(r => r[i]).Where(v => v is not DBNull).ToList();
            var declared = catalog.Type(columns[i].TableOID, columns[i].ColumnAttributeNumber);
            types[i] = ResultType(declared ?? reader.GetDataTypeName(i), reader.GetFieldType(i), values);
            rs.I32(0);
            rs.U16(0x0009);
            types[i].WriteInfo(rs);
            var name = reader.GetName(i);
            rs.BVarChar(name == "?column?" ? "" : name);
        }
        foreach (var row in rows)
        {
            rs.U8(0xD1);
            for (var i = 0; i < n; i++) types[i].WriteValue(rs, row[i]);
        }
        w.Bytes(rs.ToArray());
        return rows.Count;
    }

    /// <summary>How SQL Server would type a PostgreSQL result column.</summary>
    static SqlType ResultType(string pgType, Type clr, List<object> values)
    {
        if (clr == typeof(bool)) return new(SqlType.BitN, 1);
        if (clr == typeof(byte)) return new(SqlType.IntN, 1);
        if (clr == typeof(short)) return new(SqlType.IntN, pgType == "tinyint" ? 1 : 2);
        if (clr == typeof(int)) return new(SqlType.IntN, 4);
        if (clr == typeof(long) || clr == typeof(uint)) return new(SqlType.IntN, 8);
        if (clr == typeof(double)) return new(SqlType.FltN, 8);
        if (clr == typeof(float)) return new(SqlType.FltN, 4);
        if (clr == typeof(Guid)) return new(SqlType.Guid, 16);
        if (clr == typeof(decimal))
        {
            var facets = System.Text.RegularExpressions.Regex.Match(pgType, @"^numeric\((\d+),(\d+)\)");
            return facets.Success
                ? SqlType.Decimal(int.Parse(facets.Groups[1].Value), int.Parse(facets.Groups[2].Value))
                : SqlType.Decimal(38, values.Select(v => (int)((decimal)v).Scale).DefaultIfEmpty(0).Max());
        }
        if (clr == typeof(byte[])) return new(SqlType.BigVarBinary, values.Any(v => ((byte[])v).Length > 8000) ? 0xFFFF : 8000);
        if (clr == typeof(TimeSpan)) return new(SqlType.TimeN, 0, 0, 7);
        if (clr == typeof(DateTimeOffset) || pgType.Contains("with time zone")) return new(SqlType.DateTimeOffsetN, 0, 0, 7);
        if (clr == typeof(DateTime) || clr == typeof(DateOnly))
        {
            return pgType == "date" ? new(SqlType.DateN, 3)
                : pgType.StartsWith("timestamp(3)") ? new(SqlType.DateTimeN, 8)
                : new(SqlType.DateTime2N, 0, 0, 7);
        }
        return new(SqlType.NVarChar, values.Any(v => Convert.ToString(v).Length > 4000) ? 0xFFFF : 8000);
    }
}

/// <summary>PostgreSQL's errors as SQL Server numbers them.</summary>
static class Errors
{
    public static TSqlError From(Exception e)
    {
        if (e is TSqlError t) return t;
        if (e is not PostgresException p) return new TSqlError(50000, e.Message);
        var quoted = System.Text.RegularExpressions.Regex.Match(p.MessageText, "\"([^\"]*)\"").Groups[1].Value;
        return p.SqlState switch
        {
            "42P01" => new TSqlError(208, $"Invalid object name '{quoted}'."),
            "42703" => new TSqlError(207, $"Invalid column name '{quoted}'."),
            "42601" => new TSqlError(102, "Incorrect syntax: " + p.MessageText),
            "42883" => new TSqlError(195, p.MessageText + (p.Hint != null ? " " + p.Hint : "")),
            "23505" => new TSqlError(p.ConstraintName?.EndsWith("pkey") == true ? 2627 : 2601, $"Cannot insert duplicate key row in object '{p.TableName}' with unique index '{p.ConstraintName}'. {p.Detail}"),
            "23503" => new TSqlError(547, $"The statement conflicted with the FOREIGN KEY constraint \"{p.ConstraintName}\". {p.Detail}"),
            "23502" => new TSqlError(515, $"Cannot insert the value NULL into column '{p.ColumnName}', table '{p.TableName}'; column does not allow nulls."),
            "22001" => new TSqlError(8152, "String or binary data would be truncated."),
            "22012" => new TSqlError(8134, "Divide by zero error encountered."),
            "22003" => new TSqlError(8115, "Arithmetic overflow error: " + p.MessageText),
            "22P02" or "22007" or "22008" => new TSqlError(245, "Conversion failed: " + p.MessageText),
            "40P01" => new TSqlError(1205, "Transaction was deadlocked and has been chosen as the deadlock victim."),
            _ => new TSqlError(50000, p.MessageText),
        };
    }
}
