// Stand-in for Microsoft SQL Server used to run the suite on Linux: translates T-SQL statements into
// PostgreSQL by general rules (names, literals, operators, functions, TOP, NULL ordering, DDL, functions).
using System.Text;

namespace SqlStub;

/// <summary>What the translator needs from the session.</summary>
interface ICtx
{
    string Db { get; }                       // current database (original spelling)
    string SchemaOf(string db);              // database name -> PostgreSQL schema (throws 911 when missing)
    int Param(string name);                  // RPC parameter -> $n (throws 137 when not declared)
    (string tbl, string col)? DefaultConstraint(string schema, string name);
    (string schema, string table)? IdentityInsert { get; }
}

/// <summary>Statement range [A,B) or IF / WHILE (condition [A,B), Kids[0], Else) or BLOCK (Kids).</summary>
class Node { public string Kind; public int A, B; public List<Node> Kids = new(); public Node Else; }

/// <summary>One translated statement: PostgreSQL text (may hold several commands) or a handler run by the session.</summary>
class Stmt
{
    public string Sql; public bool Dml; public string Post;
    public Action<Session, TokenWriter> Run;
}

partial class Tr
{
    readonly List<Tok> t; readonly ICtx cx;
    public bool FuncMode;               // inside CREATE FUNCTION: @v -> v_v
    public Tr(List<Tok> toks, ICtx ctx) { t = toks; cx = ctx; }

