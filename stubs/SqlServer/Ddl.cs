// Stand-in for Microsoft SQL Server used to run the suite on Linux: statement dispatch and DDL translation
// (CREATE/ALTER/DROP TABLE, indexes, constraints, defaults, IDENTITY, CREATE FUNCTION -> PL/pgSQL).
using System.Text;

namespace SqlStub;

partial class Tr
{
    /// <summary>
    /// Translates tokenized T-SQL statements into PostgreSQL. Translate dispatches on the first
    /// keyword and rewrites DDL. Default-constraint and name-casing bookkeeping is appended to the
    /// same SQL as rows of stub.defaults and stub.names, and scalar functions become PL/pgSQL.
    /// </summary>
    Tok Next(ref int p) => t[p++];
    void Expect(ref int p, string w) { if (!t[p].Is(w)) throw Syntax(t[p]); p++; }
    void EndOf(int p, int b) { if (p < b && t[p].T != T.Semi) throw Syntax(t[p]); }
    static string NamesSql(IEnumerable<string> names) =>
        string.Concat(names.Where(n => n != null && n != n.ToLowerInvariant()).Distinct().Select(n =>
            $"INSERT INTO stub.names VALUES ({Lit(n.ToLowerInvariant())}, {Lit(n)}) ON CONFLICT (lname) DO UPDATE SET oname = EXCLUDED.oname;"));

    /// <summary>Object name: [db.][schema.]name -> (PostgreSQL schema, name as written).</summary>
    (string schema, string name) Obj(ref int p)
    {
        var parts = new List<string>();
        while (true)
        {
            if (t[p].T == T.Dot) { parts.Add(null); p++; continue; }
            if (!t[p].IsName) throw Syntax(t[p]);
            parts.Add(t[p++].V);
            if (t[p].T == T.Dot) { p++; continue; }
            break;
        }
        string name = parts[^1];
        string db = parts.Count >= 3 ? parts[^3] : null;
        return (cx.SchemaOf(db ?? cx.Db), name);
    }
    public (string schema, string name) ObjPublic(ref int p) => Obj(ref p);
    static string QN((string schema, string name) o) => o.name.StartsWith('#') ? Q(o.name) : Q(o.schema) + "." + Q(o.name);

    /// <summary>Translates statement tokens [a,b).</summary>
    public Stmt Translate(int a, int b)
    {
        var k = t[a]; int p = a + 1;
        switch (k.Upper)
        {
            case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "WITH":
                return Dml(a, b);
            case "CREATE":
                {
                    if (t[p].Is("TABLE")) return CreateTable(p + 1, b);
                    if (t[p].Is("UNIQUE") || t[p].Is("INDEX") || t[p].Is("CLUSTERED") || t[p].Is("NONCLUSTERED")) return CreateIndex(p, b);
                    if (t[p].Is("FUNCTION")) return CreateFunction(p + 1, b, false);
                    if (t[p].Is("OR") && t[p + 1].Is("ALTER") && t[p + 2].Is("FUNCTION")) return CreateFunction(p + 3, b, true);
                    if (t[p].Is("VIEW")) { p++; var o = Obj(ref p); Expect(ref p, "AS"); return new Stmt { Sql = $"CREATE VIEW {QN(o)} AS {Expr(p, b)};" + NamesSql(new[] { o.name }) }; }
                    if (t[p].Is("DATABASE")) return Session.CreateDatabase(this, t, p + 1, b);
                    throw new SqlError(102, $"Incorrect syntax near '{t[p].V}'. (not supported by the stand-in)");
                }
            case "ALTER":
                if (t[p].Is("TABLE")) return AlterTable(p + 1, b);
                if (t[p].Is("FUNCTION")) return CreateFunction(p + 1, b, true);
                // ALTER DATABASE is accepted and does nothing here, whereas SQL Server applies the
                // options given.
                if (t[p].Is("DATABASE")) return new Stmt();
                throw Syntax(t[p]);
            case "DROP": return Drop(p, b);
            case "TRUNCATE": { Expect(ref p, "TABLE"); var o = Obj(ref p); EndOf(p, b); return new Stmt { Sql = $"TRUNCATE {QN(o)} RESTART IDENTITY" }; }
            case "BEGIN": case "COMMIT": case "ROLLBACK": case "SAVE": return Session.TranStmt(t, a, b);
            default: return Session.Special(this, t, a, b);
        }
    }

