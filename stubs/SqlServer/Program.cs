// Stand-in for Microsoft SQL Server used to run the suite on Linux: settings, PostgreSQL catalog set-up and the
// TCP listener (one thread and one PostgreSQL session per client connection).
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Npgsql;

namespace SqlStub;

static class Program
{
    public static string User = "sa", Password = "Heslo.123", BackupDir, DataDir, PgBin, PgConn;
    public static int Port = 1433, PgPort = 54329;
    /// <summary>lower-case name -> spelling used when the object was created (tables, columns, functions).</summary>
    public static readonly ConcurrentDictionary<string, string> Names = new();
    /// <summary>lower-case database name -> (name, PostgreSQL schema).</summary>
    public static readonly ConcurrentDictionary<string, (string name, string schema, int id, string coll)> Dbs = new();

    static void Main()
    {
        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        string data = Environment.GetEnvironmentVariable("SQLSTUB_DATA") ?? "/tmp/sqlstub";
        var file = Path.Combine(AppContext.BaseDirectory, "settings.json");
        if (!File.Exists(file)) file = Path.Combine(Directory.GetCurrentDirectory(), "settings.json");
        var cfg = File.Exists(file) ? JsonDocument.Parse(File.ReadAllText(file)).RootElement : default;
        string S(string key, string env, string def)
        {
            var e = Environment.GetEnvironmentVariable(env);
            if (!string.IsNullOrEmpty(e)) return e;
            if (cfg.ValueKind == JsonValueKind.Object && cfg.TryGetProperty(key, out var v) && v.ToString() != "") return v.ToString();
            return def;
        }
        User = S("User", "SQLSTUB_USER", User); Password = S("Password", "SQLSTUB_PASSWORD", Password);
        Port = int.Parse(S("Port", "SQLSTUB_PORT", "1433")); PgPort = int.Parse(S("PgPort", "SQLSTUB_PGPORT", "54329"));
        BackupDir = S("BackupDirectory", "SQLSTUB_BACKUPDIR", Path.Combine(data, "backup"));
        DataDir = S("DataDirectory", "SQLSTUB_DATADIR", Path.Combine(data, "data"));
        PgBin = S("PgBin", "SQLSTUB_PGBIN", Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => d.Length).ThenBy(d => d).LastOrDefault() + "/bin");
        Directory.CreateDirectory(BackupDir); Directory.CreateDirectory(DataDir);
        PgConn = $"Host=127.0.0.1;Port={PgPort};Username=postgres;Database=postgres;Maximum Pool Size=500;Timeout=30;Command Timeout=0;Include Error Detail=true";

