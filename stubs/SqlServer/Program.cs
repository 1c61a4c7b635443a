// Stand-in for SQL Server, used only to run this site here (SQL Server can't be had on these machines).
// It speaks the part of TDS that Mono's System.Data.SqlClient uses (PRELOGIN without TLS, LOGIN7, SQL
// batches, sp_executesql RPCs, attention) and runs the statements on a SQLite file.
// Usage: SqlServerStub --port 14330 --database file.db --schema schema.sql
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    /// <summary>
    /// Accepts TDS connections on the loopback address, one background thread per client, and
    /// answers them from a single SQLite file, creating it from the schema first when it is
    /// missing. Every session and every database name the client asks for share that one file,
    /// unlike SQL Server, where each database is separate and an unknown name is refused. Each
    /// session reads whole messages, dispatches on the packet type, builds the reply in a TdsWriter
    /// and sends it split into packets of the size agreed at login.
    /// </summary>
    static class Program
    {
        public static string DbPath;

        static int Main(string[] args)
        {
            int port = 14330;
            string schema = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--database": DbPath = Path.GetFullPath(args[i + 1]); break;
                    case "--schema": schema = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            if (DbPath == null) { Console.Error.WriteLine("usage: SqlServerStub --port N --database file.db --schema schema.sql"); return 2; }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            if (!File.Exists(DbPath))
            {
                if (schema == null) { Console.Error.WriteLine("database missing and no --schema given"); return 2; }
                try { CreateDatabase(schema); }
                catch (Exception e) { Console.Error.WriteLine("schema failed: " + e.Message); return 1; }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening");
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                var t = new Thread(() => new Session(client).Run()) { IsBackground = true };
                t.Start();
            }
        }

        public static SqliteConnection Open(string path)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = path,
                Pooling = false,
                DefaultTimeout = 30,
            }.ToString());
            c.Open();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA busy_timeout = 30000";
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        /// <summary>Builds the database in a temporary file from the T-SQL schema, then moves it in place.</summary>
        static void CreateDatabase(string schemaPath)
        {
            string tmp = DbPath + ".creating";
            File.Delete(tmp);
            try
            {
                using (var c = Open(tmp))
                using (var tx = c.BeginTransaction())
                {
                    foreach (var st in Translate.Batch(File.ReadAllText(schemaPath), null))
                    {
                        if (st.Sql == null) continue;
                        using var cmd = c.CreateCommand();
                        cmd.Transaction = tx;
                        cmd.CommandText = st.Sql;
                        try { cmd.ExecuteNonQuery(); }
                        catch (SqliteException e) { throw new Exception(e.Message + "\n--- statement as translated:\n" + st.Sql); }
                    }
                    tx.Commit();
                }
                File.Move(tmp, DbPath);
            }
            finally
            {
                SqliteConnection.ClearAllPools();
                if (File.Exists(tmp)) File.Delete(tmp);
            }
        }
    }

    /// <summary>Builds a TDS token stream.</summary>
    sealed class TdsWriter
    {
        public readonly MemoryStream Ms = new MemoryStream();
        public void U8(int v) => Ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) => Ms.Write(BitConverter.GetBytes(v));
        public void U32(uint v) => Ms.Write(BitConverter.GetBytes(v));
        public void I64(long v) => Ms.Write(BitConverter.GetBytes(v));
        public void Bytes(byte[] b) => Ms.Write(b);
        public void Ucs2(string s) => Bytes(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { U8(s.Length); Ucs2(s); }
        public void UsVarChar(string s) { U16(s.Length); Ucs2(s); }
        public long Pos => Ms.Position;
        public byte[] ToArray() => Ms.ToArray();
    }

    /// <summary>Reads a TDS request payload.</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
        public int Left => b.Length - Pos;
        public byte U8() => b[Pos++];
        public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public uint U32() { uint v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Ucs2(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
        public byte Peek() => b[Pos];
    }

    enum ColKind { Int, Float, DateTime, Text }

    sealed class Session
    {
        const byte TokColMetadata = 0x81, TokRow = 0xD1, TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF,
            TokError = 0xAA, TokEnvChange = 0xE3, TokLoginAck = 0xAD, TokReturnStatus = 0x79;
        const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        // Turkish_CI_AS: LCID 1055 (code page 1254), ignore case, kana and width; sort id 0.
        static readonly byte[] Collation = { 0x1F, 0x04, 0xD0, 0x00, 0x00 };

        readonly TcpClient client;
        readonly NetworkStream net;
        int packetSize = 4096;
        string database = "master";
        SqliteConnection db;
        byte packetId;

        public Session(TcpClient c) { client = c; net = c.GetStream(); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] msg = ReadMessage(out byte type);
                    if (msg == null) break;
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(msg); break;
                        case 0x01: SqlBatch(msg); break;
                        case 0x03: Rpc(msg); break;
                        case 0x06: Attention(); break;
                        // Any other request type, such as a transaction manager request, gets
                        // error 50000 here, while SQL Server handles it.
                        default:
                            {
                                var w = new TdsWriter();
                                Error(w, 50000, "request type 0x" + type.ToString("X2") + " is not supported by the stand-in");
                                Done(w, TokDone, DoneError, 0, 0);
                                Send(w);
                                break;
                            }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally
            {
                db?.Dispose();
                client.Dispose();
            }
        }

        // ---- packets ----

        bool ReadFull(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = net.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var all = new MemoryStream();
            var head = new byte[8];
            while (true)
            {
                if (!ReadFull(head, 8)) return null;
                type = head[0];
                int len = (head[2] << 8) | head[3];
                var body = new byte[Math.Max(0, len - 8)];
                if (!ReadFull(body, body.Length)) return null;
                all.Write(body);
                if ((head[1] & 0x01) != 0) return all.ToArray();
            }
        }

        void Send(TdsWriter w, byte type = 0x04)
        {
            byte[] data = w.ToArray();
            int max = packetSize - 8;
            int off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type;
                pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)(n + 8);
                // Every session reports the same spid, whereas SQL Server gives each session its
                // own.
                pkt[4] = 0; pkt[5] = 0x33; // spid
                pkt[6] = ++packetId;
                pkt[7] = 0;
                Array.Copy(data, off, pkt, 8, n);
                net.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
            net.Flush();
        }

        // ---- login ----

        void PreLogin()
        {
            var w = new TdsWriter();
            // option, offset (big endian), length (big endian)
            void Opt(int token, int offset, int len) { w.U8(token); w.U8(offset >> 8); w.U8(offset); w.U8(len >> 8); w.U8(len); }
            int baseOff = 5 * 5 + 1;
            Opt(0, baseOff, 6);       // VERSION
            Opt(1, baseOff + 6, 1);   // ENCRYPTION
            Opt(2, baseOff + 7, 1);   // INSTOPT
            Opt(3, baseOff + 8, 4);   // THREADID
            Opt(4, baseOff + 12, 1);  // MARS
            w.U8(0xFF);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }); // 15.0.2000
            w.U8(2);  // ENCRYPT_NOT_SUP
            w.U8(0);
            w.I32(0);
            w.U8(0);
            Send(w);
        }

        void Login(byte[] m)
        {
            var r = new TdsReader(m);
            r.Pos = 4;
            byte[] ver = r.Take(4); // little endian on the wire
            int reqPacket = r.I32();
            if (reqPacket >= 512 && reqPacket <= 32767) packetSize = reqPacket;
            string Field(int at)
            {
                var f = new TdsReader(m, at);
                int off = f.U16(), len = f.U16();
                return len == 0 ? "" : Encoding.Unicode.GetString(m, off, len * 2);
            }
            string dbName = Field(68);
            if (dbName.Length > 0) database = dbName;
            // The login's user name and password are never checked, so any credentials are
            // accepted, unlike SQL Server. The requested database name is only echoed in the
            // ENVCHANGE, and the connection always opens the one SQLite file.
            db = Program.Open(Program.DbPath);

            var w = new TdsWriter();
            EnvChange(w, 1, database, "master");
            // collation
            w.U8(TokEnvChange); w.U16(1 + 1 + Collation.Length + 1); w.U8(7); w.U8(Collation.Length); w.Bytes(Collation); w.U8(0);
            // LOGINACK: the client's TDS version back, big endian
            string prog = "Microsoft SQL Server";
            w.U8(TokLoginAck);
            w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
            w.U8(1);
            w.U8(ver[3]); w.U8(ver[2]); w.U8(ver[1]); w.U8(ver[0]);
            w.BVarChar(prog);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            EnvChange(w, 4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            Done(w, TokDone, 0, 0, 0);
            Send(w);
        }

        static void EnvChange(TdsWriter w, int type, string nv, string old)
        {
            w.U8(TokEnvChange);
            w.U16(1 + 1 + nv.Length * 2 + 1 + old.Length * 2);
            w.U8(type);
            w.BVarChar(nv);
            w.BVarChar(old);
        }

        /// <summary>
        /// Requests are handled one at a time on this thread, so by the time an attention arrives
        /// no statement is running; it only gets the DONE with the attention bit, whereas SQL
        /// Server would also cancel a running batch.
        /// </summary>
        void Attention()
        {
            var w = new TdsWriter();
            Done(w, TokDone, DoneAttn, 0, 0);
            Send(w);
        }

        // ---- requests ----

        /// <summary>Skips ALL_HEADERS (TDS 7.2+) when present.</summary>
        static int SkipHeaders(byte[] m)
        {
            if (m.Length < 4) return 0;
            uint total = BitConverter.ToUInt32(m, 0);
            if (total < 4 || total > m.Length) return 0;
            if (total == 4) return 4;
            if (total < 10) return 0;
            uint first = BitConverter.ToUInt32(m, 4);
            int htype = m[8] | (m[9] << 8);
            if (first < 6 || first > total - 4 || htype < 1 || htype > 3) return 0;
            return (int)total;
        }

        void SqlBatch(byte[] m)
        {
            int start = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            var w = new TdsWriter();
            Execute(w, sql, new Dictionary<string, object>(), TokDone);
            Send(w);
        }

        void Rpc(byte[] m)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            var w = new TdsWriter();
            while (r.Left > 0)
            {
                int nameLen = r.U16();
                string proc;
                // A procedure given by id counts as sp_executesql only for id 10; any other id
                // becomes "proc" and is then refused, while SQL Server runs the procedure that id
                // stands for.
                if (nameLen == 0xFFFF) proc = r.U16() == 10 ? "sp_executesql" : "proc";
                else proc = r.Ucs2(nameLen);
                r.U16(); // option flags
                var pars = new List<KeyValuePair<string, object>>();
                string error = null;
                try
                {
                    while (r.Left > 0 && r.Peek() != 0x80 && r.Peek() != 0xFF)
                    {
                        string name = r.Ucs2(r.U8());
                        r.U8(); // status flags
                        pars.Add(new KeyValuePair<string, object>(name, ReadParamValue(r)));
                    }
                }
                catch (Exception e) { error = "could not read the RPC parameters: " + e.Message; r.Pos = m.Length; }

                if (error == null && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    error = "only sp_executesql is supported by the stand-in, not " + proc;
                if (error == null && (pars.Count == 0 || !(pars[0].Value is string)))
                    error = "sp_executesql without @stmt";
                if (error != null)
                {
                    Error(w, 50000, error);
                    Done(w, TokDoneProc, DoneError, 0, 0);
                }
                else
                {
                    var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 2; i < pars.Count; i++) values[pars[i].Key.ToLowerInvariant()] = pars[i].Value;
                    bool ok = Execute(w, (string)pars[0].Value, values, TokDoneInProc);
                    w.U8(TokReturnStatus); w.I32(ok ? 0 : 1);
                    Done(w, TokDoneProc, ok ? 0 : DoneError, 0, 0);
                }
                if (r.Left > 0 && (r.Peek() == 0x80 || r.Peek() == 0xFF))
                {
                    r.U8();
                    // not the last RPC of the batch: mark the DONEPROC as "more"
                    var buf = w.Ms.GetBuffer();
                    buf[w.Pos - 12] |= DoneMore;
                }
            }
            Send(w);
        }

        static Encoding CodePage(byte[] collation)
        {
            int lcid = (collation[0] | (collation[1] << 8) | (collation[2] << 16)) & 0xFFFFF;
            int cp = 1254;
            if (lcid != 1055 && lcid != 0)
            {
                try { cp = CultureInfo.GetCultureInfo(lcid).TextInfo.ANSICodePage; } catch { cp = 1252; }
                if (cp <= 0) cp = 1252;
            }
            try { return Encoding.GetEncoding(cp); } catch { return Encoding.GetEncoding(1254); }
        }

        static byte[] ReadPlp(TdsReader r)
        {
            long total = r.I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int len = r.I32();
                if (len == 0) break;
                ms.Write(r.Take(len));
            }
            return ms.ToArray();
        }

        /// <summary>Reads one RPC parameter (TYPE_INFO and value) as a value SQLite can bind.</summary>
        static object ReadParamValue(TdsReader r)
        {
            byte t = r.U8();
            switch (t)
            {
                case 0x30: return (long)r.U8();                      // INT1
                case 0x34: return (long)(short)r.U16();              // INT2
                case 0x38: return (long)r.I32();                     // INT4
                case 0x7F: return r.I64();                           // INT8
                case 0x32: return (long)r.U8();                      // BIT
                case 0x3E: return BitConverter.ToDouble(r.Take(8));  // FLT8
                case 0x3B: return (double)BitConverter.ToSingle(r.Take(4));
                case 0x3D: return DateText(r.Take(8));               // DATETIME
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: // INTN BITN FLTN DATETIMN MONEYN GUID
                    {
                        r.U8();
                        int len = r.U8();
                        if (len == 0) return DBNull.Value;
                        byte[] v = r.Take(len);
                        switch (t)
                        {
                            case 0x26: return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v) : len == 4 ? BitConverter.ToInt32(v) : BitConverter.ToInt64(v);
                            case 0x68: return (long)(v[0] != 0 ? 1 : 0);
                            case 0x6D: return len == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v);
                            case 0x6F: return DateText(v);
                            case 0x6E: return len == 4 ? BitConverter.ToInt32(v) / 10000.0 : (((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4)) / 10000.0;
                            default: return new Guid(v).ToString();
                        }
                    }
                case 0x6A: case 0x6C: // DECIMALN / NUMERICN
                    {
                        r.U8(); r.U8(); int scale = r.U8();
                        int len = r.U8();
                        if (len == 0) return DBNull.Value;
                        byte sign = r.U8();
                        byte[] mag = r.Take(len - 1);
                        var big = new System.Numerics.BigInteger(mag, isUnsigned: true);
                        decimal d = (decimal)big / (decimal)Math.Pow(10, scale);
                        // DECIMAL and NUMERIC values are turned into double, or into long when the
                        // scale is 0, so digits beyond double precision are lost, unlike SQL
                        // Server, which keeps the exact decimal. For example, sign 1, scale 2 and
                        // magnitude 12345 give 123.45 as a double.
                        double v = (double)(sign == 1 ? d : -d);
                        return scale == 0 && Math.Abs(v) < 9e18 ? (object)(long)v : v;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR NCHAR BIGVARCHAR BIGCHAR
                    {
                        int max = r.U16();
                        byte[] coll = r.Take(5);
                        byte[] v;
                        if (max == 0xFFFF) v = ReadPlp(r);
                        else { int len = r.U16(); v = len == 0xFFFF ? null : r.Take(len); }
                        if (v == null) return DBNull.Value;
                        return (t == 0xE7 || t == 0xEF) ? Encoding.Unicode.GetString(v) : CodePage(coll).GetString(v);
                    }
                case 0x63: case 0x23: // NTEXT TEXT
                    {
                        r.I32();
                        byte[] coll = r.Take(5);
                        int len = r.I32();
                        if (len == -1) return DBNull.Value;
                        byte[] v = r.Take(len);
                        return t == 0x63 ? Encoding.Unicode.GetString(v) : CodePage(coll).GetString(v);
                    }
                case 0xA5: case 0xAD: // BIGVARBINARY BIGBINARY
                    {
                        int max = r.U16();
                        if (max == 0xFFFF) return (object)ReadPlp(r) ?? DBNull.Value;
                        int len = r.U16();
                        return len == 0xFFFF ? DBNull.Value : r.Take(len);
                    }
                case 0x22: // IMAGE
                    {
                        r.I32();
                        int len = r.I32();
                        return len == -1 ? DBNull.Value : r.Take(len);
                    }
                default:
                    throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
            }
        }

        static string DateText(byte[] v)
        {
            int days = BitConverter.ToInt32(v, 0);
            uint ticks = BitConverter.ToUInt32(v, 4);
            var d = new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
            return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        // ---- execution ----

        /// <summary>Runs every statement of a batch and writes its results. Returns false after an error.</summary>
        bool Execute(TdsWriter w, string sql, Dictionary<string, object> values, byte doneToken)
        {
            var stringParams = new HashSet<string>(values.Where(kv => kv.Value is string).Select(kv => kv.Key));
            long lastDone = -1;
            bool ok = true;
            List<Statement> statements;
            try { statements = Translate.Batch(sql, stringParams); }
            catch (Exception e) { statements = null; Error(w, 102, "could not translate the statement: " + e.Message); ok = false; }

            if (statements != null)
            {
                foreach (var st in statements)
                {
                    if (st.Sql == null) continue; // SET, USE: nothing to do
                    try
                    {
                        RunOne(w, st, values, doneToken);
                        lastDone = w.Pos - 12;
                    }
                    catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is FormatException)
                    {
                        string msg = e.Message;
                        // Only messages containing "syntax error" get number 102; every other
                        // failure is reported as 50000, instead of the specific error numbers SQL
                        // Server uses.
                        Error(w, msg.Contains("syntax error") ? 102 : 50000, msg);
                        ok = false;
                        break;
                    }
                }
            }
            if (!ok)
            {
                Done(w, doneToken, DoneError | (doneToken == TokDone ? 0 : DoneMore), 0, 0);
            }
            else if (doneToken == TokDone)
            {
                if (lastDone < 0) Done(w, TokDone, 0, 0, 0);
                else w.Ms.GetBuffer()[lastDone] &= unchecked((byte)~DoneMore); // the batch's last DONE is final
            }
            return ok;
        }

        void RunOne(TdsWriter w, Statement st, Dictionary<string, object> values, byte doneToken)
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = st.Sql;
            foreach (var kv in values)
                cmd.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);

            var rows = new List<object[]>();
            string[] names, declared;
            int affected;
            using (var rd = cmd.ExecuteReader())
            {
                int n = rd.FieldCount;
                names = new string[n];
                declared = new string[n];
                for (int i = 0; i < n; i++) names[i] = rd.GetName(i);
                bool first = true;
                while (rd.Read())
                {
                    if (first)
                    {
                        for (int i = 0; i < n; i++) declared[i] = Declared(rd, i);
                        first = false;
                    }
                    var row = new object[n];
                    rd.GetValues(row);
                    rows.Add(row);
                }
                if (first) for (int i = 0; i < n; i++) declared[i] = Declared(rd, i);
                affected = rd.RecordsAffected;
            }

            if (names.Length == 0)
            {
                int curCmd = st.Verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                bool counted = curCmd != 0 && affected >= 0;
                Done(w, doneToken, DoneMore | (counted ? DoneCount : 0), curCmd, counted ? affected : 0);
                return;
            }
            WriteResult(w, names, declared, rows);
            Done(w, doneToken, DoneMore | DoneCount, 0xC1, rows.Count);
        }

        static string Declared(SqliteDataReader rd, int i)
        {
            // The declared column type, when the column comes straight from a table.
            try { return rd.GetDataTypeName(i); } catch { return ""; }
        }

        static ColKind KindOf(string decl)
        {
            string d = (decl ?? "").ToLowerInvariant();
            if (d.Contains("int") || d == "bit") return ColKind.Int;
            if (d.Contains("date") || d.Contains("time")) return ColKind.DateTime;
            if (d.Contains("float") || d.Contains("real") || d.Contains("doub") || d.Contains("dec") || d.Contains("numeric") || d.Contains("money")) return ColKind.Float;
            return ColKind.Text;
        }

        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy",
        };

        static bool TryDate(object v, out DateTime d)
        {
            d = default;
            return v is string s && DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>
        /// Column types are guessed from the declared type and the values actually returned, so one
        /// query can yield int, bigint, float, datetime or nvarchar(max) depending on its data. SQL
        /// Server always reports the column's real type. For example, an INTEGER column holding
        /// 3000000000 is sent as an 8-byte int.
        /// </summary>
        void WriteResult(TdsWriter w, string[] names, string[] declared, List<object[]> rows)
        {
            int n = names.Length;
            var kinds = new ColKind[n];
            var wide = new bool[n];
            for (int i = 0; i < n; i++)
            {
                var vals = rows.Select(r => r[i]).Where(v => v != null && !(v is DBNull)).ToList();
                ColKind k;
                // Declared type when there is one (SQLite reports the storage class of the value otherwise).
                string decl = declared[i] ?? "";
                bool fromTable = decl.Length > 0 && !(decl is "INTEGER" or "REAL" or "TEXT" or "BLOB") ;
                if (fromTable) k = KindOf(decl);
                else if (vals.Count > 0 && vals.All(v => v is long)) k = ColKind.Int;
                else if (vals.Count > 0 && vals.All(v => v is long || v is double)) k = ColKind.Float;
                else if (vals.Count == 0 && (decl == "INTEGER")) k = ColKind.Int;
                else if (vals.Count == 0 && (decl == "REAL")) k = ColKind.Float;
                else k = ColKind.Text;
                // A value the declared type can't carry makes the column text (SQLite stores what it gets).
                if (k == ColKind.Int && !vals.All(v => v is long)) k = vals.All(v => v is long || v is double) ? ColKind.Float : ColKind.Text;
                if (k == ColKind.Float && !vals.All(v => v is long || v is double)) k = ColKind.Text;
                if (k == ColKind.DateTime && !vals.All(v => TryDate(v, out _))) k = ColKind.Text;
                if (k == ColKind.Int) wide[i] = vals.Any(v => (long)v > int.MaxValue || (long)v < int.MinValue);
                kinds[i] = k;
            }

            w.U8(TokColMetadata);
            w.U16(n);
            for (int i = 0; i < n; i++)
            {
                w.U32(0);      // user type
                w.U16(0x0001); // nullable
                switch (kinds[i])
                {
                    case ColKind.Int: w.U8(0x26); w.U8(wide[i] ? 8 : 4); break;
                    case ColKind.Float: w.U8(0x6D); w.U8(8); break;
                    case ColKind.DateTime: w.U8(0x6F); w.U8(8); break;
                    default: w.U8(0xE7); w.U16(0xFFFF); w.Bytes(Collation); break; // nvarchar(max)
                }
                w.BVarChar(names[i] ?? "");
            }

            foreach (var row in rows)
            {
                w.U8(TokRow);
                for (int i = 0; i < n; i++)
                {
                    object v = row[i];
                    bool isNull = v == null || v is DBNull;
                    switch (kinds[i])
                    {
                        case ColKind.Int:
                            if (isNull) w.U8(0);
                            else if (wide[i]) { w.U8(8); w.I64((long)v); }
                            else { w.U8(4); w.I32((int)(long)v); }
                            break;
                        case ColKind.Float:
                            if (isNull) w.U8(0);
                            else { w.U8(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                            break;
                        case ColKind.DateTime:
                            if (isNull) w.U8(0);
                            else
                            {
                                TryDate(v, out var d);
                                int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                                long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                                w.U8(8); w.I32(days); w.U32((uint)ticks);
                            }
                            break;
                        default:
                            if (isNull) { w.I64(-1); break; }
                            string s = v switch
                            {
                                string str => str,
                                double dbl => dbl.ToString("R", CultureInfo.InvariantCulture),
                                byte[] bytes => Convert.ToBase64String(bytes),
                                _ => Convert.ToString(v, CultureInfo.InvariantCulture),
                            };
                            byte[] b = Encoding.Unicode.GetBytes(s);
                            w.I64(b.Length);
                            if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
                            w.I32(0);
                            break;
                    }
                }
            }
        }

        static void Done(TdsWriter w, byte token, int status, int curCmd, long count)
        {
            w.U8(token);
            w.U16(status);
            w.U16(curCmd);
            w.I64(count);
        }

        static void Error(TdsWriter w, int number, string message)
        {
            const string server = "SQLSTUB";
            w.U8(TokError);
            w.U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            w.I32(number);
            w.U8(1);  // state
            w.U8(16); // class
            w.UsVarChar(message);
            w.BVarChar(server);
            w.BVarChar("");
            w.I32(1); // line
        }
    }
}
