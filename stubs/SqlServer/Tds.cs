// Stand-in for Microsoft SQL Server's wire protocol (TDS 7.2-7.4): packet framing (and MARS's SMP
// framing), the tokens it answers with, and the TYPE_INFO/value encodings that System.Data.SqlClient
// reads and writes.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Builds and parses the byte layouts of SQL Server's TDS protocol for a server that speaks it.
/// TdsReader walks one client message's payload, and TdsWriter collects one reply's tokens and cuts
/// it into TDS packets. Smp wraps those packets in MARS session headers and queues them until the
/// client's window admits them. SqlType reads a parameter's TYPE_INFO with the reader and then uses
/// that same description to read the parameter's value and coerce it to a CLR value. It also writes
/// column descriptions and row values back through the writer.
/// </summary>
static class Tds
{
    public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
    public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public const ushort DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttention = 0x20;
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case-insensitive, sort id 52 (code page 1252).
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252);
}

/// <summary>Reads the payload of one client message.</summary>
sealed class TdsReader(byte[] buffer, int pos = 0)
{
    public int Pos = pos;
    public bool End => Pos >= buffer.Length;
    public byte Peek => buffer[Pos];
    public byte U8() => buffer[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(buffer.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(buffer.AsSpan(Pos)); Pos += 4; return v; }
    public uint U32() => (uint)I32();
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(buffer.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var b = buffer.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(buffer, Pos, n * 2); Pos += n * 2; return s; }
    public string BVarChar() => Chars(U8());
    public string ByteCountedChars() => Chars(U8() / 2);
    public string Rest() => Chars((buffer.Length - Pos) / 2);

    /// <summary>ALL_HEADERS (TDS 7.2+) ahead of batches, RPCs and transaction requests.</summary>
    public void SkipAllHeaders() { var total = I32(); Pos += total - 4; }
}

/// <summary>Builds one reply, then sends it cut into packets.</summary>
sealed class TdsWriter
{
    readonly MemoryStream ms = new();
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); ms.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); }
    public void Bytes(ReadOnlySpan<byte> b) => ms.Write(b);
    public void BVarChar(string s) { s = s.Length > 255 ? s[..255] : s; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void DoneToken(byte token, ushort status, ushort curCmd, long rows)
    {
        U8(token); U16(status); U16(curCmd); I64(rows);
    }

    /// <summary>ERROR (0xAA) or INFO (0xAB) token.</summary>
    public void Message(byte token, int number, byte state, byte severity, string text, string proc = "", int line = 1)
    {
        var body = new TdsWriter();
        body.I32(number); body.U8(state); body.U8(severity); body.UsVarChar(text);
        body.BVarChar(Environment.MachineName); body.BVarChar(proc); body.I32(line);
        U8(token); U16(body.Length); Bytes(body.ToArray());
    }

    /// <summary>ENVCHANGE with values already in their B_VARCHAR/B_VARBYTE form.</summary>
    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        U8(0xE3); U16(1 + newValue.Length + oldValue.Length); U8(type); Bytes(newValue); Bytes(oldValue);
    }

    public static byte[] BStr(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];
    public static byte[] BBytes(byte[] b) => [(byte)b.Length, .. b];

    public void Send(Action<byte[]> send, byte type, int packetSize)
    {
        var data = ms.GetBuffer();
        int length = Length, offset = 0, max = packetSize - 8;
        byte id = 1;
        do
        {
            var n = Math.Min(max, length - offset);
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(offset + n >= length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(n + 8));
            // Bytes 4 and 5 of the header, the SPID, stay zero here, whereas SQL Server fills them
            // with the session's SPID in the packets it sends.
            packet[6] = id++;
            Array.Copy(data, offset, packet, 8, n);
            send(packet);
            offset += n;
        }
        while (offset < length);
    }
}

/// <summary>
/// A logical session of a MARS connection (SMP, [MC-SMP]): its sequence numbers, the client's window
/// (the last sequence number it takes), the message coming in and the reply packets waiting for the
/// window. Its window lets the client send 4 packets past the last one received.
/// </summary>
sealed class Smp(ushort id, Stream net)
{
    public const byte Syn = 1, Ack = 2, Fin = 4, Data = 8;
    public uint Received, Window;
    uint sent;
    public byte[] Head;
    public readonly MemoryStream Message = new();
    readonly Queue<byte[]> waiting = new();

