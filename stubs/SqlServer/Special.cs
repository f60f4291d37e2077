// Stand-in for Microsoft SQL Server used to run the suite on Linux: statements run by the stand-in itself
// (SET options, USE, CREATE/DROP DATABASE, BACKUP/RESTORE to its own files, EXEC).
using System.Diagnostics;
using System.Text;
using System.Text.Json;
using Npgsql;

namespace SqlStub;

partial class Session
{
    static readonly HashSet<string> OnOff = new(StringComparer.OrdinalIgnoreCase) {
        "ANSI_NULLS","QUOTED_IDENTIFIER","ANSI_PADDING","ANSI_WARNINGS","ARITHABORT","CONCAT_NULL_YIELDS_NULL","NUMERIC_ROUNDABORT",
        "ANSI_NULL_DFLT_ON","ANSI_NULL_DFLT_OFF","ANSI_DEFAULTS","XACT_ABORT","IMPLICIT_TRANSACTIONS","FMTONLY","NO_BROWSETABLE","CURSOR_CLOSE_ON_COMMIT",
        "NOEXEC","PARSEONLY","SHOWPLAN_ALL","SHOWPLAN_TEXT","SHOWPLAN_XML","STATISTICS","FORCEPLAN","NOCOUNT","REMOTE_PROC_TRANSACTIONS","XML"};
    static readonly HashSet<string> Valued = new(StringComparer.OrdinalIgnoreCase) { "DATEFORMAT", "DATEFIRST", "LANGUAGE", "LOCK_TIMEOUT", "TEXTSIZE", "DEADLOCK_PRIORITY", "QUERY_GOVERNOR_COST_LIMIT", "ROWCOUNT", "CONTEXT_INFO" };

    /// <summary>Value of a literal, @parameter or name token.</summary>
    string Val(Tok k) => k.T switch
    {
        T.Str or T.Word or T.QName or T.Num => k.V,
        T.Var => parIndex != null && parIndex.TryGetValue(k.V.ToLowerInvariant(), out int i) ? Convert.ToString(parVals[i]) : throw new SqlError(137, $"Must declare the scalar variable \"{k.V}\".", 15),
        _ => throw Tr.Syntax(k)
    };

