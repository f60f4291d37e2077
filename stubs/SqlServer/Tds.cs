// Stand-in for Microsoft SQL Server used to run the suite on Linux: TDS 7.4 framing, tokens and data types
// (the subset that Mono's System.Data.SqlClient sends and reads).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlStub;

/// <summary>Reads and writes whole TDS messages (8-byte packet headers, EOM = status bit 0x01).</summary>
class TdsStream
{
    readonly Stream s;
    public int PacketSize = 4096;
    byte packetId;
    public TdsStream(Stream s) { this.s = s; }

    void ReadExact(byte[] b, int n) { int o = 0; while (o < n) { int r = s.Read(b, o, n - o); if (r <= 0) throw new EndOfStreamException(); o += r; } }

    /// <summary>Returns the message type, the status of its first packet and the payload; null at end of stream.</summary>
    public (byte type, byte status, byte[] data)? Read()
    {
        var ms = new MemoryStream(); var h = new byte[8]; byte type = 0, status0 = 0; bool first = true;
        while (true)
        {
            try { ReadExact(h, 8); } catch (EndOfStreamException) { return null; } catch (IOException) { return null; }
            int len = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8;
            var b = new byte[len]; ReadExact(b, len); ms.Write(b);
            if (first) { type = h[0]; status0 = h[1]; first = false; }
            if ((h[1] & 1) != 0) return (type, status0, ms.ToArray());
        }
    }

    public void Send(byte type, byte[] data)
    {
        int max = PacketSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            // Header bytes 4 and 5 carry the session id (SPID) in TDS. They stay zero here,
            // whereas SQL Server fills them with the connection's SPID.
            p[0] = type; p[1] = (byte)(last ? 1 : 0); BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            p[6] = ++packetId; Buffer.BlockCopy(data, off, p, 8, n); s.Write(p); off += n;
        } while (off < data.Length);
        s.Flush();
    }
}

/// <summary>Kinds of result column as they go on the wire (all sent in their nullable form).</summary>
enum K { Bit, I1, I2, I4, I8, F4, F8, Dec, DateTime, Date, Time, DateTime2, Dto, Guid, NVarChar, NText, VarBinary }

class Col
{
    public string Name; public K Kind; public int Prec = 38, Scale; public int Len = 4000; public bool NotNull, Identity;
    /// <summary>NOT NULL columns of these kinds go as the fixed-length type (no length byte per value), as SQL Server sends them.</summary>
    public byte Fixed => (byte)(!NotNull ? 0 : Kind switch { K.Bit => 0x32, K.I1 => 0x30, K.I2 => 0x34, K.I4 => 0x38, K.I8 => 0x7F, K.F4 => 0x3B, K.F8 => 0x3E, K.DateTime => 0x3D, _ => 0 });
}