    Stmt Dml(int a, int b)
    {
        var ii = cx.IdentityInsert;
        if (t[a].Is("INSERT") && ii != null)
        {
            int p = a + 1; if (t[p].Is("INTO")) p++;
            var o = Obj(ref p);
            if (o.schema == ii.Value.schema && o.name.Equals(ii.Value.table, StringComparison.OrdinalIgnoreCase))
            {
                if (t[p].T == T.LP) p = Match(p) + 1;
                return new Stmt
                {
                    Sql = Expr(a, p) + " OVERRIDING SYSTEM VALUE " + Expr(p, b), Dml = true,
                    Post = $"SELECT stub.fix_identity({Lit(o.schema)}, {Lit(o.name.ToLowerInvariant())})"
                };
            }
        }
        return new Stmt { Sql = Expr(a, b), Dml = !t[a].Is("SELECT") };
    }

    // ------------------------------------------------------------------ CREATE TABLE
    Stmt CreateTable(int p, int b)
    {
        var o = Obj(ref p); var names = new List<string> { o.name }; var post = new StringBuilder();
        if (t[p].T != T.LP) throw Syntax(t[p]);
        int e = Match(p); var items = new List<string>();
        foreach (var (x, y) in Args(p + 1, e)) items.Add(TableElement(o, x, y, names, post, false));
        p = e + 1; Storage(ref p, b); EndOf(p, b);
        string temp = o.name.StartsWith('#') ? "TEMP " : "";
        return new Stmt { Sql = $"CREATE {temp}TABLE {QN(o)} ({string.Join(", ", items)});" + post + NamesSql(names) };
    }

    /// <summary>Skips ON [fg], TEXTIMAGE_ON [fg], FILESTREAM_ON, WITH (...) storage clauses.</summary>
    void Storage(ref int p, int b)
    {
        // None of the skipped filegroup or WITH options take effect here, unlike SQL Server, where
        // they place the data and set index options.
        while (p < b)
        {
            if ((t[p].Is("ON") || t[p].Is("TEXTIMAGE_ON") || t[p].Is("FILESTREAM_ON")) && t[p + 1].IsName && t[p + 2].T != T.Dot && t[p + 2].T != T.LP) p += 2;
            else if (t[p].Is("WITH") && t[p + 1].T == T.LP) p = Match(p + 1) + 1;
            else break;
        }
    }

    string ColList(int p, out int end, bool keepOrder)
    {
        if (t[p].T != T.LP) throw Syntax(t[p]);
        end = Match(p); var cols = new List<string>();
        foreach (var (x, y) in Args(p + 1, end))
        {
            var c = Q(t[x].V);
            if (y > x + 1) { if (!(t[x + 1].Is("ASC") || t[x + 1].Is("DESC")) || y > x + 2) throw Syntax(t[x + 1]); if (keepOrder) c += " " + t[x + 1].Upper; }
            cols.Add(c);
        }
        end++; return "(" + string.Join(", ", cols) + ")";
    }