    public void Reply(TdsWriter w, int packetSize)
    {
        w.Send(waiting.Enqueue, Tds.Reply, packetSize);
        Flush();
    }

    /// <summary>The waiting packets that the client's window takes.</summary>
    public void Flush()
    {
        while (waiting.Count > 0 && sent < Window)
        {
            sent++;
            Send(Data, waiting.Dequeue());
        }
    }

    public void Send(byte flags, byte[] data)
    {
        var packet = new byte[16 + data.Length];
        packet[0] = 0x53;
        packet[1] = flags;
        BinaryPrimitives.WriteUInt16LittleEndian(packet.AsSpan(2), id);
        BinaryPrimitives.WriteInt32LittleEndian(packet.AsSpan(4), packet.Length);
        BinaryPrimitives.WriteUInt32LittleEndian(packet.AsSpan(8), sent);
        BinaryPrimitives.WriteUInt32LittleEndian(packet.AsSpan(12), Received + 4);
        data.CopyTo(packet, 16);
        net.Write(packet);
    }
}

/// <summary>A SQL Server data type as TDS describes it (TYPE_INFO), with its value encoding.</summary>
sealed class SqlType
{
    public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, Guid = 0x24,
        DecimalN = 0x6A, NumericN = 0x6C, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B,
        BigVarBinary = 0xA5, BigBinary = 0xAD, BigVarChar = 0xA7, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF,
        Text = 0x23, NText = 0x63, Image = 0x22, Xml = 0xF1, Tvp = 0xF3;

    public byte Id;
    public int Length;
    public byte Precision, Scale;
    /// <summary>A table-valued parameter's columns; a column sent as its default has no value in the rows.</summary>
    public List<SqlType> Columns;
    public bool Default;

    public SqlType(byte id, int length = 0, byte precision = 0, byte scale = 0)
    {
        Id = id; Length = length; Precision = precision; Scale = scale;
    }

    public bool IsString => Id is NVarChar or NChar or BigVarChar or BigChar or Text or NText or Xml;
    bool IsBinary => Id is BigVarBinary or BigBinary or Image;
    bool IsPlp => (Length == 0xFFFF && Id is NVarChar or BigVarChar or BigVarBinary) || Id == Xml;

    public static SqlType Decimal(int precision, int scale) =>
        new(DecimalN, precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17, (byte)precision, (byte)scale);

    public static SqlType ReadInfo(TdsReader r)
    {
        var id = r.U8();
        switch (id)
        {
            // Fixed-length types are read as their nullable forms.
            case 0x30: return new(IntN, 1);
            case 0x34: return new(IntN, 2);
            case 0x38: return new(IntN, 4);
            case 0x7F: return new(IntN, 8);
            case 0x32: return new(BitN, 1);
            case 0x3B: return new(FltN, 4);
            case 0x3E: return new(FltN, 8);
            case 0x7A: return new(MoneyN, 4);
            case 0x3C: return new(MoneyN, 8);
            case 0x3A: return new(DateTimeN, 4);
            case 0x3D: return new(DateTimeN, 8);
            case IntN: case BitN: case FltN: case MoneyN: case DateTimeN: case Guid:
                return new(id, r.U8());
            case DecimalN: case NumericN: case 0x37: case 0x3F:
                return new(DecimalN, r.U8(), r.U8(), r.U8());
            case DateN: return new(id, 3);
            case TimeN: case DateTime2N: case DateTimeOffsetN:
                return new(id, 0, 0, r.U8());
            case BigVarBinary: case BigBinary:
                return new(id, r.U16());
            case BigVarChar: case BigChar: case NVarChar: case NChar:
            {
                var t = new SqlType(id, r.U16());
                // The client's five collation bytes are read past and ignored here, so they never
                // choose a code page; SQL Server uses the collation to interpret non-Unicode text.
                r.Bytes(5);
                return t;
            }
            case Text: case NText:
            {
                var t = new SqlType(id, r.I32());
                r.Bytes(5);
                return t;
            }
            case Image: return new(id, r.I32());
            case Xml:
                if (r.U8() != 0)
                {
                    r.BVarChar(); r.BVarChar(); r.Chars(r.U16());
                }
                return new(id, 0xFFFF);
            case Tvp:
            {
                // Database, schema and type name; the procedure's parameter declares the type.
                r.BVarChar(); r.BVarChar(); r.BVarChar();
                var t = new SqlType(id) { Columns = [] };
                var count = r.U16();
                for (var i = 0; count != 0xFFFF && i < count; i++)
                {
                    r.U32();
                    var flags = r.U16();
                    var column = ReadInfo(r);
                    column.Default = (flags & 0x200) != 0;
                    r.BVarChar();
                    t.Columns.Add(column);
                }
                // Optional ordering tokens (0x10: column, flags; 0x11: column), then the end token.
                for (var token = r.U8(); token != 0; token = r.U8()) r.Bytes(r.U16() * (token == 0x10 ? 3 : 2));
                return t;
            }
            default:
                // Types missing from this switch end in an error here, such as sql_variant
                // parameters, which SQL Server accepts.
                throw new TSqlError(0x4000 + id, $"The stand-in does not take parameters of TDS type 0x{id:X2}.");
        }
    }