/// <summary>Builds a reply: tokens appended to a buffer that is sent as one message.</summary>
class TokenWriter
{
    public readonly MemoryStream Ms = new();
    // SQL_Latin1_General_CP1_CI_AS; strings travel as NVARCHAR, so the code page never matters.
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public void B(byte v) => Ms.WriteByte(v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); Ms.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); Ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); Ms.Write(b); }
    public void Raw(byte[] b) => Ms.Write(b);
    public void BVar(string s) { s ??= ""; B((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void USVar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public bool Empty => Ms.Length == 0;

    void WithLen(byte tok, Action<TokenWriter> body) { var t = new TokenWriter(); body(t); B(tok); U16((int)t.Ms.Length); Raw(t.Ms.ToArray()); }
    public void EnvStr(byte type, string nw, string old) => WithLen(0xE3, t => { t.B(type); t.BVar(nw); t.BVar(old); });
    public void EnvBin(byte type, byte[] nw, byte[] old) => WithLen(0xE3, t => { t.B(type); t.B((byte)nw.Length); t.Raw(nw); t.B((byte)old.Length); t.Raw(old); });
    /// <summary>
    /// Every error or info message here names the server STANDIN and no procedure, and its line
    /// defaults to 1. SQL Server fills these from the statement that raised the message.
    /// </summary>
    public void Message(bool error, int number, string msg, byte cls = 16, byte state = 1, int line = 1) => WithLen(error ? (byte)0xAA : (byte)0xAB, t =>
    { t.I32(number); t.B(state); t.B(cls); t.USVar(msg); t.BVar("STANDIN"); t.BVar(""); t.I32(line); });
    public void LoginAck() => WithLen(0xAD, t => { t.B(1); t.Raw(new byte[] { 0x74, 0, 0, 4 }); t.BVar("Microsoft SQL Server"); t.Raw(new byte[] { 15, 0, 0x07, 0xD0 }); });
    public void Done(ushort status, long rows, byte tok = 0xFD, ushort cmd = 0xC1) { B(tok); U16(status); U16(cmd); I64(rows); }
    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ColMetadata(List<Col> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            I32(0); U16((c.NotNull ? 0 : 0x0001) | 0x0008 | (c.Identity ? 0x0010 : 0));
            if (c.Fixed != 0) { B(c.Fixed); BVar(c.Name); continue; }
            switch (c.Kind)
            {
                case K.Bit: B(0x68); B(1); break;
                case K.I1: B(0x26); B(1); break;
                case K.I2: B(0x26); B(2); break;
                case K.I4: B(0x26); B(4); break;
                case K.I8: B(0x26); B(8); break;
                case K.F4: B(0x6D); B(4); break;
                case K.F8: B(0x6D); B(8); break;
                // Every DECIMAL column is announced with the 17-byte maximum length, and Fixed
                // writes each value in 17 bytes. SQL Server picks 5, 9, 13 or 17 bytes from the
                // precision, so for precision 5 it would send 5.
                case K.Dec: B(0x6A); B(17); B((byte)c.Prec); B((byte)c.Scale); break;
                case K.DateTime: B(0x6F); B(8); break;
                case K.Date: B(0x28); break;
                // TIME, DATETIME2 and DATETIMEOFFSET columns always go with scale 7 here, so each
                // value uses 5 time bytes. SQL Server sends the column's declared scale, and a
                // scale of 0 to 2 would use 3 time bytes.
                case K.Time: B(0x29); B(7); break;
                case K.DateTime2: B(0x2A); B(7); break;
                case K.Dto: B(0x2B); B(7); break;
                case K.Guid: B(0x24); B(16); break;
                case K.NVarChar: B(0xE7); U16(c.Len * 2); Raw(Collation); break;
                // NText columns go as NVARCHAR(MAX) with PLP values rather than the NTEXT type
                // that SQL Server uses for ntext columns.
                case K.NText: B(0xE7); U16(0xFFFF); Raw(Collation); break;
                // VarBinary columns always go as VARBINARY(MAX) with PLP values, whatever length
                // was declared. SQL Server sends the declared length and, below MAX, a 2-byte
                // length before each value.
                case K.VarBinary: B(0xA5); U16(0xFFFF); break;
            }
            BVar(c.Name);
        }
    }

    static readonly DateTime Base1900 = new(1900, 1, 1);
    public void Row(List<Col> cols, object[] vals)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i] is DBNull ? null : vals[i]);
    }

    void Plp(byte[] d)
    {
        if (d == null) { I64(-1); return; }
        I64(d.Length); if (d.Length > 0) { I32(d.Length); Raw(d); } I32(0);
    }

    public void Value(Col c, object v)
    {
        switch (c.Kind)
        {
            case K.NText: Plp(v == null ? null : Encoding.Unicode.GetBytes(Str(v))); return;
            case K.VarBinary: Plp(v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString())); return;
            case K.NVarChar:
                if (v == null) { U16(0xFFFF); return; }
                var sb = Encoding.Unicode.GetBytes(Str(v)); U16(sb.Length); Raw(sb); return;
        }
        if (v == null) { B(0); return; }
        Fixed(c, v);
    }

    /// <summary>Length byte + value; for fixed-length columns the length byte is removed again.</summary>
    void Fixed(Col c, object v)
    {
        long at = Ms.Position;
        switch (c.Kind)
        {
            case K.Bit: B(1); B((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
            case K.I1: B(1); B(Convert.ToByte(v)); break;
            case K.I2: B(2); U16(Convert.ToInt16(v)); break;
            case K.I4: B(4); I32(Convert.ToInt32(v)); break;
            case K.I8: B(8); I64(Convert.ToInt64(v)); break;
            case K.F4: B(4); { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteSingleLittleEndian(b, Convert.ToSingle(v)); Ms.Write(b); } break;
            case K.F8: B(8); { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteDoubleLittleEndian(b, Convert.ToDouble(v)); Ms.Write(b); } break;
            case K.Dec:
                {
                    decimal d = Math.Round(Convert.ToDecimal(v), c.Scale); for (int i = 0; i < c.Scale; i++) d *= 10;
                    var bits = decimal.GetBits(decimal.Truncate(d));
                    B(17); B((byte)(d < 0 ? 0 : 1)); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                    break;
                }
            case K.DateTime:
                {
                    var dt = Dt(v); var days = (int)Math.Floor((dt - Base1900).TotalDays);
                    var ticks = (long)Math.Round((dt - Base1900.AddDays(days)).Ticks / (TimeSpan.TicksPerSecond / 300.0));
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8); I32(days); I32((int)(uint)ticks); break;
                }
            case K.Date: B(3); Days3(Dt(v)); break;
            case K.Time: B(5); Time5(v is TimeSpan ts ? ts.Ticks : v is TimeOnly to ? to.Ticks : Dt(v).TimeOfDay.Ticks); break;
            case K.DateTime2: { var dt = Dt(v); B(8); Time5(dt.TimeOfDay.Ticks); Days3(dt); break; }
            case K.Dto:
                {
                    var o = v is DateTimeOffset x ? x : new DateTimeOffset(Dt(v)); var u = o.UtcDateTime;
                    B(10); Time5(u.TimeOfDay.Ticks); Days3(u); U16((int)o.Offset.TotalMinutes); break;
                }
            case K.Guid: B(16); Raw(((Guid)v).ToByteArray()); break;
        }
        if (c.Fixed != 0)
        {
            var buf = Ms.GetBuffer(); int len = (int)(Ms.Position - at - 1);
            Buffer.BlockCopy(buf, (int)at + 1, buf, (int)at, len); Ms.SetLength(Ms.Length - 1); Ms.Position = Ms.Length;
        }
    }
    void Days3(DateTime d) { int n = (int)(d.Date - DateTime.MinValue).TotalDays; B((byte)n); B((byte)(n >> 8)); B((byte)(n >> 16)); }
    void Time5(long t) { for (int i = 0; i < 5; i++) B((byte)(t >> (8 * i))); }
    static DateTime Dt(object v) => v switch { DateTime d => d, DateOnly d => d.ToDateTime(TimeOnly.MinValue), DateTimeOffset o => o.DateTime, _ => Convert.ToDateTime(v) };
    static string Str(object v) => v switch
    {
        string s => s, bool b => b ? "1" : "0", DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff"),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture), _ => v.ToString()
    };
}

