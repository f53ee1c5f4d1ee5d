// Stand-in for SQL Server (the practice database keyhouse): a small TDS 7.4 server on 127.0.0.1 that
// System.Data.SqlClient logs into (PRELOGIN without encryption, LOGIN7 as user keyhouse, SQL batches,
// RPC sp_executesql with typed parameters, MARS over SMP) and that answers from SQLite through Keyhouse.
// Usage: SqlServer [dbfile [port]]; else KEYHOUSE_DB / KEYHOUSE_PORT; defaults <temp>/keyhouse.db, 1433.
// A new database file gets the schema in keyhouse.sql.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

string file = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("KEYHOUSE_DB") ?? Path.Combine(Path.GetTempPath(), "keyhouse.db");
int port = int.Parse(args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("KEYHOUSE_PORT") ?? "1433");
if (!File.Exists(file))
    using (var seed = new Keyhouse(file))
        seed.Exec(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "keyhouse.sql")));
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"Listening on 127.0.0.1:{port}, database {file}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Tds(client, file).Run()) { IsBackground = true }.Start();
}

sealed class Tds(TcpClient client, string file)
{
    // One TDS message stream: the plain connection, or one SMP session (Sid) under MARS.
    sealed class Session { public ushort? Sid; public uint Seq, Recv; public byte Type; public MemoryStream Data = new(); }

    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    readonly NetworkStream net = client.GetStream();
    readonly Dictionary<ushort, Session> sessions = new();
    Keyhouse kh;
    int packetSize = 4096;

    public void Run()
    {
        var plain = new Session();
        try
        {
            while (true)
            {
                byte[] h = Read(8);
                if (h[0] != 0x53)
                {
                    Take(plain, [.. h, .. Read((h[2] << 8 | h[3]) - 8)]);
                    continue;
                }
                // SMP header: SMID, flags (SYN 1, ACK 2, FIN 4, DATA 8), SID, length, SEQNUM, WNDW.
                byte[] rest = Read(8);
                ushort sid = BitConverter.ToUInt16(h, 2);
                byte[] payload = Read(BitConverter.ToInt32(h, 4) - 16);
                if (h[1] == 1) sessions[sid] = new Session { Sid = sid };
                else if (h[1] == 4) sessions.Remove(sid);
                else if (h[1] == 8)
                {
                    var s = sessions[sid];
                    s.Recv = BitConverter.ToUInt32(rest, 0);
                    if (!Take(s, payload)) Smp(s, 2, []);
                }
            }
        }
        catch (Exception e)
        {
            if (e is not (IOException or EndOfStreamException)) Console.Error.WriteLine(e.Message);
        }
        finally
        {
            kh?.Dispose();
            client.Dispose();
        }
    }

    byte[] Read(int n)
    {
        var b = new byte[n];
        net.ReadExactly(b);
        return b;
    }

    // Adds a TDS packet to its session's message; a whole message is answered at once.
    bool Take(Session s, byte[] p)
    {
        if (s.Data.Length == 0) s.Type = p[0];
        s.Data.Write(p, 8, p.Length - 8);
        if ((p[1] & 1) == 0) return false;
        byte[] msg = s.Data.ToArray();
        s.Data.SetLength(0);
        Send(s, Handle(s.Type, msg));
        return true;
    }

    void Send(Session s, byte[] body)
    {
        int max = packetSize - 8;
        byte id = 1;
        for (int off = 0; ; off += max)
        {
            int n = Math.Min(max, body.Length - off);
            bool last = off + n == body.Length;
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[5] = 51; p[6] = id++;
            Array.Copy(body, off, p, 8, n);
            if (s.Sid == null) net.Write(p);
            else Smp(s, 8, p);
            if (last) return;
        }
    }