    /// <summary>A column definition or table constraint of CREATE TABLE / ALTER TABLE ADD.</summary>
    string TableElement((string schema, string name) tbl, int p, int b, List<string> names, StringBuilder post, bool alterAdd)
    {
        string cname = null;
        if (t[p].Is("CONSTRAINT")) { cname = t[p + 1].V; names.Add(cname); p += 2; }
        if (t[p].Is("PRIMARY") || t[p].Is("UNIQUE") || t[p].Is("FOREIGN") || t[p].Is("CHECK") || (cname != null && t[p].Is("DEFAULT")))
        {
            string head = cname != null ? $"CONSTRAINT {Q(cname)} " : "";
            if (t[p].Is("DEFAULT"))
            {
                p++; string def = DefaultExpr(ref p, b); Expect(ref p, "FOR"); string col = t[p++].V; EndOf(p, b);
                post.Append($"INSERT INTO stub.defaults VALUES ({Lit(tbl.schema)}, {Lit(cname.ToLowerInvariant())}, {Lit(tbl.name.ToLowerInvariant())}, {Lit(col.ToLowerInvariant())}) ON CONFLICT DO NOTHING;");
                return $"ALTER TABLE {QN(tbl)} ALTER COLUMN {Q(col)} SET DEFAULT {def}";
            }
            string r = Constraint(ref p, b, out bool notValid);
            EndOf(p, b);
            return head + r + (notValid ? " NOT VALID" : "");
        }
        // column definition
        string col0 = t[p].V; names.Add(col0); p++;
        // Computed columns are rejected with error 102 here, while SQL Server accepts them.
        if (t[p].Is("AS")) throw new SqlError(102, "Incorrect syntax near 'AS'. (computed columns are not supported by the stand-in)");
        var ty = Type(ref p, false);
        var sb = new StringBuilder(Q(col0) + " " + ty.pg); string coll = ty.text ? " COLLATE cs_ci" : "";
        var tail = new StringBuilder();
        while (p < b)
        {
            var k = t[p];
            if (k.Is("IDENTITY"))
            {
                p++; string seed = "1", inc = "1";
                if (t[p].T == T.LP) { int e = Match(p); var ar = Args(p + 1, e); seed = Expr(ar[0].a, ar[0].b); if (ar.Count > 1) inc = Expr(ar[1].a, ar[1].b); p = e + 1; }
                tail.Append($" GENERATED ALWAYS AS IDENTITY (START WITH {seed} INCREMENT BY {inc})");
            }
            else if (k.Is("NOT") && t[p + 1].Is("NULL")) { tail.Append(" NOT NULL"); p += 2; }
            else if (k.Is("NOT") && t[p + 1].Is("FOR") && t[p + 2].Is("REPLICATION")) p += 3;
            else if (k.Is("NULL")) { tail.Append(" NULL"); p++; }
            else if (k.Is("COLLATE")) { coll = " COLLATE " + Collation(t[p + 1].V); p += 2; }
            else if (k.Is("ROWGUIDCOL") || k.Is("SPARSE")) p++;
            else if (k.Is("CONSTRAINT") && t[p + 2].Is("DEFAULT"))
            {
                string dn = t[p + 1].V; p += 3; tail.Append(" DEFAULT " + DefaultExpr(ref p, b));
                post.Append($"INSERT INTO stub.defaults VALUES ({Lit(tbl.schema)}, {Lit(dn.ToLowerInvariant())}, {Lit(tbl.name.ToLowerInvariant())}, {Lit(col0.ToLowerInvariant())}) ON CONFLICT DO NOTHING;");
            }
            else if (k.Is("DEFAULT")) { p++; tail.Append(" DEFAULT " + DefaultExpr(ref p, b)); }
            else
            {
                string cn = null; if (k.Is("CONSTRAINT")) { cn = t[p + 1].V; p += 2; }
                if (!(t[p].Is("PRIMARY") || t[p].Is("UNIQUE") || t[p].Is("REFERENCES") || t[p].Is("FOREIGN") || t[p].Is("CHECK"))) throw Syntax(t[p]);
                if (t[p].Is("FOREIGN")) { p += 2; }
                tail.Append((cn != null ? $" CONSTRAINT {Q(cn)} " : " ") + Constraint(ref p, b, out _));
            }
        }
        return (alterAdd ? "ADD COLUMN " : "") + sb + coll + tail;
    }

    string DefaultExpr(ref int p, int b)
    {
        int s = p;
        if (t[p].T == T.LP) p = Match(p) + 1;
        else
        {
            if (t[p].IsOp("-") || t[p].IsOp("+")) p++;
            p++; if (t[p].T == T.LP) p = Match(p) + 1;
        }
        return "(" + Expr(s, p) + ")";
    }