/// <summary>Reads what the client sends: LOGIN7 fields and RPC parameters with their TYPE_INFO.</summary>
class TdsReader
{
    readonly byte[] b; public int P;
    public TdsReader(byte[] b, int p = 0) { this.b = b; P = p; }
    public bool More => P < b.Length;
    public byte U8() => b[P++];
    public byte PeekByte() => b[P];
    public int U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(P)); P += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(P)); P += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(P)); P += 8; return v; }
    public byte[] Bytes(int n) { var r = b.AsSpan(P, n).ToArray(); P += n; return r; }
    public string UStr(int chars) { var s = Encoding.Unicode.GetString(b, P, chars * 2); P += chars * 2; return s; }

    /// <summary>Skips ALL_HEADERS and returns the transaction descriptor it carries.</summary>
    public long AllHeaders()
    {
        int start = P, total = I32(); long desc = 0;
        while (P < start + total) { int len = I32(); int type = U16(); if (type == 2) desc = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(P)); P += len - 6; }
        P = start + total; return desc;
    }

    public static string Password(byte[] p)
    {
        var r = new byte[p.Length];
        for (int i = 0; i < p.Length; i++) { int x = p[i] ^ 0xA5; r[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
        return Encoding.Unicode.GetString(r);
    }

    /// <summary>One RPC parameter: TYPE_INFO then value, decoded to a .NET value (null for NULL).</summary>
    public (string name, byte status, object value) Param()
    {
        string name = UStr(U8()); byte status = U8(); byte t = U8();
        int maxLen = 0, scale = 0; byte[] coll = null;
        switch (t)
        {
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3A: case 0x3B: case 0x3C: case 0x3D: case 0x3E: case 0x7A: case 0x1F: break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: scale = U8(); break;
            case 0x6A: case 0x6C: case 0x37: case 0x3F: maxLen = U8(); U8(); scale = U8(); break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: case 0x2F: case 0x27: case 0x2D: case 0x25: maxLen = U8(); break;
            case 0xA5: case 0xAD: maxLen = U16(); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: maxLen = U16(); coll = Bytes(5); break;
            case 0x23: case 0x63: maxLen = I32(); coll = Bytes(5); break;
            case 0x22: maxLen = I32(); break;
            // Only the schema-present byte of the XML TYPE_INFO is read. When a client sets it,
            // SQL Server expects the database, owning schema and collection names after it, and
            // those are not skipped here.
            case 0xF1: U8(); maxLen = 0xFFFF; break;
            default: throw new SqlError(8009, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter \"{name}\": Data type 0x{t:X2} is unknown.");
        }
        byte[] raw;
        int fixedLen = t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3A or 0x3B or 0x7A => 4, 0x7F or 0x3C or 0x3D or 0x3E => 8, 0x1F => 0, _ => -1 };
        if (fixedLen >= 0) raw = Bytes(fixedLen);
        else if ((t is 0xA5 or 0xA7 or 0xE7 or 0xEF or 0xAD or 0xAF && maxLen == 0xFFFF) || t == 0xF1)
        {
            long total = I64(); if (total == -1) return (name, status, null);
            var ms = new MemoryStream(); int n; while ((n = I32()) != 0) ms.Write(Bytes(n)); raw = ms.ToArray();
        }
        else if (t is 0xA5 or 0xA7 or 0xE7 or 0xEF or 0xAD or 0xAF) { int n = U16(); if (n == 0xFFFF) return (name, status, null); raw = Bytes(n); }
        else if (t is 0x23 or 0x63 or 0x22) { int pl = U8(); if (pl == 0) return (name, status, null); P += pl + 8; raw = Bytes(I32()); }
        else { int n = U8(); if (n == 0) return (name, status, null); raw = Bytes(n); }
        return (name, status, Decode(t, raw, scale, coll));
    }

    static object Decode(byte t, byte[] r, int scale, byte[] coll)
    {
        var s = r.AsSpan();
        switch (t)
        {
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26:
                return r.Length switch { 1 => t == 0x32 ? (r[0] != 0) : (object)r[0], 2 => BinaryPrimitives.ReadInt16LittleEndian(s), 4 => BinaryPrimitives.ReadInt32LittleEndian(s), _ => BinaryPrimitives.ReadInt64LittleEndian(s) };
            case 0x68: return r[0] != 0;
            case 0x3B: case 0x3E: case 0x6D: return r.Length == 4 ? BinaryPrimitives.ReadSingleLittleEndian(s) : BinaryPrimitives.ReadDoubleLittleEndian(s);
            case 0x3C: case 0x7A: case 0x6E:
                return r.Length == 4 ? BinaryPrimitives.ReadInt32LittleEndian(s) / 10000m
                    : (((long)BinaryPrimitives.ReadInt32LittleEndian(s) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(s[4..])) / 10000m;
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    var lo = BinaryPrimitives.ReadInt32LittleEndian(s[1..]); var mid = BinaryPrimitives.ReadInt32LittleEndian(s[5..]); var hi = BinaryPrimitives.ReadInt32LittleEndian(s[9..]);
                    return new decimal(lo, mid, hi, r[0] == 0, (byte)scale);
                }
            case 0x3D: case 0x3A: case 0x6F:
                if (r.Length == 4) return new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadUInt16LittleEndian(s)).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(s[2..]));
                return new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadInt32LittleEndian(s)).AddTicks((long)Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(s[4..]) * (TimeSpan.TicksPerSecond / 300.0)));
            case 0x28: return DateTime.MinValue.AddDays(r[0] | r[1] << 8 | r[2] << 16);
            case 0x29: case 0x2A: case 0x2B:
                {
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; long u = 0;
                    for (int i = tl - 1; i >= 0; i--) u = (u << 8) | r[i];
                    for (int i = scale; i < 7; i++) u *= 10;
                    if (t == 0x29) return new TimeSpan(u);
                    var d = DateTime.MinValue.AddDays(r[tl] | r[tl + 1] << 8 | r[tl + 2] << 16).AddTicks(u);
                    if (t == 0x2A) return d;
                    var off = TimeSpan.FromMinutes(BinaryPrimitives.ReadInt16LittleEndian(s[(tl + 3)..]));
                    return new DateTimeOffset(d + off, off);
                }
            case 0x24: return new Guid(r);
            case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(r);
            case 0xA7: case 0xAF: case 0x23: case 0x27: case 0x2F:
                // Non-Unicode strings are decoded with code page 1250 only when the collation's
                // low bits give 0x405. Otherwise they use 1252, also when no collation came. SQL
                // Server decodes by the code page of whatever collation arrives.
                return (coll != null && (coll[0] | (coll[1] & 0x0F) << 8) == 0x405 ? Encoding.GetEncoding(1250) : Encoding.GetEncoding(1252)).GetString(r);
            case 0xF1: return Encoding.Unicode.GetString(r);
            default: return r;
        }
    }
}

/// <summary>An error to report to the client as SQL Server would (number, class, message).</summary>
class SqlError : Exception
{
    public int Number; public byte Class;
    public SqlError(int number, string msg, byte cls = 16) : base(msg) { Number = number; Class = cls; }
}