    // The window offered is four packets past the last one received on the session.
    void Smp(Session s, byte flags, byte[] payload)
    {
        var h = new byte[16 + payload.Length];
        h[0] = 0x53; h[1] = flags;
        BitConverter.TryWriteBytes(h.AsSpan(2), s.Sid.Value);
        BitConverter.TryWriteBytes(h.AsSpan(4), h.Length);
        BitConverter.TryWriteBytes(h.AsSpan(8), flags == 8 ? ++s.Seq : s.Seq);
        BitConverter.TryWriteBytes(h.AsSpan(12), s.Recv + 4);
        payload.CopyTo(h, 16);
        net.Write(h);
    }

    byte[] Handle(byte type, byte[] msg)
    {
        var o = new MemoryStream();
        var w = new BinaryWriter(o);
        try
        {
            switch (type)
            {
                case 0x12: Prelogin(w, msg); break;
                case 0x10: Login(w, msg); break;
                case 0x01:
                    int skip = BitConverter.ToInt32(msg, 0);
                    Query(w, Encoding.Unicode.GetString(msg, skip, msg.Length - skip), null, false);
                    break;
                case 0x03: Rpc(w, msg); break;
                // Messages are answered one at a time, so an attention is read only after the
                // batch before it has been answered. It gets only a DONE with the attention bit
                // set, whereas SQL Server cancels a batch that is still running.
                case 0x06: Done(w, 0xFD, 0x20, 0, 0); break;
                default: throw new NotSupportedException($"TDS message type 0x{type:X2} is not supported.");
            }
        }
        catch (Exception e)
        {
            // Any failure becomes error 50000, severity 16, carrying the exception text; SQL
            // Server gives each error its own number and severity.
            o.SetLength(0);
            Error(w, 50000, 16, e.Message);
            Done(w, 0xFD, 2, 0, 0);
        }
        w.Flush();
        return o.ToArray();
    }

    static void Prelogin(BinaryWriter w, byte[] msg)
    {
        byte mars = 0;
        for (int i = 0; msg[i] != 0xFF; i += 5)
            if (msg[i] == 4) mars = msg[msg[i + 1] << 8 | msg[i + 2]];
        // VERSION 15.0.2000, ENCRYPTION NOT_SUP, INSTOPT 0, MARS as asked.
        byte[] data = [15, 0, 0x07, 0xD0, 0, 0, 2, 0, mars];
        int off = 21;
        foreach (var (token, len) in new[] { (0, 6), (1, 1), (2, 1), (4, 1) })
        {
            w.Write([(byte)token, (byte)(off >> 8), (byte)off, 0, (byte)len]);
            off += len;
        }
        w.Write((byte)0xFF);
        w.Write(data);
    }