    /// <summary>PRIMARY KEY / UNIQUE / FOREIGN KEY / REFERENCES / CHECK (after an optional CONSTRAINT name).</summary>
    string Constraint(ref int p, int b, out bool notValid)
    {
        notValid = false; var k = t[p];
        if (k.Is("PRIMARY") || k.Is("UNIQUE"))
        {
            string kind = k.Is("PRIMARY") ? "PRIMARY KEY" : "UNIQUE NULLS NOT DISTINCT"; p += k.Is("PRIMARY") ? 2 : 1;
            // CLUSTERED and NONCLUSTERED are skipped here and in CREATE INDEX, so rows are never
            // stored in key order as they are under a clustered index in SQL Server.
            if (t[p].Is("CLUSTERED") || t[p].Is("NONCLUSTERED")) p++;
            // keepOrder is false for constraint key columns, so an ASC or DESC written there is
            // dropped, unlike SQL Server, which builds the constraint's index in that order.
            string cols = t[p].T == T.LP ? ColList(p, out p, false) : "";
            Storage(ref p, b);
            return kind + " " + cols;
        }
        if (k.Is("FOREIGN")) { p += 2; string cols = ColList(p, out p, false); return "FOREIGN KEY " + cols + " " + Constraint(ref p, b, out notValid); }
        if (k.Is("REFERENCES"))
        {
            p++; var o = Obj(ref p); string r = "REFERENCES " + QN(o);
            if (t[p].T == T.LP) r += " " + ColList(p, out p, false);
            while (p < b)
            {
                if (t[p].Is("ON") && (t[p + 1].Is("DELETE") || t[p + 1].Is("UPDATE")))
                {
                    r += " ON " + t[p + 1].Upper; p += 2;
                    if (t[p].Is("CASCADE")) { r += " CASCADE"; p++; }
                    else if (t[p].Is("NO") && t[p + 1].Is("ACTION")) { r += " NO ACTION"; p += 2; }
                    else if (t[p].Is("SET") && (t[p + 1].Is("NULL") || t[p + 1].Is("DEFAULT"))) { r += " SET " + t[p + 1].Upper; p += 2; }
                    else throw Syntax(t[p]);
                }
                else if (t[p].Is("NOT") && t[p + 1].Is("FOR") && t[p + 2].Is("REPLICATION")) p += 3;
                else break;
            }
            return r;
        }
        if (k.Is("CHECK"))
        {
            p++; if (t[p].Is("NOT")) p += 3;
            if (t[p].T != T.LP) throw Syntax(t[p]);
            int e = Match(p); string r = "CHECK (" + Expr(p + 1, e) + ")"; p = e + 1; return r;
        }
        throw Syntax(k);
    }

    // ------------------------------------------------------------------ ALTER TABLE
    Stmt AlterTable(int p, int b)
    {
        var o = Obj(ref p); string tn = QN(o); var names = new List<string>(); var post = new StringBuilder(); var cmds = new List<string>();
        bool nocheck = false;
        // WITH NOCHECK skips checking existing rows only for foreign keys here, through NOT VALID;
        // an added CHECK constraint is still tested against existing rows, which SQL Server would
        // skip.
        if (t[p].Is("WITH") && (t[p + 1].Is("CHECK") || t[p + 1].Is("NOCHECK"))) { nocheck = t[p + 1].Is("NOCHECK"); p += 2; }
        var k = t[p];
        if (k.Is("ADD"))
        {
            foreach (var (x, y) in Args(p + 1, b))
            {
                string el = TableElement(o, x, y, names, post, true);
                if (el.StartsWith("ALTER TABLE")) cmds.Add(el + ";");
                else if (el.StartsWith("ADD COLUMN")) cmds.Add($"ALTER TABLE {tn} {el};");
                else cmds.Add($"ALTER TABLE {tn} ADD {el}{(nocheck && el.Contains("FOREIGN KEY") ? " NOT VALID" : "")};");
            }
        }
        else if (k.Is("ALTER") && t[p + 1].Is("COLUMN"))
        {
            p += 2; string col = t[p++].V; var ty = Type(ref p, false); string coll = ty.text ? " COLLATE cs_ci" : "";
            string nn = " DROP NOT NULL";
            while (p < b)
            {
                if (t[p].Is("NOT") && t[p + 1].Is("NULL")) { nn = " SET NOT NULL"; p += 2; }
                else if (t[p].Is("NULL")) p++;
                else if (t[p].Is("COLLATE")) { coll = " COLLATE " + Collation(t[p + 1].V); p += 2; }
                else throw Syntax(t[p]);
            }
            cmds.Add($"ALTER TABLE {tn} ALTER COLUMN {Q(col)} TYPE {ty.pg}{coll} USING {Q(col)}::{ty.pg}, ALTER COLUMN {Q(col)}{nn};");
        }
        else if (k.Is("DROP"))
        {
            string mode = "CONSTRAINT"; p++;
            foreach (var (x0, y) in Args(p, b))
            {
                int x = x0;
                if (t[x].Is("COLUMN") || t[x].Is("CONSTRAINT")) mode = t[x++].Upper;
                bool ifEx = false; if (t[x].Is("IF") && t[x + 1].Is("EXISTS")) { ifEx = true; x += 2; }
                string n = t[x++].V;
                if (x < y && !(t[x].Is("WITH") && t[x + 1].T == T.LP && Match(x + 1) + 1 == y)) throw Syntax(t[x]);
                if (mode == "COLUMN")
                {
                    // Dropping a column that still has a named default succeeds here and removes
                    // its default record, while SQL Server refuses until that default constraint
                    // is dropped.
                    cmds.Add($"ALTER TABLE {tn} DROP COLUMN {(ifEx ? "IF EXISTS " : "")}{Q(n)};");
                    post.Append($"DELETE FROM stub.defaults WHERE schema = {Lit(o.schema)} AND tbl = {Lit(o.name.ToLowerInvariant())} AND col = {Lit(n.ToLowerInvariant())};");
                }
                else if (cx.DefaultConstraint(o.schema, n.ToLowerInvariant()) is { } df)
                {
                    cmds.Add($"ALTER TABLE {tn} ALTER COLUMN {Q(df.col)} DROP DEFAULT;");
                    post.Append($"DELETE FROM stub.defaults WHERE schema = {Lit(o.schema)} AND name = {Lit(n.ToLowerInvariant())};");
                }
                else cmds.Add($"ALTER TABLE {tn} DROP CONSTRAINT {(ifEx ? "IF EXISTS " : "")}{Q(n)};");
            }
        }
        else if ((k.Is("CHECK") || k.Is("NOCHECK")) && t[p + 1].Is("CONSTRAINT"))
        {
            p += 2; if (!t[p].IsName) throw Syntax(t[p]);
            foreach (var (x, y) in Args(p, b)) if (y != x + 1) throw Syntax(t[x + 1]);
            // Enabling or disabling a constraint only checks that the table exists here; in SQL
            // Server, NOCHECK stops the constraint being enforced and CHECK restarts it.
            return new Stmt { Sql = $"SELECT FROM {tn} LIMIT 0" };
        }
        else throw Syntax(k);
        return new Stmt { Sql = string.Concat(cmds) + post + NamesSql(names) };
    }

