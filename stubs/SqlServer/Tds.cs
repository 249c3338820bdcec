// Stands in for SQL Server: the TDS side of the listener (packets, login, tokens, types).
// Each client connection gets a Session; its requests are handed to Runner, which runs
// them on PostgreSQL and writes the answer back here as TDS tokens.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>A column of a result set as sent to the client.</summary>
public enum K { Int, Bit, Dec, Flt, DT2, Date, Time, Guid, NVar, VarBin }

public class Col
{
    public string Name = "";
    public K Kind;
    public int Len;          // Int: 1/2/4/8; Flt: 4/8; NVar/VarBin: max bytes (0xFFFF = max)
    public byte Prec = 38, Scale;
    public bool Nullable = true, Identity;

    public static Col ForValue(string name, object v)
    {
        var c = new Col { Name = name };
        switch (v)
        {
            case int: c.Kind = K.Int; c.Len = 4; break;
            case long: c.Kind = K.Int; c.Len = 8; break;
            case short: c.Kind = K.Int; c.Len = 2; break;
            case byte: c.Kind = K.Int; c.Len = 1; break;
            case bool: c.Kind = K.Bit; break;
            // Precision is always 38, and the scale comes from the value itself, capped at 20,
            // rather than from a declared column type.
            case decimal d: c.Kind = K.Dec; c.Prec = 38; c.Scale = (byte)Math.Min(20, (decimal.GetBits(d)[3] >> 16) & 0xFF); break;
            case double: c.Kind = K.Flt; c.Len = 8; break;
            case float: c.Kind = K.Flt; c.Len = 4; break;
            case DateTime: c.Kind = K.DT2; break;
            case TimeSpan: c.Kind = K.Time; break;
            case Guid: c.Kind = K.Guid; break;
            case byte[]: c.Kind = K.VarBin; c.Len = 8000; break;
            default: c.Kind = K.NVar; c.Len = 8000; break;
        }
        return c;
    }
}

public class TdsError : Exception
{
    public int Number; public byte Class;
    public TdsError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
}

/// <summary>Little-endian token writer.</summary>
public class TdsWriter
{
    public MemoryStream Ms = new();
    public void B(int b) => Ms.WriteByte((byte)b);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { Ms.Write(BitConverter.GetBytes(v)); }
    public void I64(long v) { Ms.Write(BitConverter.GetBytes(v)); }
    public void Bytes(byte[] b) => Ms.Write(b);
    public void BVarChar(string s) { s ??= ""; B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

    public const int DONE_MORE = 1, DONE_ERROR = 2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
    public void Done(int token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }

    public void Error(int number, string msg, byte cls = 16, int line = 1)
    {
        var body = new TdsWriter();
        body.I32(number); body.B(1); body.B(cls); body.UsVarChar(msg); body.BVarChar("TELDEVAN"); body.BVarChar(""); body.I32(line);
        B(0xAA); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }

    public void Info(string msg)
    {
        var body = new TdsWriter();
        body.I32(0); body.B(1); body.B(0); body.UsVarChar(msg); body.BVarChar("TELDEVAN"); body.BVarChar(""); body.I32(1);
        B(0xAB); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }

    public void EnvChange(int type, string newV, string oldV)
    {
        var body = new TdsWriter();
        body.B(type); body.BVarChar(newV); body.BVarChar(oldV);
        B(0xE3); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }

    public void EnvChangeBytes(int type, byte[] newV, byte[] oldV)
    {
        var body = new TdsWriter();
        body.B(type); body.B(newV.Length); body.Bytes(newV); body.B(oldV.Length); body.Bytes(oldV);
        B(0xE3); U16((int)body.Ms.Length); Bytes(body.Ms.ToArray());
    }

    public void ColMetadata(IList<Col> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            I32(0);
            int flags = (c.Nullable ? 1 : 0) | 0x08 /* updateable: unknown */ | (c.Identity ? 0x10 : 0);
            U16(flags);
            TypeInfo(c);
            BVarChar(c.Name);
        }
    }

    public static int DecLen(int prec) => 17; // SQL Server always declares 17; SqlBulkCopy writes 16 magnitude bytes