    public void WriteInfo(TdsWriter w)
    {
        w.U8(Id);
        switch (Id)
        {
            case IntN: case BitN: case FltN: case MoneyN: case DateTimeN: case Guid:
                w.U8(Length); break;
            case DecimalN: case NumericN:
                w.U8(Length); w.U8(Precision); w.U8(Scale); break;
            case DateN: break;
            case TimeN: case DateTime2N: case DateTimeOffsetN:
                w.U8(Scale); break;
            case BigVarBinary: case BigBinary:
                w.U16(Length); break;
            case BigVarChar: case BigChar: case NVarChar: case NChar:
                // Every character column is described with the one fixed collation, whereas SQL
                // Server reports each column's own collation.
                w.U16(Length); w.Bytes(Tds.Collation); break;
            default:
                // Columns of type xml, text, ntext or image end here with an error, whereas SQL
                // Server returns values of those types.
                throw new TSqlError(0x4000 + Id, $"The stand-in does not return values of TDS type 0x{Id:X2}.");
        }
    }

    public object ReadValue(TdsReader r)
    {
        if (Id == Tvp)
        {
            var rows = new List<object[]>();
            while (r.U8() == 1) rows.Add(Columns.Select(c => c.Default ? DBNull.Value : c.ReadValue(r)).ToArray());
            return rows;
        }
        if (IsPlp)
        {
            var total = r.I64();
            if (total == -1)
            {
                return DBNull.Value;
            }
            var ms = new MemoryStream();
            for (var chunk = r.I32(); chunk != 0; chunk = r.I32())
            {
                ms.Write(r.Bytes(chunk));
            }
            return Decode(ms.ToArray());
        }
        if (Id is BigVarBinary or BigBinary or BigVarChar or BigChar or NVarChar or NChar)
        {
            var n = r.U16();
            return n == 0xFFFF ? DBNull.Value : Decode(r.Bytes(n));
        }
        if (Id is Text or NText or Image)
        {
            var n = r.I32();
            return n == -1 ? DBNull.Value : Decode(r.Bytes(n));
        }
        var len = r.U8();
        if (len == 0)
        {
            return DBNull.Value;
        }
        switch (Id)
        {
            case IntN:
                return len switch { 1 => (object)r.U8(), 2 => (short)r.U16(), 4 => r.I32(), _ => r.I64() };
            case BitN: return r.U8() != 0;
            case FltN: return len == 4 ? BitConverter.Int32BitsToSingle(r.I32()) : BitConverter.Int64BitsToDouble(r.I64());
            case MoneyN:
                if (len == 4)
                {
                    return r.I32() / 10000m;
                }
                long hi = r.I32(), lo = r.U32();
                return ((hi << 32) | lo) / 10000m;
            case DateTimeN:
                if (len == 4)
                {
                    int days4 = r.U16(), minutes = r.U16();
                    return new DateTime(1900, 1, 1).AddDays(days4).AddMinutes(minutes);
                }
                int days = r.I32();
                var ticks = r.U32();
                return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
            case Guid: return new System.Guid(r.Bytes(16));
            case DecimalN:
            {
                var positive = r.U8() == 1;
                var magnitude = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                var value = (decimal)magnitude / Pow10(Scale);
                return positive ? value : -value;
            }
            case DateN: return DateTime.MinValue.AddDays(ReadUInt(r, 3));
            case TimeN: return TimeSpan.FromTicks(ReadUInt(r, len) * Pow10Long(7 - Scale));
            case DateTime2N:
            {
                var time = ReadUInt(r, len - 3) * Pow10Long(7 - Scale);
                return DateTime.MinValue.AddDays(ReadUInt(r, 3)).AddTicks(time);
            }
            case DateTimeOffsetN:
            {
                var time = ReadUInt(r, len - 5) * Pow10Long(7 - Scale);
                var utc = DateTime.MinValue.AddDays(ReadUInt(r, 3)).AddTicks(time);
                var offset = TimeSpan.FromMinutes((short)r.U16());
                return new DateTimeOffset(utc + offset, offset);
            }
        }
        throw new TSqlError(0x4000 + Id, $"The stand-in does not read values of TDS type 0x{Id:X2}.");
    }