    // ------------------------------------------------------------------ indexes, DROP
    Stmt CreateIndex(int p, int b)
    {
        bool unique = false;
        if (t[p].Is("UNIQUE")) { unique = true; p++; }
        if (t[p].Is("CLUSTERED") || t[p].Is("NONCLUSTERED")) p++;
        Expect(ref p, "INDEX"); string ix = t[p++].V; Expect(ref p, "ON");
        var o = Obj(ref p); string cols = ColList(p, out p, true); string extra = "", where = "";
        if (t[p].Is("INCLUDE")) { extra = " INCLUDE " + ColList(p + 1, out p, false); }
        if (t[p].Is("WHERE")) { int s = ++p; while (p < b && !t[p].Is("WITH") && !t[p].Is("ON")) p++; where = " WHERE " + Expr(s, p); }
        Storage(ref p, b); EndOf(p, b);
        return new Stmt { Sql = $"CREATE {(unique ? "UNIQUE " : "")}INDEX {Q(ix)} ON {QN(o)} {cols}{extra}{(unique ? " NULLS NOT DISTINCT" : "")}{where};" + NamesSql(new[] { ix }) };
    }

    Stmt Drop(int p, int b)
    {
        var k = t[p++]; bool ifEx = false;
        if (t[p].Is("IF") && t[p + 1].Is("EXISTS")) { ifEx = true; p += 2; }
        string ie = ifEx ? "IF EXISTS " : "";
        switch (k.Upper)
        {
            case "TABLE": case "VIEW":
                {
                    var list = new List<string>();
                    foreach (var (x, y) in Args(p, b)) { int q = x; list.Add(QN(Obj(ref q))); EndOf(q, y); }
                    return new Stmt { Sql = $"DROP {k.Upper} {ie}{string.Join(", ", list)}" };
                }
            case "FUNCTION": case "PROCEDURE": case "PROC":
                { var o = Obj(ref p); EndOf(p, b); return new Stmt { Sql = $"DROP FUNCTION {ie}{QN(o)}" }; }
            case "INDEX":
                {
                    var o = Obj(ref p); string ix = o.name;
                    if (t[p].Is("ON")) { p++; o = Obj(ref p); }
                    EndOf(p, b); return new Stmt { Sql = $"DROP INDEX {ie}{Q(o.schema)}.{Q(ix)}" };
                }
            case "DATABASE": return Session.DropDatabase(this, t, p, b, ifEx);
        }
        throw Syntax(k);
    }