    void Login(BinaryWriter w, byte[] msg)
    {
        string Str(int at) => Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, at), BitConverter.ToUInt16(msg, at + 2) * 2);
        string user = Str(40), database = Str(68);
        // The password in LOGIN7 is never read, so any login as keyhouse succeeds whatever its
        // password; SQL Server checks the password and answers a wrong one with error 18456.
        if (!user.Equals("keyhouse", StringComparison.OrdinalIgnoreCase))
        {
            Error(w, 18456, 14, $"Login failed for user '{user}'.");
            Done(w, 0xFD, 2, 0, 0);
            return;
        }
        kh ??= new Keyhouse(file);
        int size = Math.Clamp(BitConverter.ToInt32(msg, 8), 512, 32767);
        // Any database name in the login is accepted and answered from the same file; SQL Server
        // refuses a login to a database it cannot open.
        EnvChange(w, 1, BVar(database == "" ? "keyhouse" : database), BVar("master"));
        EnvChange(w, 7, [5, .. Collation], [0]);
        EnvChange(w, 4, BVar(size.ToString()), BVar(packetSize.ToString()));
        byte[] name = BVar("keyhouse stand-in");
        w.Write((byte)0xAD);
        w.Write((ushort)(9 + name.Length));
        w.Write([1, 0x74, 0, 0, 4]);
        w.Write(name);
        w.Write([15, 0, 0x07, 0xD0]);
        Done(w, 0xFD, 0, 0, 0);
        packetSize = size;
    }

    void Rpc(BinaryWriter w, byte[] msg)
    {
        var r = new BinaryReader(new MemoryStream(msg));
        r.ReadBytes(r.ReadInt32() - 4);
        ushort nameLength = r.ReadUInt16();
        string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        var ps = new List<(string Name, object Value)>();
        while (r.BaseStream.Position < msg.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            ps.Add((name, Param(r)));
        }
        // sp_executesql is the only procedure run; any other name fails with error 50000 here,
        // while SQL Server runs the procedure if it exists.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException($"Could not find stored procedure '{proc}'.");
        Query(w, (string)ps[0].Value, ps.Skip(2).ToDictionary(p => p.Name, p => p.Value), true);
    }

    // Each result set ends in DONE (DONEINPROC for RPC) with its row count; the last token counts
    // the rows the statements changed.
    void Query(BinaryWriter w, string sql, Dictionary<string, object> ps, bool rpc)
    {
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        foreach (var r in kh.Run(sql, ps))
        {
            if (r.Names == null)
            {
                Done(w, done, (ushort)((rpc ? 1 : 0) | (r.Count >= 0 ? 0x10 : 0)), 0, Math.Max(r.Count, 0));
                continue;
            }
            Rows(w, r);
            Done(w, done, 0x11, 0xC1, r.Count);
        }
        if (!rpc) return;
        w.Write((byte)0x79);
        w.Write(0);
        Done(w, 0xFE, 0, 0, 0);
    }

    // Column types come from the declared type and the values: int/bigint/bit, float, varbinary, else nvarchar.
    static void Rows(BinaryWriter w, Result r)
    {
        int n = r.Names.Length;
        var kinds = new (int Type, int Len)[n];
        w.Write((byte)0x81);
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            var vals = r.Rows.Select(x => x[i]).Where(v => v is not DBNull).ToList();
            string d = r.Types[i].ToLowerInvariant();
            bool any = vals.Count > 0;
            // Every column is sent as int, bigint, bit, float, varbinary or nvarchar and flagged
            // nullable. A datetime or decimal column therefore arrives as nvarchar text or float,
            // whereas SQL Server sends the declared type and nullability.
            kinds[i] = vals.All(v => v is long) && (any || d.Contains("int") || d.Contains("bit"))
                ? (d.Contains("bit") ? (0x68, 1) : d.Contains("bigint") || vals.Any(v => (long)v is < int.MinValue or > int.MaxValue) ? (0x26, 8) : (0x26, 4))
                : vals.All(v => v is long or double) && (any || d.Contains("real") || d.Contains("floa") || d.Contains("doub")) ? (0x6D, 8)
                : vals.All(v => v is byte[]) && (any || d.Contains("blob") || d.Contains("binary")) ? (0xA5, vals.Any(v => ((byte[])v).Length > 8000) ? 0xFFFF : 8000)
                : (0xE7, vals.Any(v => Text(v).Length > 4000) ? 0xFFFF : 8000);
            w.Write(0);
            w.Write((ushort)1);
            w.Write((byte)kinds[i].Type);
            if (kinds[i].Type is 0xE7 or 0xA5) w.Write((ushort)kinds[i].Len);
            else w.Write((byte)kinds[i].Len);
            if (kinds[i].Type == 0xE7) w.Write(Collation);
            w.Write(BVar(r.Names[i]));
        }
        foreach (var row in r.Rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) Value(w, kinds[i], row[i]);
        }
    }

    static void Value(BinaryWriter w, (int Type, int Len) k, object v)
    {
        if (k.Type is 0xE7 or 0xA5)
        {
            byte[] b = v is DBNull ? null : k.Type == 0xA5 ? (byte[])v : Encoding.Unicode.GetBytes(Text(v));
            if (k.Len != 0xFFFF)
            {
                w.Write((ushort)(b?.Length ?? 0xFFFF));
                if (b != null) w.Write(b);
            }
            else if (b == null) w.Write(ulong.MaxValue);
            else
            {
                w.Write((ulong)b.Length);
                if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                w.Write(0);
            }
        }
        else if (v is DBNull) w.Write((byte)0);
        else
        {
            w.Write((byte)k.Len);
            if (k.Type == 0x68) w.Write((byte)((long)v != 0 ? 1 : 0));
            else if (k.Type == 0x6D) w.Write(Convert.ToDouble(v));
            else if (k.Len == 4) w.Write((int)(long)v);
            else w.Write((long)v);
        }
    }

    static string Text(object v) => v is byte[] b ? Convert.ToHexString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);

    // An RPC parameter: TYPE_INFO then value, as a value SQLite binds (long, double, string, byte[]).
    static object Param(BinaryReader r)
    {
        byte t = r.ReadByte();
        switch (t)
        {
            case 0x30: case 0x32: return (long)r.ReadByte();
            case 0x34: return (long)r.ReadInt16();
            case 0x38: return (long)r.ReadInt32();
            case 0x7F: return r.ReadInt64();
            case 0x3B: return (double)r.ReadSingle();
            case 0x3E: return r.ReadDouble();
            case 0x3D: return Date(r.ReadInt32(), r.ReadUInt32());
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24:
            {
                r.ReadByte();
                int n = r.ReadByte();
                if (n == 0) return DBNull.Value;
                byte[] b = r.ReadBytes(n);
                return t switch
                {
                    0x6D => n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6F => n == 4 ? Date(BitConverter.ToUInt16(b), BitConverter.ToUInt16(b, 2) * 18000u) : Date(BitConverter.ToInt32(b), BitConverter.ToUInt32(b, 4)),
                    0x24 => new Guid(b).ToString(),
                    _ => n switch { 1 => (long)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) }
                };
            }
            case 0x6A: case 0x6C:
            {
                r.ReadBytes(2);
                int scale = r.ReadByte(), n = r.ReadByte();
                if (n == 0) return DBNull.Value;
                int sign = r.ReadByte() == 1 ? 1 : -1;
                // A decimal or numeric parameter becomes a double, so digits beyond double
                // precision are lost, unlike SQL Server, which keeps the exact value.
                return sign * (double)new BigInteger(r.ReadBytes(n - 1), true) / Math.Pow(10, scale);
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: case 0x23: case 0x63: case 0x22:
            {
                bool wide = t is 0xE7 or 0xEF or 0x63, bin = t is 0xA5 or 0xAD or 0x22, big = t is 0x23 or 0x63 or 0x22;
                int max = big ? r.ReadInt32() : r.ReadUInt16();
                if (!bin) r.ReadBytes(5);
                byte[] b;
                if (big) { int n = r.ReadInt32(); b = n < 0 ? null : r.ReadBytes(n); }
                else if (max != 0xFFFF) { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
                else
                {
                    // PLP: total length (all ones for NULL), then chunks ending in a zero length.
                    ulong total = r.ReadUInt64();
                    var m = new MemoryStream();
                    for (int c; total != ulong.MaxValue && (c = r.ReadInt32()) != 0;) m.Write(r.ReadBytes(c));
                    b = total == ulong.MaxValue ? null : m.ToArray();
                }
                return b == null ? DBNull.Value : bin ? b : wide ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            default: throw new NotSupportedException($"Parameter type 0x{t:X2} is not supported.");
        }
    }

    static string Date(int days, uint ticks) =>
        new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0)).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    static byte[] BVar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];

    static void EnvChange(BinaryWriter w, byte type, byte[] now, byte[] old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + now.Length + old.Length));
        w.Write(type);
        w.Write(now);
        w.Write(old);
    }

    static void Error(BinaryWriter w, int number, byte severity, string text)
    {
        byte[] server = BVar("keyhouse");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length * 2 + server.Length + 1 + 4));
        w.Write(number);
        w.Write((byte)1);
        w.Write(severity);
        w.Write((ushort)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
        w.Write(server);
        w.Write((byte)0);
        w.Write(1);
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort command, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(count);
    }
}