    public static Stmt Special(Tr tr, List<Tok> t, int a, int b)
    {
        var k = t[a]; int p = a + 1;
        void End(int q) { if (q < b && t[q].T != T.Semi) throw Tr.Syntax(t[q]); }
        switch (k.Upper)
        {
            case "SET":
                {
                    if (t[p].T == T.Var) throw new SqlError(137, $"Must declare the scalar variable \"{t[p].V}\".", 15);
                    // SET TRANSACTION ISOLATION LEVEL is skipped to the end of the statement and
                    // has no effect here, unlike SQL Server, which changes the session's isolation
                    // level.
                    if (t[p].Is("TRANSACTION")) { while (p < b && t[p].T != T.Semi) p++; return new Stmt(); }
                    if (t[p].Is("IDENTITY_INSERT"))
                    {
                        p++; var (schema, name) = tr.ObjPublic(ref p);
                        bool on = t[p].Is("ON"); if (!on && !t[p].Is("OFF")) throw Tr.Syntax(t[p]); End(p + 1);
                        return new Stmt
                        {
                            Run = (s, w) =>
                            {
                                using (var c = new NpgsqlCommand($"SELECT count(*) FROM pg_attribute WHERE attrelid = to_regclass($1) AND attidentity <> ''", s.pg))
                                {
                                    c.Parameters.AddWithValue(Tr.Q(schema) + "." + Tr.Q(name));
                                    if (Convert.ToInt64(c.ExecuteScalar()) == 0) throw new SqlError(8106, $"Table '{name}' does not have the identity property. Cannot perform SET operation.");
                                }
                                if (on && s.identIns != null && (s.identIns.Value.schema != schema || !s.identIns.Value.table.Equals(name, StringComparison.OrdinalIgnoreCase)))
                                    throw new SqlError(8107, $"IDENTITY_INSERT is already ON for table '{s.identIns.Value.table}'. Cannot perform SET operation for table '{name}'.");
                                s.identIns = on ? (schema, name) : null;
                            }
                        };
                    }
                    // Valued options such as ROWCOUNT, DATEFORMAT, LANGUAGE or LOCK_TIMEOUT are
                    // accepted and ignored, with a value of exactly one token. SQL Server applies
                    // them, for example SET ROWCOUNT limits the rows returned.
                    if (t[p].T == T.Word && Valued.Contains(t[p].V)) { End(p + 2); return new Stmt(); }
                    bool nc = false;
                    while (true)
                    {
                        if (!(t[p].T == T.Word && OnOff.Contains(t[p].V))) throw Tr.Syntax(t[p]);
                        if (t[p].Is("NOCOUNT")) nc = true;
                        if (t[p].Is("STATISTICS")) p++;
                        p++; if (t[p].T == T.Comma) { p++; continue; }
                        break;
                    }
                    bool val = t[p].Is("ON"); if (!val && !t[p].Is("OFF")) throw Tr.Syntax(t[p]); End(p + 1);
                    // Of all the ON/OFF options, only NOCOUNT changes anything in this stub.
                    // XACT_ABORT, IMPLICIT_TRANSACTIONS, FMTONLY, NOEXEC, SHOWPLAN and the rest
                    // are accepted and dropped, whereas SQL Server honours them.
                    return new Stmt { Run = (s, w) => { if (nc) s.nocount = val; } };
                }
            case "USE":
                {
                    string n = t[p].V; End(p + 1);
                    return new Stmt
                    {
                        Run = (s, w) =>
                        {
                            string old = s.db; s.SchemaOf(n); s.SetDb(Program.Dbs[n.ToLowerInvariant()].name);
                            w.EnvStr(1, s.db, old); w.EnvBin(7, CollationOf(s.db), Array.Empty<byte>()); w.Message(false, 5701, $"Changed database context to '{s.db}'.", 0);
                        }
                    };
                }
            case "BACKUP":
                {
                    if (!t[p].Is("DATABASE")) throw Tr.Syntax(t[p]);
                    var dbt = t[p + 1]; p += 2; if (!t[p].Is("TO") || !t[p + 1].Is("DISK") || !t[p + 2].IsOp("=")) throw Tr.Syntax(t[p]);
                    // Every WITH option of BACKUP is skipped unread, while SQL Server acts on
                    // options such as INIT or COMPRESSION.
                    var ft = t[p + 3]; p += 4; if (t[p].Is("WITH")) p = b; End(p);
                    return new Stmt { Run = (s, w) => s.Backup(s.Val(dbt), s.Val(ft), w) };
                }
            case "RESTORE":
                {
                    string kind = t[p].Upper; Tok dbt = null; p++;
                    if (kind == "DATABASE") dbt = t[p++];
                    else if (kind is not ("FILELISTONLY" or "HEADERONLY" or "VERIFYONLY")) throw Tr.Syntax(t[p - 1]);
                    if (!t[p].Is("FROM") || !t[p + 1].Is("DISK") || !t[p + 2].IsOp("=")) throw Tr.Syntax(t[p]);
                    var ft = t[p + 3]; p += 4; var moves = new List<(Tok, Tok)>(); bool replace = false;
                    if (t[p].Is("WITH"))
                    {
                        p++;
                        while (p < b && t[p].T != T.Semi)
                        {
                            // For MOVE, only the logical name is kept and checked later. The
                            // physical target path is dropped, whereas SQL Server places the
                            // restored file at that path.
                            if (t[p].Is("MOVE")) { if (!t[p + 2].Is("TO")) throw Tr.Syntax(t[p + 2]); moves.Add((t[p + 1], t[p + 3])); p += 4; }
                            else if (t[p].Is("REPLACE")) { replace = true; p++; }
                            else if (t[p].IsName && t[p + 1].IsOp("=")) p += 3;
                            else if (t[p].IsName) p++;
                            else throw Tr.Syntax(t[p]);
                            if (t[p].T == T.Comma) p++;
                        }
                    }
                    End(p);
                    return new Stmt { Run = (s, w) => s.Restore(kind, dbt == null ? null : s.Val(dbt), s.Val(ft), moves.Select(m => s.Val(m.Item1)).ToList(), replace, w) };
                }
            case "EXEC": case "EXECUTE":
                {
                    var sb = new StringBuilder(); while (p < b && (t[p].IsName || t[p].T == T.Dot)) sb.Append(t[p++].V.Replace("[", ""));
                    string proc = sb.ToString();
                    // EXEC always fails with 2812 here, even for procedures SQL Server would have,
                    // since the stub runs no stored procedures.
                    return new Stmt { Run = (s, w) => throw new SqlError(2812, $"Could not find stored procedure '{proc}'.") };
                }
        }
        throw new SqlError(156, $"Incorrect syntax near the keyword '{k.V}'.", 15);
    }

