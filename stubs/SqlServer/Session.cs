// Stand-in for Microsoft SQL Server used to run the suite on Linux: one client connection (login, SQL batches,
// sp_executesql, transactions, attention, pooled-connection reset) served through its own PostgreSQL session.
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlStub;

partial class Session : ICtx
{
    readonly TcpClient client; TdsStream io; NpgsqlConnection pg; NpgsqlTransaction tx;
    long txDesc; static long txCounter;
    string loginDb, db; bool nocount, lenient;
    (string schema, string table)? identIns;
    Dictionary<string, int> parIndex; List<object> parVals; List<NpgsqlDbType> parTypes; Dictionary<int, string> varPg = new();
    List<int> stmtPars; Dictionary<string, string> batchNames;

    public Session(TcpClient c) { client = c; }
    public string Db => db;
    public (string schema, string table)? IdentityInsert => identIns;

    public void Run()
    {
        try
        {
            client.NoDelay = true;
            io = new TdsStream(client.GetStream());
            if (!Login()) return;
            while (true)
            {
                var m = io.Read(); if (m == null) break;
                var (type, status, data) = m.Value;
                if ((status & 0x18) != 0) Reset((status & 0x08) != 0);
                var w = new TokenWriter();
                switch (type)
                {
                    case 1: { var r = new TdsReader(data); r.AllHeaders(); Batch(Encoding.Unicode.GetString(data, r.P, data.Length - r.P), w, false); break; }
                    case 3: Rpc(data, w); break;
                    case 14: Tm(data, w); break;
                    case 6: w.Done(0x20, 0); break;
                    default: w.Message(true, 4002, "The incoming tabular data stream (TDS) protocol stream is incorrect.", 20); break;
                }
                io.Send(4, w.Ms.ToArray());
            }
        }
        catch (Exception e) when (e is IOException or EndOfStreamException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session: " + e); }
        finally { try { pg?.Dispose(); } catch { } client.Close(); }
    }

    // ------------------------------------------------------------------ login
    bool Login()
    {
        var m = io.Read(); if (m == null || m.Value.type != 0x12) return false;
        // PRELOGIN reply: VERSION 15.0.2000, ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS off
        io.Send(4, new byte[] { 0, 0, 0x1A, 0, 6, 1, 0, 0x20, 0, 1, 2, 0, 0x21, 0, 1, 3, 0, 0x22, 0, 0, 4, 0, 0x22, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
        m = io.Read(); if (m == null || m.Value.type != 0x10) return false;
        var d = m.Value.data; var r = new TdsReader(d, 8); int packet = r.I32();
        string F(int slot, bool pwd = false)
        {
            var rr = new TdsReader(d, 36 + slot * 4); int off = rr.U16(), len = rr.U16();
            return pwd ? TdsReader.Password(d.AsSpan(off, len * 2).ToArray()) : Encoding.Unicode.GetString(d, off, len * 2);
        }
        string user = F(1), pass = F(2, true), database = F(8);
        var w = new TokenWriter();
        if ((d[25] & 0x80) != 0 || !user.Equals(Program.User, StringComparison.OrdinalIgnoreCase) || pass != Program.Password)
        {
            w.Message(true, 18456, $"Login failed for user '{user}'.", 14); w.Done(2, 0); io.Send(4, w.Ms.ToArray()); return false;
        }
        try
        {
            pg = new NpgsqlConnection(Program.PgConn); pg.Open();
            // GETDATE() is the server's local time: the zone this stand-in runs in
            try { using var tz = new NpgsqlCommand($"SET TimeZone = {Tr.Lit(TimeZoneInfo.Local.Id)}", pg); tz.ExecuteNonQuery(); } catch (PostgresException) { }
            loginDb = string.IsNullOrEmpty(database) ? "master" : database;
            if (!Program.Dbs.ContainsKey(loginDb.ToLowerInvariant())) Program.Reload(pg);
            if (!Program.Dbs.TryGetValue(loginDb.ToLowerInvariant(), out var info))
            {
                w.Message(true, 4060, $"Cannot open database \"{loginDb}\" requested by the login. The login failed.", 11);
                w.Message(true, 18456, $"Login failed for user '{user}'.", 14); w.Done(2, 0); io.Send(4, w.Ms.ToArray()); return false;
            }
            loginDb = info.name; SetDb(loginDb);
        }
        catch (NpgsqlException e)
        {
            w.Message(true, 4060, "Cannot open database: " + e.Message, 11); w.Done(2, 0); io.Send(4, w.Ms.ToArray()); return false;
        }
        if (packet < 512 || packet > 32767) packet = 4096;
        w.EnvStr(1, db, "master");
        w.EnvBin(7, CollationOf(db), Array.Empty<byte>());
        w.EnvStr(2, "us_english", "");
        w.LoginAck();
        w.EnvStr(4, packet.ToString(), "4096");
        w.Done(0, 0);
        io.Send(4, w.Ms.ToArray());
        io.PacketSize = packet;
        return true;
    }

    static readonly byte[] Czech = { 0x05, 0x04, 0xD0, 0x00, 0x00 };
    /// <summary>Collation the client uses for varchar parameters: the database's (Czech_* -> code page 1250).</summary>
    static byte[] CollationOf(string name) =>
        Program.Dbs.TryGetValue(name.ToLowerInvariant(), out var i) && i.coll.StartsWith("Czech", StringComparison.OrdinalIgnoreCase) ? Czech : TokenWriter.Collation;

    void SetDb(string name)
    {
        var info = Program.Dbs[name.ToLowerInvariant()];
        using (var c = new NpgsqlCommand($"SET search_path = {Tr.Q(info.schema)}, stub, public", pg)) c.ExecuteNonQuery();
        db = info.name;
    }

    /// <summary>
    /// A pooled-connection reset here restores only NOCOUNT, IDENTITY_INSERT and the login
    /// database, and rolls back the open transaction when the flag says so. SQL Server's reset also
    /// drops the session's temporary tables and restores its other SET options.
    /// </summary>
    void Reset(bool rollback)
    {
        if (tx != null && rollback) { try { tx.Rollback(); } catch { } tx = null; }
        nocount = false; identIns = null;
        if (db != loginDb && Program.Dbs.ContainsKey(loginDb.ToLowerInvariant())) SetDb(loginDb);
    }

    // ------------------------------------------------------------------ ICtx
    public string SchemaOf(string name)
    {
        if (lenient) return name.ToLowerInvariant();
        if (!Program.Dbs.TryGetValue(name.ToLowerInvariant(), out var i)) { Program.Reload(pg); if (!Program.Dbs.TryGetValue(name.ToLowerInvariant(), out i)) throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly."); }
        return i.schema;
    }

    public int Param(string name)
    {
        if (parIndex == null || !parIndex.TryGetValue(name.ToLowerInvariant(), out int ix)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
        int at = stmtPars.IndexOf(ix); if (at < 0) { stmtPars.Add(ix); at = stmtPars.Count - 1; }
        return at + 1;
    }

    public (string tbl, string col)? DefaultConstraint(string schema, string name)
    {
        if (lenient) return null;
        using var c = new NpgsqlCommand("SELECT tbl, col FROM stub.defaults WHERE schema = $1 AND name = $2", pg);
        c.Parameters.AddWithValue(schema); c.Parameters.AddWithValue(name);
        using var r = c.ExecuteReader();
        return r.Read() ? (r.GetString(0), r.GetString(1)) : null;
    }

    // ------------------------------------------------------------------ RPC and transactions
    void Rpc(byte[] data, TokenWriter w)
    {
        var r = new TdsReader(data); r.AllHeaders();
        while (r.More)
        {
            int nl = r.U16(); string proc; int procId = 0;
            if (nl == 0xFFFF) { procId = r.U16(); proc = procId == 10 ? "sp_executesql" : "procid " + procId; } else proc = r.UStr(nl);
            r.U16();
            var ps = new List<(string name, byte status, object value)>();
            try { while (r.More && r.PeekByte() is not (0x80 or 0xFF or 0xFE)) ps.Add(r.Param()); }
            catch (SqlError e) { w.Message(true, e.Number, e.Message, e.Class); w.Done(2, 0, 0xFE); return; }
            catch (Exception e) when (e is ArgumentException or IndexOutOfRangeException) { w.Message(true, 8009, "The incoming RPC request is incorrect: " + e.Message); w.Done(2, 0, 0xFE); return; }
            if (r.More) r.U8();
            // Only sp_executesql is served over RPC in this stub. Any other procedure name or
            // procedure id gets error 2812, whereas SQL Server runs any stored procedure that
            // exists.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !proc.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                w.Message(true, 2812, $"Could not find stored procedure '{proc}'.", 16); w.Done(2, 0, 0xFE); continue;
            }
            string sql = ps.Count > 0 ? ps[0].value as string ?? "" : "";
            parIndex = new(); var vals = new List<object>(); var types = new List<NpgsqlDbType>();
            if (ps.Count > 1)
            {
                var decl = ParseDecl(ps[1].value as string ?? "");
                for (int i = 2; i < ps.Count; i++)
                {
                    string n = ps[i].name; if (string.IsNullOrEmpty(n)) n = i - 2 < decl.Count ? decl[i - 2].name : "@p" + i;
                    var ty = decl.FirstOrDefault(x => x.name.Equals(n, StringComparison.OrdinalIgnoreCase)).type ?? "nvarchar";
                    parIndex[n.ToLowerInvariant()] = vals.Count; vals.Add(ps[i].value); types.Add(PgParamType(ty));
                }
            }
            parVals = vals; parTypes = types;
            try { Batch(sql, w, true); } finally { parIndex = null; }
        }
    }

    static List<(string name, string type)> ParseDecl(string decl)
    {
        var r = new List<(string, string)>(); var toks = Lexer.Lex(decl); int i = 0;
        while (toks[i].T == T.Var)
        {
            string n = toks[i++].V; if (toks[i].Is("AS")) i++;
            string ty = toks[i].V.ToLowerInvariant(); i++;
            for (int d = 0; toks[i].T != T.End && !(d == 0 && toks[i].T == T.Comma); i++) d += toks[i].T == T.LP ? 1 : toks[i].T == T.RP ? -1 : 0;
            r.Add((n, ty)); if (toks[i].T == T.Comma) i++;
        }
        return r;
    }

    static NpgsqlDbType PgParamType(string t) => t switch
    {
        "int" => NpgsqlDbType.Integer, "bigint" => NpgsqlDbType.Bigint, "smallint" or "tinyint" => NpgsqlDbType.Smallint,
        "bit" => NpgsqlDbType.Boolean, "float" => NpgsqlDbType.Double, "real" => NpgsqlDbType.Real,
        "decimal" or "numeric" or "money" or "smallmoney" => NpgsqlDbType.Numeric,
        "datetime" or "datetime2" or "smalldatetime" => NpgsqlDbType.Timestamp, "date" => NpgsqlDbType.Date, "time" => NpgsqlDbType.Time,
        "datetimeoffset" => NpgsqlDbType.TimestampTz, "uniqueidentifier" => NpgsqlDbType.Uuid,
        "varbinary" or "binary" or "image" => NpgsqlDbType.Bytea, _ => NpgsqlDbType.Unknown
    };

    void Tm(byte[] data, TokenWriter w)
    {
        // Only the request type is read here. The isolation level that a begin-transaction request
        // carries is ignored, and TranBegin always starts READ COMMITTED, while SQL Server applies
        // the level the client asked for.
        var r = new TdsReader(data); r.AllHeaders(); int type = r.U16();
        try
        {
            switch (type)
            {
                case 5: TranBegin(w); break;
                case 7: TranEnd(w, true); break;
                case 8:
                    {
                        int n = r.U8(); string sp = n > 0 ? Encoding.Unicode.GetString(r.Bytes(n)) : null;
                        if (sp != null) { tx?.Rollback("u_" + sp); } else TranEnd(w, false);
                        break;
                    }
                case 9: { int n = r.U8(); tx?.Save("u_" + Encoding.Unicode.GetString(r.Bytes(n))); break; }
            }
            w.Done(0, 0);
        }
        catch (SqlError e) { w.Message(true, e.Number, e.Message, e.Class); w.Done(2, 0); }
        catch (PostgresException e) { var (n, msg) = MapError(e); w.Message(true, n, msg); w.Done(2, 0); }
        catch (Exception e) when (e is NpgsqlException or InvalidOperationException) { w.Message(true, 50000, e.Message); w.Done(2, 0); }
    }

    void TranBegin(TokenWriter w)
    {
        // A second BEGIN while a transaction is open fails with 8525 in this stub. SQL Server
        // nests it instead: @@TRANCOUNT goes up, and only the outermost COMMIT commits.
        if (tx != null) throw new SqlError(8525, "Distributed transaction completed. Either enlist this session in a new transaction or the NULL transaction.");
        tx = pg.BeginTransaction(System.Data.IsolationLevel.ReadCommitted); txDesc = Interlocked.Increment(ref txCounter);
        w.EnvBin(8, BitConverter.GetBytes(txDesc), Array.Empty<byte>());
    }

    void TranEnd(TokenWriter w, bool commit)
    {
        if (tx == null) throw new SqlError(commit ? 3902 : 3903, commit ? "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION." : "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        try { if (commit) tx.Commit(); else tx.Rollback(); }
        finally { tx = null; w.EnvBin((byte)(commit ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(txDesc)); }
    }

    /// <summary>BEGIN TRAN / COMMIT / ROLLBACK / SAVE TRAN written in SQL text.</summary>
    public static Stmt TranStmt(List<Tok> t, int a, int b)
    {
        var k = t[a].Upper; int p = a + 1; string name = null;
        if (k == "BEGIN" || t[p].Is("TRAN") || t[p].Is("TRANSACTION") || t[p].Is("WORK")) p++;
        if (p < b && t[p].T != T.Semi) name = t[p++].V;
        if (p < b && t[p].T != T.Semi) throw Tr.Syntax(t[p]);
        return new Stmt
        {
            Run = (s, w) =>
            {
                switch (k)
                {
                    case "BEGIN": s.TranBegin(w); break;
                    case "COMMIT": s.TranEnd(w, true); break;
                    case "SAVE": s.tx?.Save("u_" + name); break;
                    default: if (name != null && s.tx != null) s.tx.Rollback("u_" + name); else s.TranEnd(w, false); break;
                }
            }
        };
    }

    // ------------------------------------------------------------------ batches
    void Batch(string sql, TokenWriter w, bool rpc)
    {
        byte doneTok = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            var toks = Lexer.Lex(sql);
            var nodes = Tr.Parse(toks);
            if (!rpc) { parIndex = null; parVals = new(); parTypes = new(); }
            varPg.Clear();
            // compile the whole batch first: a syntax error anywhere means nothing runs, as in SQL Server
            Compile(toks, nodes);
            batchNames = new();
            for (int i = 0; i < toks.Count; i++)
                if (toks[i].IsName && !Tr.IsKw(toks[i]) && toks[i + 1].T != T.LP) batchNames.TryAdd(toks[i].V.ToLowerInvariant(), toks[i].V);
            try { foreach (var n in nodes) Run(toks, n, w, doneTok); } catch (ReturnSignal) { }
            if (rpc) { w.ReturnStatus(0); w.Done(0, 0, 0xFE); } else w.Done(0, 0);
        }
        catch (Exception e) when (e is not ReturnSignal)
        {
            var (n, msg, cls) = e switch
            {
                SqlError s => (s.Number, s.Message, s.Class),
                PostgresException p => MapError(p) is var m ? (m.n, m.msg, (byte)16) : default,
                _ => (50000, e.Message, (byte)16)
            };
            if (e is not SqlError && e is not PostgresException) Console.Error.WriteLine("batch: " + e);
            if (tx != null && pg.State != System.Data.ConnectionState.Open) tx = null;
            w.Message(true, n, msg, cls);
            if (rpc) { w.ReturnStatus(-6); w.Done(2, 0, 0xFE); } else w.Done(2, 0);
        }
        finally { if (!rpc) parIndex = null; }
    }

    /// <summary>Runs one translated statement and writes its results; returns the rows affected.</summary>
    long Exec(Stmt st, TokenWriter w, byte doneTok)
    {
        if (st.Run != null) { st.Run(this, w); w.Done(1, 0, doneTok, 0xE0); return 0; }
        if (string.IsNullOrEmpty(st.Sql)) { w.Done(1, 0, doneTok, 0xE0); return 0; }
        if (tx != null) tx.Save("stub_stmt");
        long affected = 0;
        try
        {
            using (var cmd = Cmd(st.Sql))
            {
                using var rd = cmd.ExecuteReader();
                do
                {
                    if (rd.FieldCount > 0)
                    {
                        var cols = Describe(rd); var rows = new List<object[]>();
                        while (rd.Read())
                        {
                            var vals = new object[cols.Count];
                            for (int i = 0; i < vals.Length; i++) if (rd.IsDBNull(i)) cols[i].NotNull = false; else vals[i] = GetValue(rd, i, cols[i]);
                            rows.Add(vals);
                        }
                        w.ColMetadata(cols); foreach (var v in rows) w.Row(cols, v);
                        w.Done((ushort)(nocount ? 1 : 0x11), rows.Count, doneTok);
                    }
                } while (rd.NextResult());
                affected = Math.Max(rd.RecordsAffected, 0);
            }
            if (st.Post != null) using (var c = new NpgsqlCommand(st.Post, pg)) c.ExecuteNonQuery();
            if (tx != null) tx.Release("stub_stmt");
        }
        catch (PostgresException)
        {
            if (tx != null) tx.Rollback("stub_stmt");
            throw;
        }
        if (st.Sql.Contains("stub.names") || st.Sql.Contains("stub.databases")) Program.Reload(pg);
        if (!st.Dml && !st.Sql.StartsWith("SELECT")) ForgetAttrs();
        if (st.Dml) w.Done((ushort)(nocount ? 1 : 0x11), affected, doneTok, 0xC3);
        else if (!st.Sql.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) w.Done(1, 0, doneTok, 0xE0);
        return affected;
    }

    /// <summary>A command with the parameters/variables the statement uses, bound as $1, $2, …</summary>
    NpgsqlCommand Cmd(string sql)
    {
        var cmd = new NpgsqlCommand(sql, pg);
        foreach (int ix in stmtPars)
        {
            var v = parVals[ix]; var ty = parTypes[ix];
            if (v is DateTimeOffset o) v = o.UtcDateTime;
            if (ty == NpgsqlDbType.Date && v is DateTime dd) v = dd.Date;
            if (ty == NpgsqlDbType.Unknown && v != null && v is not string) v = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = ty, Value = v ?? DBNull.Value });
        }
        return cmd;
    }

    static object GetValue(NpgsqlDataReader rd, int i, Col c)
    {
        try { return rd.GetValue(i); }
        catch (InvalidCastException) { return c.Kind is K.Date or K.DateTime or K.DateTime2 ? (object)DateTime.MaxValue : rd.GetProviderSpecificValue(i)?.ToString(); }
    }

    List<Col> Describe(NpgsqlDataReader rd)
    {
        var r = new List<Col>();
        System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema = null;
        try { schema = rd.GetColumnSchema(); } catch (Exception) { }
        for (int i = 0; i < rd.FieldCount; i++)
        {
            string dt = rd.GetDataTypeName(i), nm = rd.GetName(i);
            var c = new Col { Name = Recase(nm) };
            int paren = dt.IndexOf('('); string baseT = paren < 0 ? dt : dt[..paren].Trim();
            int[] facets = paren < 0 ? Array.Empty<int>() : dt[(paren + 1)..dt.IndexOf(')')].Split(',').Select(int.Parse).ToArray();
            if (dt.EndsWith("with time zone")) baseT += " tz";
            c.Kind = baseT switch
            {
                "boolean" => K.Bit, "smallint" => K.I2, "integer" => K.I4, "bigint" => K.I8, "real" => K.F4, "double precision" => K.F8,
                "numeric" => K.Dec, "timestamp without time zone" or "timestamp" => K.DateTime, "timestamp with time zone" or "timestamp tz" => K.Dto,
                "date" => K.Date, "time without time zone" or "time" or "interval" => K.Time, "uuid" => K.Guid, "bytea" => K.VarBinary,
                "character varying" or "character" when facets.Length > 0 && facets[0] <= 4000 => K.NVarChar,
                _ => K.NText
            };
            if (c.Kind == K.NVarChar) c.Len = facets[0];
            if (schema != null && schema[i].TableOID != 0 && schema[i].ColumnAttributeNumber is short att && Attrs(schema[i].TableOID).TryGetValue(att, out var a))
            { c.NotNull = a.Item1; c.Identity = a.Item2; if (a.Item3 && c.Kind == K.I2) c.Kind = K.I1; }
            if (c.Kind == K.Dec) { if (facets.Length > 0) { c.Prec = Math.Min(facets[0], 38); c.Scale = facets.Length > 1 ? facets[1] : 0; } else c.Scale = 10; }
            r.Add(c);
        }
        return r;
    }

    /// <summary>NOT NULL / IDENTITY of a table's columns (read on a separate session: this one is busy with the reader).</summary>
    static readonly System.Collections.Concurrent.ConcurrentDictionary<uint, Dictionary<short, (bool notNull, bool identity, bool tinyint)>> attrs = new();
    public static void ForgetAttrs() => attrs.Clear();
    static Dictionary<short, (bool, bool, bool)> Attrs(uint oid) => attrs.GetOrAdd(oid, o =>
    {
        var d = new Dictionary<short, (bool, bool, bool)>();
        try
        {
            using var c = new NpgsqlConnection(Program.PgConn); c.Open();
            using var cmd = new NpgsqlCommand("SELECT attnum, attnotnull, attidentity <> '', atttypid = 'stub.tinyint'::regtype FROM pg_attribute WHERE attrelid = $1 AND attnum > 0", c);
            cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Oid, Value = o });
            using var r = cmd.ExecuteReader(); while (r.Read()) d[r.GetInt16(0)] = (r.GetBoolean(1), r.GetBoolean(2), r.GetBoolean(3));
        }
        catch (NpgsqlException) { }
        return d;
    });

    string Recase(string n)
    {
        if (n == "?column?") return "";
        if (batchNames != null && batchNames.TryGetValue(n, out var o)) return o;
        if (Program.Names.TryGetValue(n, out o)) return o;
        if (n is "count" or "coalesce" or "case" or "getdate" or "ident" or "exists" or "sum" or "max" or "min" or "avg" or "left" or "right" or "ltrim" or "rtrim" or "datediff" or "dateadd" or "len") return "";
        return n;
    }

    // ------------------------------------------------------------------ PostgreSQL errors -> SQL Server errors
    (int n, string msg) MapError(PostgresException e)
    {
        string M(string pat) { var m = System.Text.RegularExpressions.Regex.Match(e.MessageText, pat); return m.Success ? Orig(m.Groups[1].Value) : ""; }
        string Orig(string s) => batchNames != null && batchNames.TryGetValue(s, out var o) ? o : Program.Names.TryGetValue(s, out o) ? o : s;
        return e.SqlState switch
        {
            "42601" => (102, $"Incorrect syntax near '{M("at or near \"([^\"]*)\"")}'."),
            "42P01" => (208, $"Invalid object name '{M("relation \"(?:[^\"]*\\.)?([^\"]*)\"")}'."),
            "42703" => (207, $"Invalid column name '{M("column \"?(?:[^\" ]*\\.)?([^\" ]*)\"? (?:of relation .* )?does not exist")}'."),
            "23505" => e.ConstraintName != null && e.ConstraintName.StartsWith("pk", StringComparison.OrdinalIgnoreCase)
                ? (2627, $"Violation of PRIMARY KEY constraint '{Orig(e.ConstraintName)}'. Cannot insert duplicate key in object 'dbo.{Orig(e.TableName)}'. {e.Detail}")
                : (2601, $"Cannot insert duplicate key row in object 'dbo.{Orig(e.TableName)}' with unique index '{Orig(e.ConstraintName)}'. {e.Detail}"),
            "23503" => (547, $"The statement conflicted with the FOREIGN KEY constraint \"{Orig(e.ConstraintName)}\". The conflict occurred in table \"dbo.{Orig(e.TableName)}\". {e.Detail}"),
            "23502" => (515, $"Cannot insert the value NULL into column '{Orig(e.ColumnName)}', table '{Orig(e.TableName)}'; column does not allow nulls. INSERT fails."),
            "23514" => (547, $"The statement conflicted with the CHECK constraint \"{Orig(e.ConstraintName)}\"."),
            "42704" => (3728, $"'{M("\"([^\"]*)\"")}' is not a constraint."),
            "42701" => (2705, $"Column names in each table must be unique. Column name '{M("column \"([^\"]*)\"")}' is specified more than once."),
            "22001" => (8152, "String or binary data would be truncated."),
            "42P07" or "42710" or "42723" or "42P06" => (2714, $"There is already an object named '{M("\"([^\"]*)\"")}' in the database."),
            "42883" => (195, $"'{M("function (?:[^ ]*\\.)?([^ (]*)\\(")}' is not a recognized built-in function name. ({e.MessageText})"),
            "22P02" or "22007" or "22008" or "22003" or "22018" => (245, "Conversion failed: " + e.MessageText),
            "22012" => (8134, "Divide by zero error encountered."),
            "428C9" => (544, $"Cannot insert explicit value for identity column '{M("column \"([^\"]*)\"")}' when IDENTITY_INSERT is set to OFF."),
            "42702" => (209, $"Ambiguous column name '{M("\"([^\"]*)\"")}'."),
            "42803" => (8120, "Column is invalid in the select list because it is not contained in either an aggregate function or the GROUP BY clause. (" + e.MessageText + ")"),
            "2BP01" => (3726, "Could not drop object because it is referenced by a FOREIGN KEY constraint. (" + e.MessageText + ")"),
            "42804" or "42725" or "42846" => (206, "Operand type clash: " + e.MessageText),
            "40P01" => (1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction."),
            _ => (50000, e.MessageText)
        };
    }
}