    /// <summary>
    /// Non-Unicode text is always decoded with code page 1252, whatever collation the client sent;
    /// SQL Server decodes it with the code page of the value's collation.
    /// </summary>
    object Decode(byte[] bytes) =>
        IsBinary ? bytes
        : Id is BigVarChar or BigChar or Text ? Tds.Ansi.GetString(bytes)
        : Encoding.Unicode.GetString(bytes);

    public void WriteValue(TdsWriter w, object value)
    {
        var isNull = value is null or DBNull;
        if (IsPlp || Id is BigVarBinary or BigBinary or BigVarChar or BigChar or NVarChar or NChar)
        {
            byte[] bytes = isNull ? null
                : IsBinary ? (byte[])value
                : Id is BigVarChar or BigChar ? Tds.Ansi.GetBytes(Convert.ToString(value))
                : Encoding.Unicode.GetBytes(Convert.ToString(value));
            if (!IsPlp)
            {
                w.U16(isNull ? 0xFFFF : bytes.Length);
                if (!isNull) w.Bytes(bytes);
                return;
            }
            if (isNull)
            {
                w.I64(-1);
                return;
            }
            w.I64(bytes.Length);
            if (bytes.Length > 0)
            {
                w.I32(bytes.Length); w.Bytes(bytes);
            }
            w.I32(0);
            return;
        }
        if (isNull)
        {
            w.U8(0);
            return;
        }
        switch (Id)
        {
            case IntN:
                w.U8(Length);
                switch (Length)
                {
                    case 1: w.U8(Convert.ToByte(value)); break;
                    case 2: w.U16((ushort)Convert.ToInt16(value)); break;
                    case 4: w.I32(Convert.ToInt32(value)); break;
                    default: w.I64(Convert.ToInt64(value)); break;
                }
                break;
            case BitN:
                w.U8(1); w.U8(Convert.ToBoolean(value) ? 1 : 0);
                break;
            case FltN:
                w.U8(Length);
                if (Length == 4) w.I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(value)));
                else w.I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(value)));
                break;
            case MoneyN:
            {
                var units = (long)Math.Round(Convert.ToDecimal(value) * 10000m);
                w.U8(Length);
                if (Length == 4) w.I32((int)units);
                else { w.I32((int)(units >> 32)); w.I32((int)units); }
                break;
            }
            case DateTimeN:
            {
                var d = ToDateTime(value);
                w.U8(8);
                w.I32((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                w.I32((int)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
                break;
            }
            case Guid:
                w.U8(16); w.Bytes((value is System.Guid g ? g : System.Guid.Parse(value.ToString())).ToByteArray());
                break;
            case DecimalN: case NumericN:
            {
                var d = Convert.ToDecimal(value);
                var unscaled = BigInteger.Abs(new BigInteger(decimal.Truncate(d * Pow10(Scale))));
                var size = Precision <= 9 ? 4 : Precision <= 19 ? 8 : Precision <= 28 ? 12 : 16;
                var bytes = new byte[size];
                unscaled.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.U8(size + 1); w.U8(d < 0 ? 0 : 1); w.Bytes(bytes);
                break;
            }
            case DateN:
                w.U8(3); WriteUInt(w, ToDateTime(value).Date.Ticks / TimeSpan.TicksPerDay, 3);
                break;
            case TimeN:
                w.U8(TimeLength); WriteTime(w, value is TimeSpan ts ? ts.Ticks : ToDateTime(value).TimeOfDay.Ticks);
                break;
            case DateTime2N:
            {
                var d = ToDateTime(value);
                w.U8(TimeLength + 3); WriteTime(w, d.TimeOfDay.Ticks); WriteUInt(w, d.Ticks / TimeSpan.TicksPerDay, 3);
                break;
            }
            case DateTimeOffsetN:
            {
                var o = value is DateTimeOffset dto ? dto : new DateTimeOffset(DateTime.SpecifyKind(ToDateTime(value), DateTimeKind.Utc));
                var utc = o.UtcDateTime;
                w.U8(TimeLength + 5); WriteTime(w, utc.TimeOfDay.Ticks); WriteUInt(w, utc.Ticks / TimeSpan.TicksPerDay, 3);
                w.U16((short)o.Offset.TotalMinutes);
                break;
            }
            default:
                throw new TSqlError(0x4000 + Id, $"The stand-in does not return values of TDS type 0x{Id:X2}.");
        }
    }

    /// <summary>The value as the CLR type this SQL type reads into (for variables and parameters).</summary>
    public object Coerce(object value)
    {
        if (value is null or DBNull)
        {
            return DBNull.Value;
        }
        // Numbers go into integers cut toward zero, into decimals rounded to the scale, and text
        // into a sized string cut to its length, as SQL Server converts them.
        if (Id == IntN && value is decimal or double or float) value = decimal.Truncate(Convert.ToDecimal(value));
        if (IsString && Length is > 0 and < 0xFFFF && value is string s)
        {
            var max = Id is NVarChar or NChar ? Length / 2 : Length;
            if (s.Length > max) value = s[..max];
        }
        return Id switch
        {
            IntN => Length switch { 1 => Convert.ToByte(value), 2 => Convert.ToInt16(value), 4 => Convert.ToInt32(value), _ => (object)Convert.ToInt64(value) },
            BitN => value is string b && int.TryParse(b, out var n) ? n != 0 : Convert.ToBoolean(value),
            FltN => Length == 4 ? Convert.ToSingle(value) : Convert.ToDouble(value),
            DecimalN or NumericN => Math.Round(Convert.ToDecimal(value), Scale, MidpointRounding.AwayFromZero),
            MoneyN => Convert.ToDecimal(value),
            Tvp => value,
            DateTimeN or DateTime2N or DateN => ToDateTime(value),
            TimeN => value is TimeSpan ? value : ToDateTime(value).TimeOfDay,
            DateTimeOffsetN => value is DateTimeOffset ? value : new DateTimeOffset(ToDateTime(value)),
            Guid => value is System.Guid ? value : System.Guid.Parse(value.ToString()),
            _ when IsBinary => value as byte[] ?? Encoding.Unicode.GetBytes(value.ToString()),
            _ => value is string ? value : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
        };
    }

    static DateTime ToDateTime(object value) => value switch
    {
        DateTime d => d,
        DateTimeOffset o => o.DateTime,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        _ => Convert.ToDateTime(value, System.Globalization.CultureInfo.InvariantCulture),
    };

    int TimeLength => Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;

    void WriteTime(TdsWriter w, long ticks) => WriteUInt(w, ticks / Pow10Long(7 - Scale), TimeLength);

    static void WriteUInt(TdsWriter w, long v, int bytes)
    {
        for (var i = 0; i < bytes; i++)
        {
            w.U8((int)(v >> (8 * i)) & 0xFF);
        }
    }

    static long ReadUInt(TdsReader r, int bytes)
    {
        long v = 0;
        for (var i = 0; i < bytes; i++)
        {
            v |= (long)r.U8() << (8 * i);
        }
        return v;
    }

    static decimal Pow10(int n)
    {
        var v = 1m;
        for (var i = 0; i < n; i++) v *= 10;
        return v;
    }

    static long Pow10Long(int n) => (long)Pow10(n);
}