    public static Stmt CreateDatabase(Tr tr, List<Tok> t, int p, int b)
    {
        string name = t[p++].V, coll = "SQL_Latin1_General_CP1_CI_AS";
        if (p < b && t[p].Is("COLLATE")) { coll = t[p + 1].V; p += 2; }
        // Anything after the name other than COLLATE is a syntax error in this stub, while SQL
        // Server also accepts file options such as ON and LOG ON.
        if (p < b && t[p].T != T.Semi) throw Tr.Syntax(t[p]);
        return new Stmt
        {
            Run = (s, w) =>
            {
                Program.Reload(s.pg);
                if (Program.Dbs.ContainsKey(name.ToLowerInvariant())) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
                s.Sql($"CREATE SCHEMA {Tr.Q(name)}; INSERT INTO stub.databases(name, schema, coll) VALUES ({Tr.Lit(name)}, {Tr.Lit(name.ToLowerInvariant())}, {Tr.Lit(coll)})");
                Program.Reload(s.pg);
            }
        };
    }

    public static Stmt DropDatabase(Tr tr, List<Tok> t, int p, int b, bool ifExists)
    {
        // Only one database name is taken. SQL Server's DROP DATABASE also accepts a
        // comma-separated list.
        string name = t[p++].V; if (p < b && t[p].T != T.Semi) throw Tr.Syntax(t[p]);
        return new Stmt
        {
            Run = (s, w) =>
            {
                Program.Reload(s.pg);
                if (!Program.Dbs.TryGetValue(name.ToLowerInvariant(), out var i)) { if (ifExists) return; throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission."); }
                if (i.id <= 4) throw new SqlError(3708, $"Cannot drop the database '{name}' because it is a system database.");
                if (s.db.Equals(i.name, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3702, $"Cannot drop database \"{name}\" because it is currently in use.");
                s.Sql($"DROP SCHEMA {Tr.Q(i.schema)} CASCADE; DELETE FROM stub.databases WHERE id = {i.id}; DELETE FROM stub.defaults WHERE schema = {Tr.Lit(i.schema)}");
                Program.Reload(s.pg);
            }
        };
    }

    void Sql(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    // ------------------------------------------------------------------ BACKUP / RESTORE
    // A backup file is the stand-in's own format: a first line "-- SQLSTUB BACKUP {json header}" naming the database,
    // its logical files, default-constraint names and original spellings, then pg_dump's SQL for the database's schema.
    record Header(string Database, string Schema, string[] LogicalNames, string[][] Defaults, DateTime Date);

    static string LocalPath(string f) => f.Replace('\\', '/');

    void Backup(string name, string file, TokenWriter w)
    {
        string schema = SchemaOf(name); var info = Program.Dbs[name.ToLowerInvariant()];
        string path = LocalPath(file);
        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!Directory.Exists(dir))
        {
            w.Message(true, 3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
            throw new SqlError(3013, "BACKUP DATABASE is terminating abnormally.");
        }
        var defs = new List<string[]>();
        using (var c = new NpgsqlCommand("SELECT name, tbl, col FROM stub.defaults WHERE schema = $1", pg))
        {
            c.Parameters.AddWithValue(schema);
            using var r = c.ExecuteReader(); while (r.Read()) defs.Add(new[] { r.GetString(0), r.GetString(1), r.GetString(2) });
        }
        var (code, dump, err) = Tool("pg_dump", $"-h 127.0.0.1 -p {Program.PgPort} -U postgres -d postgres --no-owner --no-privileges -n {Tr.Q(schema)}", null);
        if (code != 0) throw new SqlError(3013, "BACKUP DATABASE is terminating abnormally. " + err);
        var h = new Header(info.name, schema, new[] { info.name, info.name + "_log" }, defs.ToArray(), DateTime.Now);
        // The file written is a text header line followed by pg_dump SQL, not SQL Server's backup
        // media format, so only this stub can restore it.
        File.WriteAllText(path, "-- SQLSTUB BACKUP " + JsonSerializer.Serialize(h) + "\n" + dump);
        w.Message(false, 4035, $"Processed {dump.Length / 8192 + 1} pages for database '{info.name}', file '{info.name}' on file 1.", 0);
        w.Message(false, 3014, $"BACKUP DATABASE successfully processed {dump.Length / 8192 + 1} pages.", 0);
    }

    static (int, string, string) Tool(string exe, string args, string stdin)
    {
        var psi = new ProcessStartInfo(Path.Combine(Program.PgBin, exe), args) { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = stdin != null, UseShellExecute = false };
        using var p = Process.Start(psi);
        var err = p.StandardError.ReadToEndAsync();
        if (stdin != null) { p.StandardInput.Write(stdin); p.StandardInput.Close(); }
        string o = p.StandardOutput.ReadToEnd(); p.WaitForExit();
        return (p.ExitCode, o, err.Result);
    }

    Header ReadHeader(string file, out string dump)
    {
        string path = LocalPath(file);
        if (!File.Exists(path))
        {
            throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
        }
        var text = File.ReadAllText(path); int nl = text.IndexOf('\n');
        if (!text.StartsWith("-- SQLSTUB BACKUP ") || nl < 0) throw new SqlError(3241, "The media family on device '" + file + "' is incorrectly formed. SQL Server cannot process this media family.");
        dump = text[(nl + 1)..];
        return JsonSerializer.Deserialize<Header>(text[18..nl]);
    }

    void Restore(string kind, string name, string file, List<string> moves, bool replace, TokenWriter w)
    {
        var h = ReadHeader(file, out var dump);
        if (kind == "VERIFYONLY") { w.Message(false, 3262, $"The backup set on file 1 is valid.", 0); return; }
        if (kind == "FILELISTONLY" || kind == "HEADERONLY")
        {
            // These result sets carry only a handful of the columns that SQL Server returns for
            // RESTORE FILELISTONLY and HEADERONLY.
            var cols = kind == "FILELISTONLY"
                ? new List<Col> { new() { Name = "LogicalName", Kind = K.NVarChar, Len = 128 }, new() { Name = "PhysicalName", Kind = K.NVarChar, Len = 260 }, new() { Name = "Type", Kind = K.NVarChar, Len = 1 },
                    new() { Name = "FileGroupName", Kind = K.NVarChar, Len = 128 }, new() { Name = "Size", Kind = K.Dec, Prec = 20 }, new() { Name = "MaxSize", Kind = K.Dec, Prec = 20 }, new() { Name = "FileId", Kind = K.I8 } }
                : new List<Col> { new() { Name = "BackupName", Kind = K.NVarChar, Len = 128 }, new() { Name = "BackupType", Kind = K.I2 }, new() { Name = "ServerName", Kind = K.NVarChar, Len = 128 },
                    new() { Name = "DatabaseName", Kind = K.NVarChar, Len = 128 }, new() { Name = "BackupStartDate", Kind = K.DateTime }, new() { Name = "BackupFinishDate", Kind = K.DateTime } };
            w.ColMetadata(cols);
            if (kind == "FILELISTONLY")
            {
                w.Row(cols, new object[] { h.LogicalNames[0], $"{Program.DataDir}/{h.Database}.mdf", "D", "PRIMARY", 8388608m, 35184372080640m, 1L });
                w.Row(cols, new object[] { h.LogicalNames[1], $"{Program.DataDir}/{h.Database}_log.ldf", "L", null, 8388608m, 2199023255552m, 2L });
            }
            else w.Row(cols, new object[] { null, (short)1, "STANDIN", h.Database, h.Date, h.Date });
            w.Done(0x11, kind == "FILELISTONLY" ? 2 : 1);
            return;
        }
        foreach (var m in moves)
            if (!h.LogicalNames.Contains(m, StringComparer.OrdinalIgnoreCase))
            {
                w.Message(true, 3234, $"Logical file '{m}' is not part of database '{name}'. Use RESTORE FILELISTONLY to list the logical file names.");
                throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
            }
        Program.Reload(pg);
        bool exists = Program.Dbs.TryGetValue(name.ToLowerInvariant(), out var cur);
        if (exists && !replace && !cur.name.Equals(h.Database, StringComparison.OrdinalIgnoreCase))
        {
            w.Message(true, 3154, $"The backup set holds a backup of a database other than the existing '{name}' database.");
            throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
        }
        if (exists && db.Equals(cur.name, StringComparison.OrdinalIgnoreCase))
        {
            w.Message(true, 3101, "Exclusive access could not be obtained because the database is in use.");
            throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
        }
        string target = exists ? cur.schema : name.ToLowerInvariant(), old = h.Schema, parked = null;
        lock (typeof(Session))
        {
            try
            {
                if (exists) Sql($"DROP SCHEMA IF EXISTS {Tr.Q(target)} CASCADE");
                if (old != target && SchemaExists(old)) { parked = "stub_parked_" + Guid.NewGuid().ToString("N"); Sql($"ALTER SCHEMA {Tr.Q(old)} RENAME TO {Tr.Q(parked)}"); }
                var (code, _, err) = Tool("psql", $"-h 127.0.0.1 -p {Program.PgPort} -U postgres -d postgres -X -q -1 -v ON_ERROR_STOP=1", dump);
                if (code != 0) throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally. " + err);
                if (old != target) Sql($"ALTER SCHEMA {Tr.Q(old)} RENAME TO {Tr.Q(target)}");
                var fixes = new List<string>();
                using (var c = new NpgsqlCommand("SELECT p.oid::regprocedure::text FROM pg_proc p WHERE p.pronamespace = to_regnamespace($1)", pg))
                {
                    c.Parameters.AddWithValue(Tr.Q(target));
                    using var r = c.ExecuteReader(); while (r.Read()) fixes.Add($"ALTER FUNCTION {r.GetString(0)} SET search_path = {Tr.Q(target)}, stub, public;");
                }
                var sb = new StringBuilder(string.Concat(fixes));
                sb.Append($"DELETE FROM stub.defaults WHERE schema = {Tr.Lit(target)};");
                foreach (var d in h.Defaults) sb.Append($"INSERT INTO stub.defaults VALUES ({Tr.Lit(target)}, {Tr.Lit(d[0])}, {Tr.Lit(d[1])}, {Tr.Lit(d[2])});");
                if (!exists) sb.Append($"INSERT INTO stub.databases(name, schema) VALUES ({Tr.Lit(name)}, {Tr.Lit(target)});");
                Sql(sb.ToString());
            }
            finally
            {
                if (parked != null) Sql($"ALTER SCHEMA {Tr.Q(parked)} RENAME TO {Tr.Q(old)}");
                Program.Reload(pg);
            }
        }
        w.Message(false, 3014, $"RESTORE DATABASE successfully processed {dump.Length / 8192 + 1} pages.", 0);
    }

    bool SchemaExists(string s)
    {
        using var c = new NpgsqlCommand("SELECT count(*) FROM pg_namespace WHERE nspname = $1", pg);
        c.Parameters.AddWithValue(s); return Convert.ToInt64(c.ExecuteScalar()) > 0;
    }
}