    public void TypeInfo(Col c)
    {
        switch (c.Kind)
        {
            case K.Int: B(0x26); B(c.Len); break;
            case K.Bit: B(0x68); B(1); break;
            case K.Dec: B(0x6A); B(DecLen(c.Prec)); B(c.Prec); B(c.Scale); break;
            case K.Flt: B(0x6D); B(c.Len); break;
            case K.DT2: B(0x2A); B(7); break;
            case K.Date: B(0x28); break;
            case K.Time: B(0x29); B(7); break;
            case K.Guid: B(0x24); B(16); break;
            case K.NVar: B(0xE7); U16(c.Len); Bytes(Collation); break;
            case K.VarBin: B(0xA5); U16(c.Len); break;
        }
    }

    static readonly DateTime Day0 = new(1, 1, 1);

    public void Value(Col c, object v)
    {
        if (v == null || v is DBNull)
        {
            if (c.Kind == K.NVar || c.Kind == K.VarBin)
            {
                if (c.Len == 0xFFFF) I64(-1); else U16(0xFFFF);
            }
            else B(0);
            return;
        }
        switch (c.Kind)
        {
            case K.Int:
                {
                    long l = v is bool bb ? (bb ? 1 : 0) : Convert.ToInt64(v);
                    B(c.Len);
                    if (c.Len == 1) B((byte)l); else if (c.Len == 2) U16((int)l); else if (c.Len == 4) I32((int)l); else I64(l);
                    break;
                }
            case K.Bit: B(1); B(v is bool b ? (b ? 1 : 0) : (Convert.ToInt64(v) != 0 ? 1 : 0)); break;
            case K.Dec:
                {
                    decimal d = Convert.ToDecimal(v);
                    var len = DecLen(c.Prec);
                    var bi = Unscaled(d, c.Scale);
                    B(len); B(bi.Sign >= 0 ? 1 : 0);
                    var mag = BigInteger.Abs(bi).ToByteArray();
                    var buf = new byte[len - 1];
                    Array.Copy(mag, buf, Math.Min(mag.Length, buf.Length));
                    Bytes(buf);
                    break;
                }
            case K.Flt:
                if (c.Len == 4) { B(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); }
                else { B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                break;
            case K.DT2:
                {
                    var dt = v is DateTimeOffset dto ? dto.DateTime : Convert.ToDateTime(v);
                    B(8); Time5(dt.TimeOfDay.Ticks); Date3(dt);
                    break;
                }
            case K.Date: { var dt = v is DateOnly dOnly ? dOnly.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v); B(3); Date3(dt); break; }
            case K.Time: { var ts = v is TimeOnly to ? to.ToTimeSpan() : (TimeSpan)v; B(5); Time5(ts.Ticks); break; }
            case K.Guid: B(16); Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); break;
            case K.NVar:
                {
                    var s = v is string str ? str : Runner.ToText(v);
                    var bytes = Encoding.Unicode.GetBytes(s);
                    if (c.Len == 0xFFFF) Plp(bytes); else { U16(bytes.Length); Bytes(bytes); }
                    break;
                }
            case K.VarBin:
                {
                    var bytes = v is byte[] ba ? ba : Encoding.UTF8.GetBytes(v.ToString());
                    if (c.Len == 0xFFFF) Plp(bytes); else { U16(bytes.Length); Bytes(bytes); }
                    break;
                }
        }
    }

    void Plp(byte[] bytes)
    {
        I64(bytes.Length);
        if (bytes.Length > 0) { I32(bytes.Length); Bytes(bytes); }
        I32(0);
    }

    void Time5(long ticks) { for (int i = 0; i < 5; i++) B((int)((ticks >> (8 * i)) & 0xFF)); }
    void Date3(DateTime dt) { int days = (int)(dt.Date - Day0).TotalDays; B(days); B(days >> 8); B(days >> 16); }

    public static BigInteger Unscaled(decimal d, int scale)
    {
        d = Math.Round(d, Math.Min(scale, 28), MidpointRounding.AwayFromZero);
        var bits = decimal.GetBits(d);
        var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
        int s = (bits[3] >> 16) & 0xFF;
        if ((bits[3] & unchecked((int)0x80000000)) != 0) mant = -mant;
        if (s < scale) mant *= BigInteger.Pow(10, scale - s);
        else if (s > scale) mant /= BigInteger.Pow(10, s - scale);
        return mant;
    }
}