        using (var c = new NpgsqlConnection(PgConn))
        {
            c.Open();
            using (var cmd = new NpgsqlCommand(Bootstrap, c)) cmd.ExecuteNonQuery();
            // These two keys are all that master.xp_instance_regread in the bootstrap reads. That
            // function ignores its key, path and output arguments, maps the value names
            // BackupDirectory and DefaultData to these keys and returns NULL for any other name,
            // whereas SQL Server's xp_instance_regread reads the named registry value.
            using (var cmd = new NpgsqlCommand("INSERT INTO stub.settings VALUES ('backupdir', $1), ('datadir', $2) ON CONFLICT (key) DO UPDATE SET value = EXCLUDED.value", c))
            { cmd.Parameters.AddWithValue(BackupDir); cmd.Parameters.AddWithValue(DataDir); cmd.ExecuteNonQuery(); }
            Reload(c);
        }
        var l = new TcpListener(IPAddress.Loopback, Port);
        l.Start(200);
        try { var l6 = new TcpListener(IPAddress.IPv6Loopback, Port); l6.Start(200); new Thread(() => Accept(l6)) { IsBackground = true }.Start(); } catch (SocketException) { }
        new Thread(Browser) { IsBackground = true }.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{Port}, PostgreSQL port {PgPort}");
        Accept(l);
    }

    /// <summary>SQL Server Browser (UDP 1434): answers "host\\INSTANCE" look-ups with this stand-in's TCP port.</summary>
    static void Browser()
    {
        try
        {
            using var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, int.Parse(Environment.GetEnvironmentVariable("SQLSTUB_BROWSERPORT") ?? "1434")));
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0); var q = u.Receive(ref from);
                if (q.Length == 0 || q[0] is < 2 or > 4) continue;
                // A type-4 request is answered for any instance name, as if it existed, with this
                // stub's port and a fixed server name and version. Types 2 and 3 are answered as
                // MSSQLSERVER. The SQL Server Browser service replies only for instances installed
                // on the host.
                string inst = q[0] == 4 ? System.Text.Encoding.ASCII.GetString(q, 1, q.Length - 1).TrimEnd('\0').ToUpperInvariant() : "MSSQLSERVER";
                var text = System.Text.Encoding.ASCII.GetBytes($"ServerName;STANDIN;InstanceName;{inst};IsClustered;No;Version;15.0.2000.5;tcp;{Port};;");
                var a = new byte[text.Length + 3]; a[0] = 5; a[1] = (byte)text.Length; a[2] = (byte)(text.Length >> 8); text.CopyTo(a, 3);
                u.Send(a, a.Length, from);
            }
        }
        catch (SocketException e) { Console.Error.WriteLine("SQL Browser stand-in not started: " + e.Message); }
    }

    static void Accept(TcpListener l)
    {
        while (true)
        {
            var client = l.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    public static void Reload(NpgsqlConnection c)
    {
        using (var cmd = new NpgsqlCommand("SELECT lname, oname FROM stub.names", c))
        using (var r = cmd.ExecuteReader()) while (r.Read()) Names[r.GetString(0)] = r.GetString(1);
        var dbs = new Dictionary<string, (string, string, int, string)>();
        using (var cmd = new NpgsqlCommand("SELECT name, schema, id, coll FROM stub.databases", c))
        using (var r = cmd.ExecuteReader()) while (r.Read()) dbs[r.GetString(0).ToLowerInvariant()] = (r.GetString(0), r.GetString(1), r.GetInt32(2), r.GetString(3));
        foreach (var k in Dbs.Keys) if (!dbs.ContainsKey(k)) Dbs.TryRemove(k, out _);
        foreach (var kv in dbs) Dbs[kv.Key] = kv.Value;
    }

    /// <summary>Objects the translation relies on: Czech case-insensitive collation, bit/int operators, T-SQL functions,
    /// the database registry and the catalog views (master.dbo.sysdatabases, sys.*, INFORMATION_SCHEMA).</summary>
    const string Bootstrap = """
DO $b$ BEGIN
IF NOT EXISTS (SELECT 1 FROM pg_namespace WHERE nspname = 'stub') THEN
CREATE COLLATION public.cs_ci (provider = icu, locale = 'cs-CZ-u-ks-level2', deterministic = false);
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;
CREATE SCHEMA stub; CREATE SCHEMA master; CREATE SCHEMA tempdb; CREATE SCHEMA model; CREATE SCHEMA msdb; CREATE SCHEMA sys;
CREATE TABLE stub.databases(id int GENERATED BY DEFAULT AS IDENTITY (START WITH 5) PRIMARY KEY, name text COLLATE cs_ci UNIQUE NOT NULL,
  schema text NOT NULL, coll text NOT NULL DEFAULT 'SQL_Latin1_General_CP1_CI_AS', created timestamp(3) NOT NULL DEFAULT localtimestamp(3));
INSERT INTO stub.databases(id, name, schema) VALUES (1, 'master', 'master'), (2, 'tempdb', 'tempdb'), (3, 'model', 'model'), (4, 'msdb', 'msdb');
CREATE TABLE stub.defaults(schema text, name text, tbl text, col text, PRIMARY KEY (schema, name));
CREATE TABLE stub.names(lname text PRIMARY KEY, oname text NOT NULL);
CREATE TABLE stub.settings(key text PRIMARY KEY, value text);
CREATE FUNCTION stub.b_eq_i(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION stub.i_eq_b(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION stub.b_ne_i(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION stub.i_ne_b(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE FUNCTION stub.i_xor_b(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE FUNCTION stub.b_xor_i(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($2 <> 0) <> $1';
CREATE FUNCTION stub.b_xor_b(boolean, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> $2';
CREATE OPERATOR stub.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = stub.b_eq_i, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR stub.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = stub.i_eq_b, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR stub.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = stub.b_ne_i, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR stub.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = stub.i_ne_b, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR stub.# (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = stub.i_xor_b);
CREATE OPERATOR stub.# (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = stub.b_xor_i);
CREATE OPERATOR stub.# (LEFTARG = boolean, RIGHTARG = boolean, FUNCTION = stub.b_xor_b);
CREATE OPERATOR stub.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat);
END IF; END $b$;
UPDATE pg_cast SET castcontext = 'a' WHERE castcontext <> 'a' AND casttarget IN ('int2'::regtype, 'int4'::regtype, 'int8'::regtype) AND castsource = 'bool'::regtype;
DO $b$ BEGIN
 CREATE FUNCTION stub.b2i2(boolean) RETURNS smallint LANGUAGE sql IMMUTABLE AS 'SELECT $1::int::smallint';
 CREATE FUNCTION stub.b2i8(boolean) RETURNS bigint LANGUAGE sql IMMUTABLE AS 'SELECT $1::int::bigint';
 CREATE FUNCTION stub.b2f8(boolean) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT $1::int::double precision';
 CREATE CAST (boolean AS smallint) WITH FUNCTION stub.b2i2(boolean) AS ASSIGNMENT;
 CREATE CAST (boolean AS bigint) WITH FUNCTION stub.b2i8(boolean) AS ASSIGNMENT;
 CREATE CAST (boolean AS double precision) WITH FUNCTION stub.b2f8(boolean) AS ASSIGNMENT;
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $b$;
DO $b$ BEGIN CREATE DOMAIN stub.tinyint AS smallint CHECK (VALUE >= 0 AND VALUE <= 255); EXCEPTION WHEN duplicate_object THEN NULL; END $b$;
CREATE OR REPLACE FUNCTION stub.getdate() RETURNS timestamp(3) LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp(3)';
CREATE OR REPLACE FUNCTION stub.ident() RETURNS bigint LANGUAGE plpgsql AS 'BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END';
CREATE OR REPLACE FUNCTION stub.len(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION stub.parsename(text, int) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT (string_to_array($1 COLLATE "C", '.'))[cardinality(string_to_array($1 COLLATE "C", '.')) + 1 - $2]$$;
CREATE OR REPLACE FUNCTION stub.datalength(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT octet_length(convert_to($1, ''UTF8''))';
CREATE OR REPLACE FUNCTION stub.charindex(text, text, int DEFAULT 1) RETURNS int LANGUAGE sql IMMUTABLE AS
 'SELECT CASE WHEN strpos(lower(substr($2, greatest($3, 1))), lower($1)) = 0 THEN 0 ELSE strpos(lower(substr($2, greatest($3, 1))), lower($1)) + greatest($3, 1) - 1 END';
CREATE OR REPLACE FUNCTION stub.space(int) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat('' '', $1)';
CREATE OR REPLACE FUNCTION stub.replicate(text, int) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT repeat($1, $2)';
CREATE OR REPLACE FUNCTION stub.round(double precision, int) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION stub.year(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::int';
CREATE OR REPLACE FUNCTION stub.month(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::int';
CREATE OR REPLACE FUNCTION stub.day(timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::int';
CREATE OR REPLACE FUNCTION stub.unit(p text) RETURNS text LANGUAGE sql IMMUTABLE AS $$SELECT CASE lower(p)
 WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'year' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter' WHEN 'quarter' THEN 'quarter'
 WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'month' THEN 'month' WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'week' THEN 'week'
 WHEN 'hh' THEN 'hour' WHEN 'hour' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'minute' THEN 'minute'
 WHEN 'ss' THEN 'second' WHEN 's' THEN 'second' WHEN 'second' THEN 'second' WHEN 'ms' THEN 'millisecond' WHEN 'millisecond' THEN 'millisecond'
 WHEN 'dw' THEN 'dow' WHEN 'weekday' THEN 'dow' WHEN 'dy' THEN 'doy' WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy' ELSE 'day' END$$;
CREATE OR REPLACE FUNCTION stub.dateadd(p text, n double precision, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
 SELECT d + CASE stub.unit(p) WHEN 'quarter' THEN trunc(n) * 3 * interval '1 month' WHEN 'dow' THEN trunc(n) * interval '1 day' WHEN 'doy' THEN trunc(n) * interval '1 day'
  ELSE trunc(n) * ('1 ' || stub.unit(p))::interval END$$;
CREATE OR REPLACE FUNCTION stub.datediff(p text, a timestamp, b timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$
 SELECT CASE stub.unit(p)
  WHEN 'year' THEN extract(year FROM b) - extract(year FROM a)
  WHEN 'quarter' THEN (extract(year FROM b) - extract(year FROM a)) * 4 + extract(quarter FROM b) - extract(quarter FROM a)
  WHEN 'month' THEN (extract(year FROM b) - extract(year FROM a)) * 12 + extract(month FROM b) - extract(month FROM a)
  WHEN 'week' THEN (date_trunc('day', b)::date - extract(dow FROM b)::int - (date_trunc('day', a)::date - extract(dow FROM a)::int)) / 7
  WHEN 'hour' THEN floor(extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)
  WHEN 'minute' THEN floor(extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)
  WHEN 'second' THEN floor(extract(epoch FROM date_trunc('second', b) - date_trunc('second', a)))
  WHEN 'millisecond' THEN floor(extract(epoch FROM b - a) * 1000)
  ELSE b::date - a::date END::int$$;
CREATE OR REPLACE FUNCTION stub.datepart(p text, d timestamp) RETURNS int LANGUAGE sql IMMUTABLE AS $$
 SELECT CASE stub.unit(p) WHEN 'dow' THEN extract(dow FROM d)::int + 1 ELSE date_part(stub.unit(p), d)::int END$$;
CREATE OR REPLACE FUNCTION stub.datename(p text, d timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT stub.datepart(p, d)::text';
CREATE OR REPLACE FUNCTION stub.isnumeric(text) RETURNS int LANGUAGE sql IMMUTABLE AS $$SELECT CASE WHEN $1 ~ '^\s*[-+]?([0-9]+\.?[0-9]*|\.[0-9]+)([eE][-+]?[0-9]+)?\s*$' THEN 1 ELSE 0 END$$;
CREATE OR REPLACE FUNCTION stub.db_id(n text DEFAULT NULL) RETURNS int LANGUAGE sql STABLE AS
 'SELECT id FROM stub.databases WHERE name = coalesce(n, (SELECT name FROM stub.databases WHERE schema = current_schema()))';
CREATE OR REPLACE FUNCTION stub.db_name(i int DEFAULT NULL) RETURNS text LANGUAGE sql STABLE AS
 'SELECT name FROM stub.databases WHERE CASE WHEN i IS NULL THEN schema = current_schema() ELSE id = i END';
CREATE OR REPLACE FUNCTION stub.object_id(n text) RETURNS int LANGUAGE sql STABLE AS
 'SELECT oid::int FROM pg_class WHERE relnamespace = current_schema()::regnamespace AND relname = lower(regexp_replace(n, ''^.*\.|\[|\]'', '''', ''g''))';
CREATE OR REPLACE FUNCTION stub.suser_sname() RETURNS text LANGUAGE sql AS 'SELECT ''sa''';
CREATE OR REPLACE FUNCTION stub.serverproperty(text) RETURNS text LANGUAGE sql AS $$SELECT CASE lower($1) WHEN 'productversion' THEN '15.0.2000.5'
 WHEN 'edition' THEN 'Express Edition (64-bit)' WHEN 'servername' THEN 'STANDIN' WHEN 'machinename' THEN 'STANDIN' WHEN 'collation' THEN 'SQL_Latin1_General_CP1_CI_AS' END$$;
CREATE OR REPLACE FUNCTION stub.fix_identity(s text, t text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE c text; q text; m bigint; cur bigint; called boolean;
BEGIN
 SELECT attname INTO c FROM pg_attribute WHERE attrelid = format('%I.%I', s, t)::regclass AND attidentity <> '';
 IF c IS NULL THEN RETURN; END IF;
 q := pg_get_serial_sequence(format('%I.%I', s, t), c);
 EXECUTE format('SELECT max(%I) FROM %I.%I', c, s, t) INTO m;
 EXECUTE format('SELECT last_value, is_called FROM %s', q) INTO cur, called;
 IF m IS NOT NULL AND (m > cur OR NOT called) THEN PERFORM setval(q, m, true); END IF;
END $$;
CREATE OR REPLACE FUNCTION master.xp_instance_regread(k text, p text, v text, o text DEFAULT NULL) RETURNS text LANGUAGE sql STABLE AS
 $$SELECT value FROM stub.settings WHERE key = CASE WHEN lower(v) = 'backupdirectory' THEN 'backupdir' WHEN lower(v) = 'defaultdata' THEN 'datadir' END$$;
CREATE OR REPLACE VIEW master.sysdatabases AS SELECT d.name, d.id::smallint AS dbid, '\x01'::bytea AS sid, 0::smallint AS mode, 0 AS status,
 d.created AS crdate, (SELECT value FROM stub.settings WHERE key = 'datadir') || '/' || d.name || '.mdf' AS filename, 150::smallint AS cmptlevel FROM stub.databases d;
CREATE OR REPLACE VIEW sys.databases AS SELECT d.name, d.id AS database_id, d.coll AS collation_name, 0::smallint AS state,
 'ONLINE'::text AS state_desc, d.created AS create_date, 150::smallint AS compatibility_level, false AS is_read_only, 1::smallint AS recovery_model,
 'SIMPLE'::text AS recovery_model_desc FROM stub.databases d;
CREATE OR REPLACE VIEW sys.master_files AS SELECT d.id AS database_id, f.file_id, f.type, CASE f.type WHEN 0 THEN 'ROWS' ELSE 'LOG' END AS type_desc,
 d.name || f.suffix AS name, (SELECT value FROM stub.settings WHERE key = 'datadir') || '/' || d.name || f.suffix || f.ext AS physical_name,
 0::smallint AS state, 'ONLINE'::text AS state_desc, 1024 AS size FROM stub.databases d,
 (VALUES (1, 0::smallint, '', '.mdf'), (2, 1::smallint, '_log', '.ldf')) f(file_id, type, suffix, ext);
CREATE OR REPLACE VIEW stub.is_tables AS SELECT d.name AS table_catalog, 'dbo'::text AS table_schema,
 coalesce(n.oname, c.relname::text) COLLATE cs_ci AS table_name, CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'BASE TABLE' END AS table_type, ns.nspname::text AS db_schema
 FROM pg_class c JOIN pg_namespace ns ON ns.oid = c.relnamespace JOIN stub.databases d ON d.schema = ns.nspname
 LEFT JOIN stub.names n ON n.lname = c.relname::text WHERE c.relkind IN ('r', 'v', 'p');
CREATE OR REPLACE VIEW stub.is_columns AS SELECT d.name AS table_catalog, 'dbo'::text AS table_schema,
 coalesce(n.oname, c.relname::text) COLLATE cs_ci AS table_name, coalesce(m.oname, a.attname::text) COLLATE cs_ci AS column_name, a.attnum::int AS ordinal_position,
 pg_get_expr(df.adbin, df.adrelid) AS column_default, CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END AS is_nullable, format_type(a.atttypid, NULL) AS data_type,
 CASE WHEN a.atttypmod > 4 AND a.atttypid IN (1042, 1043) THEN a.atttypmod - 4 END AS character_maximum_length, ns.nspname::text AS db_schema
 FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace ns ON ns.oid = c.relnamespace JOIN stub.databases d ON d.schema = ns.nspname
 LEFT JOIN pg_attrdef df ON df.adrelid = a.attrelid AND df.adnum = a.attnum
 LEFT JOIN stub.names n ON n.lname = c.relname::text LEFT JOIN stub.names m ON m.lname = a.attname::text
 WHERE c.relkind IN ('r', 'v', 'p') AND a.attnum > 0 AND NOT a.attisdropped;
CREATE OR REPLACE VIEW sys.tables AS SELECT coalesce(n.oname, c.relname::text) COLLATE cs_ci AS name, c.oid::int AS object_id, 1 AS schema_id, 'U'::text AS type
 FROM pg_class c LEFT JOIN stub.names n ON n.lname = c.relname::text WHERE c.relkind IN ('r', 'p') AND c.relnamespace = current_schema()::regnamespace;
CREATE OR REPLACE VIEW sys.objects AS SELECT coalesce(n.oname, p.proname::text) COLLATE cs_ci AS name, p.oid::int AS object_id, 1 AS schema_id, 'FN'::text AS type
 FROM pg_proc p LEFT JOIN stub.names n ON n.lname = p.proname::text WHERE p.pronamespace = current_schema()::regnamespace
 UNION ALL SELECT name, object_id, schema_id, type FROM sys.tables;
""";
}