    static readonly HashSet<string> Kw = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT","FROM","WHERE","AND","OR","NOT","NULL","IS","IN","EXISTS","BETWEEN","LIKE","AS","ON","JOIN","INNER","LEFT","RIGHT",
        "FULL","OUTER","CROSS","ORDER","BY","GROUP","HAVING","ASC","DESC","DISTINCT","ALL","UNION","EXCEPT","INTERSECT","CASE","WHEN",
        "THEN","ELSE","END","INSERT","INTO","VALUES","UPDATE","SET","DELETE","DEFAULT","ESCAPE","ANY","SOME","OVER","PARTITION","WITH",
        "TOP","PERCENT","OFFSET","FETCH","COLLATE","CURRENT_TIMESTAMP","TIES","OUTPUT","APPLY","PIVOT","UNPIVOT","OPTION","TABLE","CAST",
        "CONVERT","PRIMARY","KEY","FOREIGN","REFERENCES","CONSTRAINT","CHECK","UNIQUE","IDENTITY","CASCADE","NO","ACTION","CLUSTERED","NONCLUSTERED",
        "RETURN","BEGIN","IF","WHILE","DECLARE","EXEC","EXECUTE","PROCEDURE","FUNCTION","VIEW","INDEX","CREATE","ALTER","DROP","USE","GO","TRUNCATE"};
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT","INSERT","UPDATE","DELETE","CREATE","ALTER","DROP","SET","USE","DECLARE","EXEC","EXECUTE","BACKUP","RESTORE","IF","WHILE",
        "BEGIN","RETURN","PRINT","TRUNCATE","COMMIT","ROLLBACK","SAVE","GRANT","REVOKE","DENY","DBCC","RAISERROR","BREAK","CONTINUE","WITH","MERGE"};
    public static bool IsKw(Tok k) => k.T == T.Word && Kw.Contains(k.V);

    public static SqlError Syntax(Tok k) => new(102, k.T == T.End ? "Incorrect syntax near the end of the input." : $"Incorrect syntax near '{k.V}'.");
    public static string Q(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    public static string Lit(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";

    // ------------------------------------------------------------------ splitting a batch into statements
    /// <summary>A batch as a tree: statements (by grammar, no ';' needed) and IF / WHILE / BEGIN…END around them.
    /// A word that cannot start a statement where one must start (for example GO) is a syntax error, as in SQL Server.</summary>
    public static List<Node> Parse(List<Tok> t)
    {
        var r = new List<Node>(); int i = 0;
        while (true) { while (t[i].T == T.Semi) i++; if (t[i].T == T.End) return r; r.Add(ParseNode(t, ref i)); }
    }

    static Node ParseNode(List<Tok> t, ref int i)
    {
        while (t[i].T == T.Semi) i++;
        var s = t[i];
        if (s.Is("IF") || s.Is("WHILE"))
        {
            int e = ExprEnd(t, i + 1); if (e == i + 1) throw Syntax(t[e]);
            var n = new Node { Kind = s.Upper, A = i + 1, B = e }; i = e;
            n.Kids.Add(ParseNode(t, ref i));
            int j = i; while (t[j].T == T.Semi) j++;
            if (s.Is("IF") && t[j].Is("ELSE")) { i = j + 1; n.Else = ParseNode(t, ref i); }
            return n;
        }
        if (s.Is("BEGIN") && !(t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION")))
        {
            var n = new Node { Kind = "BLOCK" }; i++;
            while (true) { while (t[i].T == T.Semi) i++; if (t[i].Is("END")) break; if (t[i].T == T.End) throw Syntax(t[i]); n.Kids.Add(ParseNode(t, ref i)); }
            i++; return n;
        }
        int a = i; i = StmtEnd(t, i); return new Node { Kind = "STMT", A = a, B = i };
    }

    /// <summary>End (exclusive) of the statement that starts at i.</summary>
    static int StmtEnd(List<Tok> t, int i)
    {
        var s = t[i];
        if (!(s.T == T.Word && Starters.Contains(s.V))) throw Syntax(s);
        string kind = s.Upper; i++;
        if (kind == "CREATE" || kind == "ALTER")
        {
            int k = i; if (t[k].Is("OR") && t[k + 1].Is("ALTER")) k += 2;
            if (t[k].Is("FUNCTION") || t[k].Is("PROCEDURE") || t[k].Is("PROC") || t[k].Is("TRIGGER") || t[k].Is("VIEW"))
            { while (t[i].T != T.End) i++; return i; }
        }
        int depth = 0, cases = 0; bool sawSet = false, sawBody = false;
        for (; t[i].T != T.End; i++)
        {
            var k = t[i];
            if (k.T == T.LP) { depth++; continue; }
            if (k.T == T.RP) { if (--depth < 0) throw Syntax(k); continue; }
            if (depth > 0) continue;
            if (k.T == T.Semi) break;
            if (k.T != T.Word) continue;
            if (k.Is("CASE")) { cases++; continue; }
            if (k.Is("END")) { if (cases > 0) { cases--; continue; } break; }
            if (k.Is("ELSE") && cases == 0) break;
            if (k.Is("VALUES")) { sawBody = true; continue; }
            if (!Starters.Contains(k.V)) continue;
            var prev = t[i - 1]; var next = t[i + 1];
            switch (k.Upper)
            {
                case "SELECT":
                    if (prev.T == T.LP || prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("AS")) continue;
                    if ((kind == "INSERT" || kind == "WITH") && !sawBody) { sawBody = true; continue; }
                    break;
                case "SET":
                    if (kind == "UPDATE" && !sawSet) { sawSet = true; continue; }
                    if (prev.Is("DELETE") || prev.Is("UPDATE")) continue;
                    break;
                case "UPDATE": case "DELETE":
                    if (prev.Is("ON") || prev.Is("FOR")) continue;
                    if (kind == "WITH" && !sawBody) { sawBody = true; continue; }
                    break;
                case "INSERT": if (kind == "WITH" && !sawBody) { sawBody = true; continue; } break;
                case "ALTER": case "DROP": if (next.Is("COLUMN") || next.Is("CONSTRAINT")) continue; break;
                case "WITH": continue;
                case "EXEC": case "EXECUTE": if (kind == "INSERT" && !sawBody) { sawBody = true; continue; } break;
            }
            break;
        }
        if (depth > 0) throw Syntax(t[i]);
        return i;
    }

    // ------------------------------------------------------------------ expressions and queries
    int Match(int i)
    {
        int d = 0;
        for (int j = i; ; j++)
        {
            if (t[j].T == T.LP) d++; else if (t[j].T == T.RP && --d == 0) return j;
            if (t[j].T == T.End) throw Syntax(t[j]);
        }
    }

    /// <summary>Translates tokens [a,b) of one nesting level: SELECT TOP -> LIMIT, ORDER BY -> NULLS FIRST/LAST, etc.</summary>
    public string Expr(int a, int b)
    {
        var o = new StringBuilder(); string limit = null; bool inOrder = false, itemDesc = false; int orderDepthCases = 0;
        void Emit(string s) { if (o.Length > 0 && !(o[^1] is '(' or '.' or ' ') && !s.StartsWith("::") && !s.StartsWith(")") && !s.StartsWith(",")) o.Append(' '); o.Append(s); }
        void EndItem() { if (inOrder) Emit(itemDesc ? "NULLS LAST" : "NULLS FIRST"); itemDesc = false; }
        for (int i = a; i < b; i++)
        {
            var k = t[i];
            switch (k.T)
            {
                case T.LP: { int j = Match(i); Emit("(" + Expr(i + 1, j) + ")"); i = j; continue; }
                case T.Comma:
                    if (inOrder && orderDepthCases == 0) EndItem();
                    o.Append(','); continue;
                case T.Semi: continue;
                case T.Str: Emit(Lit(k.V)); continue;
                case T.Num:
                    Emit(k.V.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? "'\\x" + k.V[2..] + "'::bytea" : k.V); continue;
                case T.Var: Emit(Var(k)); continue;
                case T.SysVar: Emit(SysVar(k)); continue;
                case T.Dot: o.Append('.'); continue;
                case T.Op:
                    switch (k.V)
                    {
                        // + becomes || only when a string literal stands right beside it. Two
                        // string columns joined with + stay an addition here, whereas SQL Server
                        // concatenates them.
                        case "+": Emit(t[i - 1].T == T.Str || t[i + 1].T == T.Str ? "||" : "+"); break;
                        case "^": Emit("#"); break;
                        case "!=": Emit("<>"); break;
                        case "!<": Emit(">="); break;
                        case "!>": Emit("<="); break;
                        case "*": if (t[i - 1].T == T.Dot) o.Append('*'); else Emit("*"); break;
                        default: Emit(k.V); break;
                    }
                    continue;
            }
            if (k.T == T.Word && IsKw(k) && !((k.Is("LEFT") || k.Is("RIGHT")) && t[i + 1].T == T.LP) && !(k.Is("CAST") || k.Is("CONVERT")))
            {
                string u = k.Upper;
                switch (u)
                {
                    case "SELECT":
                        Emit("SELECT");
                        if (t[i + 1].Is("DISTINCT") || t[i + 1].Is("ALL")) Emit(t[++i].Upper);
                        if (t[i + 1].Is("TOP"))
                        {
                            i += 2;
                            if (t[i].T == T.LP) { int j = Match(i); limit = Expr(i + 1, j); i = j; } else limit = t[i].V;
                            if (t[i + 1].Is("PERCENT")) throw new SqlError(102, "Incorrect syntax near 'PERCENT'. (TOP PERCENT is not supported by the stand-in)");
                            // WITH TIES is skipped, so TOP 3 WITH TIES becomes LIMIT 3. That drops
                            // rows tied with the third, which SQL Server would return.
                            if (t[i + 1].Is("WITH") && t[i + 2].Is("TIES")) i += 2;
                        }
                        continue;
                    case "ORDER":
                        if (t[i + 1].Is("BY")) { Emit("ORDER BY"); i++; inOrder = true; itemDesc = false; continue; }
                        break;
                    case "CASE": if (inOrder) orderDepthCases++; Emit(u); continue;
                    case "END": if (inOrder && orderDepthCases > 0) orderDepthCases--; Emit(u); continue;
                    case "DESC": if (inOrder && orderDepthCases == 0) itemDesc = true; Emit(u); continue;
                    case "UNION": case "EXCEPT": case "INTERSECT": case "OFFSET": case "FETCH": case "OPTION": case "FOR":
                        EndItem(); inOrder = false; Emit(u); continue;
                    case "DELETE":
                        Emit("DELETE"); if (!t[i + 1].Is("FROM") && !t[i + 1].Is("TOP") && t[i + 1].IsName) Emit("FROM"); continue;
                    case "INSERT":
                        Emit("INSERT"); if (!t[i + 1].Is("INTO") && t[i + 1].IsName) Emit("INTO"); continue;
                    case "NOT":
                        if (t[i + 1].Is("LIKE")) { Emit("COLLATE \"default\" NOT ILIKE"); i++; continue; }
                        Emit(u); continue;
                    // LIKE becomes case-insensitive ILIKE under the default collation, whatever
                    // the column's collation. PostgreSQL patterns have no [a-z] or [^a] character
                    // classes, which SQL Server's LIKE accepts.
                    case "LIKE": Emit("COLLATE \"default\" ILIKE"); continue;
                    case "CURRENT_TIMESTAMP": Emit("getdate()"); continue;
                    case "COLLATE": Emit("COLLATE " + Collation(t[++i].V)); continue;
                    case "WITH":
                        if (t[i + 1].T == T.LP && t[i + 2].T == T.Word && !t[i + 2].Is("SELECT")) { i = Match(i + 1); continue; } // table hints
                        break;
                    case "GO": throw Syntax(k);
                }
                Emit(u); continue;
            }
            // names, functions
            if (k.IsName) { i = Name(i, Emit); continue; }
            throw Syntax(k);
        }
        EndItem();
        if (limit != null) Emit("LIMIT " + limit);
        return o.ToString();
    }

    public string Var(Tok k) => FuncMode ? "v_" + k.V[1..].ToLowerInvariant() : "$" + cx.Param(k.V);

    string SysVar(Tok k) => k.V.ToUpperInvariant() switch
    {
        "@@IDENTITY" => "stub.ident()",
        "@@ROWCOUNT" => FuncMode ? "stub_rowcount" : "0",
        "@@VERSION" => "'Microsoft SQL Server 2019 (stand-in on PostgreSQL)'",
        "@@SPID" => "pg_backend_pid()",
        "@@SERVERNAME" => "'STANDIN'",
        "@@TRANCOUNT" => "(CASE WHEN now() = statement_timestamp() THEN 0 ELSE 1 END)",
        "@@ERROR" => "0",
        "@@DATEFIRST" => "7",
        "@@LANGUAGE" => "'us_english'",
        _ => throw new SqlError(195, $"'{k.V}' is not a recognized built-in function name.")
    };

    public static string Collation(string n) =>
        n.Contains("_CS", StringComparison.OrdinalIgnoreCase) || n.Contains("BIN", StringComparison.OrdinalIgnoreCase) ? "\"C\"" : "cs_ci";

    /// <summary>A name chain (a.b.c, [Db].dbo.t, dbo.fn(...)) or a function call; returns the last token index used.</summary>
    int Name(int i, Action<string> emit)
    {
        var parts = new List<Tok> { t[i] }; int j = i;
        while (t[j + 1].T == T.Dot)
        {
            if (t[j + 2].T == T.Dot) { parts.Add(null); j += 1; continue; }
            if (t[j + 2].IsName) { parts.Add(t[j + 2]); j += 2; continue; }
            if (t[j + 2].IsOp("*")) break;
            throw Syntax(t[j + 2]);
        }
        bool call = t[j + 1].T == T.LP;
        var names = parts.Select(p => p?.V).ToList();
        // database / schema prefixes
        string schema = null;
        if (names.Count >= 3 && (names[1] == null || names[1].Equals("dbo", StringComparison.OrdinalIgnoreCase)))
        { schema = Q(cx.SchemaOf(names[0])); names.RemoveRange(0, 2); }
        else if (names.Count >= 3 && names[1].Equals("sys", StringComparison.OrdinalIgnoreCase)) { names.RemoveAt(0); }
        else if (names.Count >= 3 && names[1].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
        { emit(InfoSchema(cx.SchemaOf(names[0]), names[2], j)); return j; }
        else if (names.Count >= 2 && names[0] != null && names[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) names.RemoveAt(0);
        if (names.Count == 2 && names[0].Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
        { emit(InfoSchema(cx.SchemaOf(cx.Db), names[1], j)); return j; }
        if (names.Count >= 2 && names[0].Equals("sys", StringComparison.OrdinalIgnoreCase)) schema = "sys";
        if (schema == "sys") names.RemoveAt(0);
        if (call)
        {
            string fn = names[^1].ToLowerInvariant();
            if (schema == null && names.Count > 1) schema = Q(names[0]);
            if (schema == null) return Func(fn, j + 1, emit);
            int e = Match(j + 1); emit(schema + "." + Q(fn) + "(" + Expr(j + 2, e) + ")"); return e;
        }
        var sb = new StringBuilder(schema != null ? schema + "." : "");
        sb.Append(string.Join(".", names.Select(Q)));
        if (t[j + 1].T == T.Dot && t[j + 2].IsOp("*")) { sb.Append(".*"); j += 2; }
        emit(sb.ToString());
        return j;
    }

    string InfoSchema(string schema, string view, int j)
    {
        // Only TABLES and COLUMNS are served, each with a subset of their SQL Server columns. Any
        // other INFORMATION_SCHEMA view gives error 208, although SQL Server has it.
        string cols = view.ToUpperInvariant() switch
        {
            "TABLES" => "table_catalog, table_schema, table_name, table_type",
            "COLUMNS" => "table_catalog, table_schema, table_name, column_name, ordinal_position, column_default, is_nullable, data_type, character_maximum_length",
            _ => throw new SqlError(208, $"Invalid object name 'INFORMATION_SCHEMA.{view}'.")
        };
        bool alias = t[j + 1].T == T.QName || t[j + 1].Is("AS") || (t[j + 1].T == T.Word && !IsKw(t[j + 1]));
        return $"(SELECT {cols} FROM stub.is_{view.ToLowerInvariant()} WHERE db_schema = {Lit(schema)})" + (alias ? "" : " AS " + Q(view));
    }

    /// <summary>Built-in function calls with T-SQL specific forms; j = index of '('.</summary>
    int Func(string fn, int j, Action<string> emit)
    {
        int e = Match(j); var args = Args(j + 1, e);
        string A(int n) => Expr(args[n].a, args[n].b);
        string all = Expr(j + 1, e);
        switch (fn)
        {
            case "isnull": emit("coalesce(" + all + ")"); break;
            case "count": emit("count(" + all + ")::int"); break;
            case "count_big": emit("count(" + all + ")"); break;
            // SYSDATETIME maps to the same call as GETDATE here. SQL Server returns datetime2(7)
            // for SYSDATETIME and datetime for GETDATE.
            case "getdate": case "sysdatetime": case "current_timestamp": emit("getdate()"); break;
            // SYSUTCDATETIME is cut to millisecond precision like GETUTCDATE, whereas SQL Server
            // gives it datetime2(7).
            case "getutcdate": case "sysutcdatetime": emit("(now() AT TIME ZONE 'UTC')::timestamp(3)"); break;
            case "newid": emit("gen_random_uuid()"); break;
            // IDENT_CURRENT ignores its table argument. In SQL Server, IDENT_CURRENT('t') is the
            // last identity for table t from any session.
            case "scope_identity": case "ident_current": emit("stub.ident()"); break;
            case "iif": emit($"(CASE WHEN {A(0)} THEN {A(1)} ELSE {A(2)} END)"); break;
            case "dateadd": case "datediff": case "datepart": case "datename":
                emit(fn + "(" + Lit(t[args[0].a].V.ToLowerInvariant()) + (args.Count > 1 ? ", " + string.Join(", ", args.Skip(1).Select(x => Expr(x.a, x.b))) : "") + ")"); break;
            // TRY_CAST and TRY_CONVERT become a plain CAST. That raises an error where SQL Server
            // returns NULL for a value it cannot convert.
            case "cast": case "try_cast":
                {
                    int asAt = -1, d = 0;
                    for (int x = j + 1; x < e; x++) { if (t[x].T == T.LP) d++; else if (t[x].T == T.RP) d--; else if (d == 0 && t[x].Is("AS")) asAt = x; }
                    if (asAt < 0) throw Syntax(t[e]);
                    int p = asAt + 1; var ty = Type(ref p, false);
                    emit("CAST(" + Expr(j + 1, asAt) + " AS " + ty.pg + ")"); break;
                }
            case "convert": case "try_convert":
                {
                    // A third style argument of CONVERT is ignored, so CONVERT(varchar, d, 112)
                    // does not give the yyyymmdd text SQL Server produces.
                    int p = args[0].a; var ty = Type(ref p, false);
                    emit("CAST(" + A(1) + " AS " + ty.pg + ")"); break;
                }
            default: emit(fn + "(" + all + ")"); break;
        }
        return e;
    }

    List<(int a, int b)> Args(int a, int b)
    {
        var r = new List<(int, int)>(); int d = 0, s = a;
        for (int i = a; i < b; i++)
        {
            if (t[i].T == T.LP) d++; else if (t[i].T == T.RP) d--;
            else if (d == 0 && t[i].T == T.Comma) { r.Add((s, i)); s = i + 1; }
        }
        if (b > a) r.Add((s, b));
        return r;
    }

    // ------------------------------------------------------------------ data types
    /// <summary>Reads a T-SQL data type at p; returns the PostgreSQL type and whether it holds text.
    /// varMode (function variables/parameters): every string type becomes text.</summary>
    public (string pg, bool text, string ts) Type(ref int p, bool varMode)
    {
        var k = t[p]; if (!k.IsName) throw Syntax(k);
        string n = k.V.ToLowerInvariant(); p++;
        if (n == "sys" && t[p].T == T.Dot) { p++; n = t[p++].V.ToLowerInvariant(); }
        if (n == "double" && t[p].Is("precision")) { p++; n = "float"; }
        string a1 = null, a2 = null;
        if (t[p].T == T.LP)
        {
            int e = Match(p); a1 = t[p + 1].V.ToLowerInvariant(); if (t[p + 2].T == T.Comma) a2 = t[p + 3].V; p = e + 1;
        }
        string len = a1 == null ? "" : a1 == "max" ? "" : "(" + a1 + ")";
        // DATETIME2 and TIME precision is capped at 6, against SQL Server's 7. DATETIMEOFFSET
        // becomes timestamptz, which keeps the instant but not the offset. ROWVERSION and
        // TIMESTAMP become plain bytea that is not filled in automatically on writes.
        string r = n switch
        {
            "int" or "integer" => "integer", "bigint" => "bigint", "smallint" => "smallint", "tinyint" => varMode ? "smallint" : "stub.tinyint", "bit" => "boolean",
            "float" => a1 != null && int.Parse(a1) <= 24 ? "real" : "double precision", "real" => "real",
            "decimal" or "numeric" or "dec" => a1 == null ? "numeric(18,0)" : $"numeric({a1},{a2 ?? "0"})",
            "money" => "numeric(19,4)", "smallmoney" => "numeric(10,4)",
            "datetime" => "timestamp(3)", "smalldatetime" => "timestamp(0)", "datetime2" => $"timestamp({Math.Min(int.Parse(a1 ?? "6"), 6)})",
            "date" => "date", "time" => $"time({Math.Min(int.Parse(a1 ?? "6"), 6)})", "datetimeoffset" => "timestamptz",
            "uniqueidentifier" => "uuid", "varbinary" or "binary" or "image" or "rowversion" or "timestamp" => "bytea",
            "xml" or "sql_variant" or "sysname" => "text",
            "nvarchar" or "varchar" => varMode || a1 == null || a1 == "max" ? "text" : "varchar" + len,
            "nchar" or "char" or "character" => varMode ? "text" : "char" + (a1 == null ? "(1)" : len),
            "ntext" or "text" => "text",
            _ => throw new SqlError(2715, $"Column, parameter, or variable: Cannot find data type {k.V}.")
        };
        bool text = n is "nvarchar" or "varchar" or "nchar" or "char" or "character" or "ntext" or "text" or "xml" or "sysname";
        return (r, text, n);
    }
}