/// <summary>Reads TYPE_INFO and values as the client sends them (RPC parameters, bulk rows).</summary>
public class TdsReader
{
    public byte[] Buf; public int Pos;
    public TdsReader(byte[] b, int pos = 0) { Buf = b; Pos = pos; }
    public bool Eof => Pos >= Buf.Length;
    public byte B() => Buf[Pos++];
    public int U16() { int v = Buf[Pos] | (Buf[Pos + 1] << 8); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(Buf, Pos); Pos += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(Buf, Pos); Pos += 8; return v; }
    public byte[] Take(int n) { var r = new byte[n]; Array.Copy(Buf, Pos, r, 0, n); Pos += n; return r; }
    public string BVarChar() { int n = B(); var s = Encoding.Unicode.GetString(Buf, Pos, n * 2); Pos += n * 2; return s; }
    public string UsVarChar() { int n = U16(); var s = Encoding.Unicode.GetString(Buf, Pos, n * 2); Pos += n * 2; return s; }

    public class TI { public byte Type; public int MaxLen; public byte Prec, Scale; public bool Plp; public string SqlType; }

    public TI ReadTypeInfo(bool colMeta = false)
    {
        var t = new TI { Type = B() };
        switch (t.Type)
        {
            case 0x30: t.MaxLen = 1; t.SqlType = "tinyint"; break;
            case 0x32: t.MaxLen = 1; t.SqlType = "bit"; break;
            case 0x34: t.MaxLen = 2; t.SqlType = "smallint"; break;
            case 0x38: t.MaxLen = 4; t.SqlType = "int"; break;
            case 0x7F: t.MaxLen = 8; t.SqlType = "bigint"; break;
            case 0x3B: t.MaxLen = 4; t.SqlType = "real"; break;
            case 0x3E: t.MaxLen = 8; t.SqlType = "float"; break;
            case 0x3D: t.MaxLen = 8; t.SqlType = "datetime"; break;
            case 0x3A: t.MaxLen = 4; t.SqlType = "smalldatetime"; break;
            case 0x3C: t.MaxLen = 8; t.SqlType = "money"; break;
            case 0x7A: t.MaxLen = 4; t.SqlType = "smallmoney"; break;
            case 0x26: t.MaxLen = B(); t.SqlType = t.MaxLen switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" }; break;
            case 0x68: t.MaxLen = B(); t.SqlType = "bit"; break;
            case 0x6D: t.MaxLen = B(); t.SqlType = t.MaxLen == 4 ? "real" : "float"; break;
            case 0x6E: t.MaxLen = B(); t.SqlType = "money"; break;
            case 0x6F: t.MaxLen = B(); t.SqlType = "datetime"; break;
            case 0x24: t.MaxLen = B(); t.SqlType = "uniqueidentifier"; break;
            case 0x6A: case 0x6C: case 0x37: case 0x3F: t.MaxLen = B(); t.Prec = B(); t.Scale = B(); t.SqlType = "decimal"; break;
            case 0x28: t.SqlType = "date"; break;
            case 0x29: t.Scale = B(); t.SqlType = "time"; break;
            case 0x2A: t.Scale = B(); t.SqlType = "datetime2"; break;
            case 0x2B: t.Scale = B(); t.SqlType = "datetimeoffset"; break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                t.MaxLen = U16(); Pos += 5; t.Plp = t.MaxLen == 0xFFFF;
                t.SqlType = t.Type == 0xE7 || t.Type == 0xEF ? "nvarchar" : "varchar"; break;
            case 0xA5: case 0xAD:
                t.MaxLen = U16(); t.Plp = t.MaxLen == 0xFFFF; t.SqlType = "varbinary"; break;
            case 0x23: case 0x63: case 0x22:
                t.MaxLen = I32();
                if (t.Type != 0x22) Pos += 5;
                if (colMeta) { int parts = B(); for (int i = 0; i < parts; i++) UsVarChar(); }
                t.SqlType = t.Type == 0x22 ? "varbinary" : "nvarchar"; break;
            case 0xF1:
                { int present = B(); if (present != 0) { BVarChar(); BVarChar(); UsVarChar(); } t.Plp = true; t.MaxLen = 0xFFFF; t.Type = 0xE7; t.SqlType = "nvarchar"; break; }
            // Types not listed here, such as table-valued parameters and sql_variant, are rejected
            // with error 8000. SQL Server accepts them as RPC parameters.
            default: throw new TdsError(8000, $"TDS type 0x{t.Type:X2} is not supported by the stand-in");
        }
        return t;
    }