    // ------------------------------------------------------------------ CREATE FUNCTION (scalar) -> PL/pgSQL
    Stmt CreateFunction(int p, int b, bool replace)
    {
        var o = Obj(ref p); var pars = new List<string>(); FuncMode = true;
        if (t[p].T != T.LP) throw Syntax(t[p]);
        int e = Match(p);
        foreach (var (x, y) in Args(p + 1, e))
        {
            int q = x; if (t[q].T != T.Var) throw Syntax(t[q]);
            string n = Var(t[q++]); if (t[q].Is("AS")) q++;
            var ty = Type(ref q, true); string def = "";
            if (t[q].IsOp("=")) { def = " DEFAULT " + Expr(q + 1, y); q = y; }
            EndOf(q, y); pars.Add(n + " " + ty.pg + def);
        }
        p = e + 1; Expect(ref p, "RETURNS");
        // Table-valued functions, whether RETURNS TABLE or a returned table variable, give error
        // 102 here, while SQL Server supports both.
        if (t[p].Is("TABLE") || t[p].T == T.Var) throw new SqlError(102, "Incorrect syntax near 'TABLE'. (table-valued functions are not supported by the stand-in)");
        var rt = Type(ref p, true);
        if (t[p].Is("WITH")) { p++; while (t[p].IsName && !t[p].Is("AS") && !t[p].Is("BEGIN")) { p++; if (t[p].T == T.Comma) p++; } }
        if (t[p].Is("AS")) p++;
        if (!t[p].Is("BEGIN")) throw Syntax(t[p]);
        var decl = new StringBuilder(); var body = new StringBuilder();
        int end = Block(p, decl, body);
        if (end < b && t[end].T != T.Semi) throw Syntax(t[end]);
        string sch = Q(o.schema), fn = sch + "." + Q(o.name);
        // A body that runs past its last statement returns NULL here, whereas SQL Server rejects a
        // function whose last statement is not a RETURN.
        string sql = (replace ? $"DROP FUNCTION IF EXISTS {fn};" : "") +
            $"CREATE FUNCTION {fn}({string.Join(", ", pars)}) RETURNS {rt.pg} LANGUAGE plpgsql SET search_path = {sch}, stub, public AS $stub$ DECLARE stub_rowcount int := 0;{decl} BEGIN {body} RETURN NULL; END $stub$;"
            + NamesSql(new[] { o.name });
        return new Stmt { Sql = sql };
    }

    /// <summary>BEGIN ... END block at p; returns index after END.</summary>
    int Block(int p, StringBuilder decl, StringBuilder body)
    {
        p++;
        while (!t[p].Is("END")) { if (t[p].T == T.End) throw Syntax(t[p]); p = FStmt(p, decl, body); }
        return p + 1;
    }

    /// <summary>End of an expression that runs until the next statement keyword (CASE ... END nested).</summary>
    int ExprEnd(int p) => ExprEnd(t, p);
    public static int ExprEnd(List<Tok> t, int p)
    {
        int d = 0, cases = 0;
        for (; ; p++)
        {
            var k = t[p];
            if (k.T == T.End) return p;
            if (k.T == T.LP) { d++; continue; }
            if (k.T == T.RP) { d--; continue; }
            if (d > 0) continue;
            if (k.T == T.Semi) return p;
            if (k.Is("CASE")) cases++;
            else if (k.Is("END")) { if (cases == 0) return p; cases--; }
            else if (k.T == T.Word && (Starters.Contains(k.V) || k.Is("ELSE")) && !k.Is("WITH") && cases == 0) return p;
        }
    }