    static readonly DateTime Day0 = new(1, 1, 1), Day1900 = new(1900, 1, 1);

    public object ReadValue(TI t, bool colMeta = false)
    {
        int len;
        switch (t.Type)
        {
            case 0x30: return B();
            case 0x32: return B() != 0;
            case 0x34: return (short)U16();
            case 0x38: return I32();
            case 0x7F: return I64();
            case 0x3B: { var f = BitConverter.ToSingle(Buf, Pos); Pos += 4; return f; }
            case 0x3E: { var f = BitConverter.ToDouble(Buf, Pos); Pos += 8; return f; }
            case 0x3D: return DateTimeVal(8);
            case 0x3A: return DateTimeVal(4);
            case 0x3C: return MoneyVal(8);
            case 0x7A: return MoneyVal(4);
            case 0x26:
                len = B();
                return len switch { 0 => null, 1 => (object)B(), 2 => (short)U16(), 4 => I32(), _ => I64() };
            case 0x68: len = B(); return len == 0 ? null : B() != 0;
            case 0x6D:
                len = B();
                if (len == 0) return null;
                if (len == 4) { var f = BitConverter.ToSingle(Buf, Pos); Pos += 4; return f; }
                { var f = BitConverter.ToDouble(Buf, Pos); Pos += 8; return f; }
            case 0x6E: len = B(); return len == 0 ? null : MoneyVal(len);
            case 0x6F: len = B(); return len == 0 ? null : DateTimeVal(len);
            case 0x24: len = B(); return len == 0 ? null : new Guid(Take(16));
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    len = B(); if (len == 0) return null;
                    int sign = B();
                    var mag = new BigInteger(Take(len - 1), isUnsigned: true);
                    if (sign == 0) mag = -mag;
                    return ToDecimal(mag, t.Scale);
                }
            case 0x28: len = B(); if (len == 0) return null; return Day0.AddDays(Int(3));
            case 0x29: { len = B(); if (len == 0) return null; return TimeSpan.FromTicks(TimeTicks(len, t.Scale)); }
            case 0x2A:
                {
                    len = B(); if (len == 0) return null;
                    long ticks = TimeTicks(len - 3, t.Scale);
                    return Day0.AddDays(Int(3)).AddTicks(ticks);
                }
            case 0x2B:
                {
                    len = B(); if (len == 0) return null;
                    long ticks = TimeTicks(len - 5, t.Scale);
                    var utc = Day0.AddDays(Int(3)).AddTicks(ticks);
                    short off = (short)U16();
                    return utc.AddMinutes(off);
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    byte[] data;
                    if (t.Plp) data = ReadPlp();
                    else { len = U16(); if (len == 0xFFFF) return null; data = Take(len); }
                    if (data == null) return null;
                    if (t.Type == 0xA5 || t.Type == 0xAD) return data;
                    return t.Type == 0xE7 || t.Type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
            case 0x23: case 0x63: case 0x22:
                {
                    if (colMeta)
                    {
                        int tpLen = B(); if (tpLen == 0) return null;
                        Pos += tpLen + 8;
                    }
                    len = I32(); if (len == -1) return null;
                    var data = Take(len);
                    if (t.Type == 0x22) return data;
                    return t.Type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
        }
        throw new TdsError(8000, $"TDS type 0x{t.Type:X2} is not supported by the stand-in");
    }

    int Int(int n) { int v = 0; for (int i = 0; i < n; i++) v |= Buf[Pos++] << (8 * i); return v; }
    long TimeTicks(int n, int scale)
    {
        long v = 0; for (int i = 0; i < n; i++) v |= (long)Buf[Pos++] << (8 * i);
        for (int s = scale; s < 7; s++) v *= 10;
        return v;
    }
    object DateTimeVal(int len)
    {
        if (len == 4) { int days = U16(); int mins = U16(); return Day1900.AddDays(days).AddMinutes(mins); }
        int d = I32(); uint t = (uint)I32();
        return Day1900.AddDays(d).AddTicks((long)Math.Round(t * (10_000_000.0 / 300)));
    }
    object MoneyVal(int len)
    {
        if (len == 4) return I32() / 10000m;
        long hi = (uint)I32(); hi = (long)(int)hi; long lo = (uint)I32();
        return ((hi << 32) | lo) / 10000m;
    }
    byte[] ReadPlp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(Buf, Pos, n); Pos += n; }
        return ms.ToArray();
    }

    public static decimal ToDecimal(BigInteger mag, int scale)
    {
        while (BigInteger.Abs(mag) > new BigInteger(decimal.MaxValue) && scale > 0) { mag /= 10; scale--; }
        var d = (decimal)mag;
        for (int i = 0; i < scale; i++) d /= 10m;
        return d;
    }
}