    int FStmt(int p, StringBuilder decl, StringBuilder o)
    {
        var k = t[p];
        if (k.T == T.Semi) return p + 1;
        switch (k.Upper)
        {
            case "BEGIN": return Block(p, decl, o);
            case "DECLARE":
                {
                    p++;
                    while (true)
                    {
                        string n = Var(t[p++]); if (t[p].Is("AS")) p++;
                        var ty = Type(ref p, true); decl.Append($" {n} {ty.pg};");
                        if (t[p].IsOp("=")) { int e = ExprEndComma(p + 1); o.Append($" {n} := {Expr(p + 1, e)};"); p = e; }
                        if (t[p].T == T.Comma) { p++; continue; }
                        return p;
                    }
                }
            case "SET":
                {
                    p++; if (t[p].T != T.Var) throw Syntax(t[p]);
                    string n = Var(t[p++]); var op = t[p++];
                    int e = ExprEnd(p); string v = Expr(p, e);
                    if (op.V.Length == 2 && op.V[1] == '=') { string bop = op.V[0] == '+' ? (t[p].T == T.Str ? "||" : "+") : op.V[0].ToString(); v = $"{n} {bop} ({v})"; }
                    else if (!op.IsOp("=")) throw Syntax(op);
                    o.Append($" {n} := {v};"); return e;
                }
            case "SELECT":
                {
                    if (t[p + 1].T != T.Var || !t[p + 2].IsOp("=")) throw new SqlError(444, "Select statements included within a function cannot return data to a client.");
                    int e = ExprEnd(p + 1);
                    int from = e; int d = 0;
                    for (int x = p + 1; x < e; x++) { if (t[x].T == T.LP) d++; else if (t[x].T == T.RP) d--; else if (d == 0 && t[x].Is("FROM")) { from = x; break; } }
                    var vars = new List<string>(); var exprs = new List<string>();
                    foreach (var (x, y) in Args(p + 1, from))
                    {
                        if (t[x].T != T.Var || !t[x + 1].IsOp("=")) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                        vars.Add(Var(t[x])); exprs.Add(Expr(x + 2, y));
                    }
                    o.Append($" SELECT {string.Join(", ", exprs)} INTO {string.Join(", ", vars)} {Expr(from, e)}; GET DIAGNOSTICS stub_rowcount = ROW_COUNT;");
                    return e;
                }
            case "IF":
                {
                    int e = ExprEnd(p + 1); o.Append($" IF {Expr(p + 1, e)} THEN");
                    p = FStmt(e, decl, o);
                    if (t[p].Is("ELSE")) { o.Append(" ELSE"); p = FStmt(p + 1, decl, o); }
                    o.Append(" END IF;"); return p;
                }
            case "WHILE":
                {
                    int e = ExprEnd(p + 1); o.Append($" WHILE {Expr(p + 1, e)} LOOP");
                    p = FStmt(e, decl, o); o.Append(" END LOOP;"); return p;
                }
            case "BREAK": o.Append(" EXIT;"); return p + 1;
            case "CONTINUE": o.Append(" CONTINUE;"); return p + 1;
            case "RETURN":
                {
                    int e = ExprEnd(p + 1);
                    o.Append(e > p + 1 ? $" RETURN {Expr(p + 1, e)};" : " RETURN NULL;"); return e;
                }
            case "EXEC": case "EXECUTE":
                {
                    // EXEC proc args..., @v OUTPUT -> v := proc(args without the output one)
                    p++; int e = ExprEnd(p); string target = null; var args = new List<string>();
                    int q = p; var fnName = new StringBuilder();
                    while (q < e && t[q].T != T.Str && t[q].T != T.Var && t[q].T != T.Num) q++;
                    var parts = new List<string>(); for (int x = p; x < q; x++) if (t[x].IsName) parts.Add(t[x].V);
                    // EXEC inside a function becomes a call of a function with that name here,
                    // whereas SQL Server allows only extended stored procedures to be executed
                    // from a function.
                    string fn = (parts.Count >= 3 ? Q(cx.SchemaOf(parts[0])) + "." : "") + Q(parts[^1]);
                    foreach (var (x, y) in Args(q, e))
                    {
                        if (y > x + 1 && (t[y - 1].Is("OUTPUT") || t[y - 1].Is("OUT"))) target = Expr(x, y - 1);
                        else args.Add(Expr(x, y));
                    }
                    o.Append(target != null ? $" {target} := {fn}({string.Join(", ", args)});" : $" PERFORM {fn}({string.Join(", ", args)});");
                    return e;
                }
            case "INSERT": case "UPDATE": case "DELETE":
                { int e = ExprEnd(p + 1); o.Append(" " + Expr(p, e) + "; GET DIAGNOSTICS stub_rowcount = ROW_COUNT;"); return e; }
        }
        throw Syntax(k);
    }

    int ExprEndComma(int p)
    {
        int e = ExprEnd(p), d = 0;
        for (int x = p; x < e; x++) { if (t[x].T == T.LP) d++; else if (t[x].T == T.RP) d--; else if (d == 0 && t[x].T == T.Comma) return x; }
        return e;
    }
}