/// <summary>One client connection.</summary>
public class Session
{
    readonly TcpClient client; readonly NetworkStream net;
    public int PacketSize = 4096;
    public readonly Runner Runner;
    static int spidSeed = 51;
    readonly int spid = Interlocked.Increment(ref spidSeed);

    public Session(TcpClient c, string pgConn)
    {
        client = c; net = c.GetStream();
        Runner = new Runner(pgConn);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (payload == null) break;
                var w = new TdsWriter();
                if ((status & 0x08) != 0 || (status & 0x10) != 0) { Runner.ResetSession(); w.EnvChange(18, "", ""); }
                try
                {
                    switch (type)
                    {
                        case 0x12: Prelogin(w); break;
                        case 0x10: Login(payload, w); break;
                        case 0x01: Runner.Out = w; Runner.RunBatchRequest(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload))); break;
                        case 0x03: Runner.Out = w; Rpc(payload); break;
                        case 0x0E: Runner.Out = w; Tm(payload); break;
                        case 0x07: Runner.Out = w; Runner.BulkLoad(new TdsReader(payload)); break;
                        // An attention is answered at once with DONE_ATTN. By the time it is read,
                        // the previous request on this session has already been fully answered,
                        // since requests are handled one at a time.
                        case 0x06: w.Done(0xFD, TdsWriter.DONE_ATTN, 0, 0); break;
                        default: w.Error(4002, $"Unsupported TDS packet type {type}"); w.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0); break;
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("request failed: " + ex);
                    w = new TdsWriter();
                    // Every failure is reported as error 50000 at class 16, carrying only the
                    // exception message, rather than the specific error number SQL Server would
                    // raise.
                    w.Error(50000, ex.Message); w.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0);
                }
                Send(0x04, w.Ms.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine("session ended: " + ex.Message); }
        finally { try { Runner.Dispose(); } catch { } client.Close(); }
    }

    static int SkipHeaders(byte[] p)
    {
        if (p.Length < 4) return 0;
        // SQL Server requires ALL_HEADERS on these requests from TDS 7.2 on; this stub accepts
        // requests with or without them, treating the first four bytes as their length only when
        // the value is from 4 to 1023 and fits in the payload.
        int total = BitConverter.ToInt32(p, 0);
        // ALL_HEADERS is present (TDS 7.2+) when its total length is small and plausible.
        return total >= 4 && total <= p.Length && total < 1024 ? total : 0;
    }

    (int, int, byte[]) ReadMessage()
    {
        var ms = new MemoryStream(); int type = -1, status = 0, first = -1;
        var hdr = new byte[8];
        while (true)
        {
            if (!ReadFull(hdr, 8)) return (0, 0, null);
            type = hdr[0]; status = hdr[1];
            if (first < 0) first = status;
            int len = (hdr[2] << 8) | hdr[3];
            var body = new byte[len - 8];
            if (!ReadFull(body, body.Length)) return (0, 0, null);
            ms.Write(body);
            if ((status & 0x01) != 0) break;
        }
        return (type, first, ms.ToArray());
    }

    bool ReadFull(byte[] b, int n)
    {
        int off = 0;
        while (off < n) { int r = net.Read(b, off, n - off); if (r <= 0) return false; off += r; }
        return true;
    }

    void Send(int type, byte[] data)
    {
        int max = PacketSize - 8, off = 0, id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var pkt = new byte[n + 8];
            pkt[0] = (byte)type; pkt[1] = (byte)(last ? 1 : 0);
            pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
            pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = (byte)id++; pkt[7] = 0;
            Array.Copy(data, off, pkt, 8, n);
            net.Write(pkt);
            off += n;
        } while (off < data.Length);
        net.Flush();
    }

    /// <summary>
    /// The reply is always the same: version 16.0.2000, encryption not supported, and MARS off. The
    /// client's PRELOGIN payload is never read, so unlike SQL Server this stub never negotiates
    /// TLS.
    /// </summary>
    void Prelogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS
        var opts = new (int tok, byte[] data)[] {
            (0, new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }),
            (1, new byte[] { 2 }),
            (2, new byte[] { 0 }),
            (3, new byte[0]),
            (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (tok, data) in opts) { w.B(tok); w.B(off >> 8); w.B(off); w.B(data.Length >> 8); w.B(data.Length); off += data.Length; }
        w.B(0xFF);
        foreach (var (_, data) in opts) w.Bytes(data);
    }

    void Login(byte[] p, TdsWriter w)
    {
        // Only the TDS version, packet size and database are read from LOGIN7. User name and
        // password are ignored, so every login succeeds, unlike SQL Server, which authenticates
        // the login. The acknowledged TDS version is capped at 7.4.
        uint ver = BitConverter.ToUInt32(p, 4);
        int psize = BitConverter.ToInt32(p, 8);
        int dbOff = BitConverter.ToUInt16(p, 68), dbLen = BitConverter.ToUInt16(p, 70);
        // With no database in the login, the stub uses a fixed name rather than the login's
        // default database, and the ENVCHANGE always reports master as the old value.
        string db = dbLen > 0 ? Encoding.Unicode.GetString(p, dbOff, dbLen * 2) : "teldevan";
        uint tdsVer = ver >= 0x74000004 ? 0x74000004 : ver;
        w.EnvChange(1, db, "master");
        var coll = new TdsWriter(); coll.B(7); coll.B(5); coll.Bytes(TdsWriter.Collation); coll.B(0);
        w.B(0xE3); w.U16((int)coll.Ms.Length); w.Bytes(coll.Ms.ToArray());
        w.EnvChange(2, "us_english", "");
        if (psize >= 512 && psize <= 32767) PacketSize = psize;
        var ack = new TdsWriter();
        ack.B(1);
        ack.B((int)(tdsVer >> 24)); ack.B((int)(tdsVer >> 16)); ack.B((int)(tdsVer >> 8)); ack.B((int)tdsVer);
        // The server name is fixed, and the version is always 16.0.2000, whatever server the stub
        // stands for.
        ack.BVarChar("Microsoft SQL Server"); ack.B(16); ack.B(0); ack.B(0x07); ack.B(0xD0);
        w.B(0xAD); w.U16((int)ack.Ms.Length); w.Bytes(ack.Ms.ToArray());
        w.EnvChange(4, PacketSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        Runner.Database = db;
        Runner.Open();
    }

    void Rpc(byte[] p)
    {
        var r = new TdsReader(p, SkipHeaders(p));
        while (!r.Eof)
        {
            int nameLen = r.U16();
            string proc;
            if (nameLen == 0xFFFF) { int id = r.U16(); proc = id switch { 10 => "sp_executesql", 13 => "sp_prepexec", 12 => "sp_execute", 11 => "sp_prepare", 15 => "sp_unprepare", _ => "proc" + id }; }
            else { proc = Encoding.Unicode.GetString(r.Buf, r.Pos, nameLen * 2); r.Pos += nameLen * 2; }
            r.U16(); // option flags
            var pars = new List<RpcParam>();
            while (!r.Eof)
            {
                byte peek = r.Buf[r.Pos];
                if (peek == 0x80 || peek == 0xFF) { r.Pos++; break; }
                var prm = new RpcParam { Name = r.BVarChar(), Status = r.B() };
                var ti = r.ReadTypeInfo();
                prm.Type = ti; prm.Value = r.ReadValue(ti);
                pars.Add(prm);
            }
            Runner.RunRpc(proc, pars);
        }
    }

    void Tm(byte[] p)
    {
        var r = new TdsReader(p, SkipHeaders(p));
        int req = r.U16();
        switch (req)
        {
            // The isolation level byte of a begin request is read and not used.
            case 5: r.B(); Runner.TmBegin(); break;                         // begin
            case 7: Runner.TmCommit(r.BVarChar()); break;                  // commit
            case 8: Runner.TmRollback(r.BVarChar()); break;                // rollback
            case 9: Runner.TmSave(r.BVarChar()); break;                    // save
            // Other transaction manager requests, such as getting a DTC address or promoting a
            // transaction, get a bare DONE with no data and no error.
            default: break;
        }
        Runner.Out.Done(0xFD, 0, 0, 0);
    }
}

public class RpcParam { public string Name; public byte Status; public TdsReader.TI Type; public object Value; }
