// Stand-in for Microsoft SQL Server used to run the suite on Linux: T-SQL control flow and variables in batches
// (DECLARE, SET @v, SELECT @v = …, IF/ELSE, WHILE, BEGIN…END, RETURN, PRINT), run by the stand-in statement by statement.
using Npgsql;

namespace SqlStub;

class ReturnSignal : Exception { }

partial class Session
{
    void Compile(List<Tok> t, List<Node> nodes)
    {
        var saved = parIndex; lenient = true;
        try
        {
            parIndex = saved == null ? new() : new(saved);
            for (int i = 0; i < t.Count; i++)   // variables declared anywhere in the batch
                if (t[i].Is("DECLARE"))
                    for (int j = i + 1; t[j].T == T.Var; )
                    {
                        parIndex.TryAdd(t[j].V.ToLowerInvariant(), -1);
                        int e = Tr.ExprEnd(t, j + 1), d = 0; int k = j + 1;
                        for (; k < e; k++) { if (t[k].T == T.LP) d++; else if (t[k].T == T.RP) d--; else if (d == 0 && t[k].T == T.Comma) break; }
                        if (k < e && t[k].T == T.Comma) j = k + 1; else break;
                    }
            void Walk(Node n)
            {
                stmtPars = new();
                if (n.Kind is "IF" or "WHILE") new Tr(t, this).Expr(n.A, n.B);
                else if (n.Kind == "STMT" && !IsVarStmt(t, n.A)) new Tr(t, this).Translate(n.A, n.B);
                foreach (var k in n.Kids) Walk(k);
                if (n.Else != null) Walk(n.Else);
            }
            foreach (var n in nodes) Walk(n);
        }
        finally { lenient = false; parIndex = saved; }
    }

    static bool IsVarStmt(List<Tok> t, int a) =>
        t[a].Is("DECLARE") || t[a].Is("RETURN") || t[a].Is("PRINT") || (t[a].Is("SET") && t[a + 1].T == T.Var) || (t[a].Is("SELECT") && t[a + 1].T == T.Var && t[a + 2].T == T.Op && t[a + 2].V.EndsWith("="));

    void Run(List<Tok> t, Node n, TokenWriter w, byte doneTok)
    {
        switch (n.Kind)
        {
            case "BLOCK": foreach (var k in n.Kids) Run(t, k, w, doneTok); return;
            case "IF": if (Cond(t, n)) Run(t, n.Kids[0], w, doneTok); else if (n.Else != null) Run(t, n.Else, w, doneTok); return;
            case "WHILE":
                for (int guard = 0; Cond(t, n); guard++)
                {
                    // A WHILE loop whose condition still holds after 1,000,000 passes ends here
                    // with error 50000, whereas SQL Server itself puts no limit on the number of
                    // iterations.
                    if (guard > 1_000_000) throw new SqlError(50000, "WHILE loop stopped by the stand-in after 1000000 iterations.");
                    Run(t, n.Kids[0], w, doneTok);
                }
                return;
        }
        int a = n.A, b = n.B;
        if (!IsVarStmt(t, a)) { stmtPars = new(); Exec(new Tr(t, this).Translate(a, b), w, doneTok); return; }
        var tr = new Tr(t, this);
        switch (t[a].Upper)
        {
            case "RETURN": throw new ReturnSignal();
            case "PRINT": w.Message(false, 0, Convert.ToString(Row(tr, "SELECT (" + tr.Expr(a + 1, b) + ")::text")?[0]), 0); return;
            case "DECLARE":
                for (int p = a + 1; p < b;)
                {
                    string name = t[p++].V; if (t[p].Is("AS")) p++;
                    // Declaring a TABLE or CURSOR variable fails here with error 102, whereas SQL
                    // Server accepts both kinds of declaration.
                    if (t[p].Is("TABLE") || t[p].Is("CURSOR")) throw new SqlError(102, $"Incorrect syntax near '{t[p].V}'. (table variables and cursors are not supported by the stand-in)");
                    var ty = tr.Type(ref p, true);
                    parIndex ??= new();
                    int ix = parVals.Count; parIndex[name.ToLowerInvariant()] = ix; parVals.Add(null); parTypes.Add(PgParamType(ty.ts)); varPg[ix] = ty.pg;
                    if (t[p].IsOp("="))
                    {
                        int e = p + 1, d = 0; for (; e < b; e++) { if (t[e].T == T.LP) d++; else if (t[e].T == T.RP) d--; else if (d == 0 && t[e].T == T.Comma) break; }
                        stmtPars = new(); parVals[ix] = Row(tr, $"SELECT CAST(({tr.Expr(p + 1, e)}) AS {ty.pg})")?[0]; p = e;
                    }
                    if (p < b && t[p].T == T.Comma) p++; else if (p < b && t[p].T != T.Semi) throw Tr.Syntax(t[p]); else break;
                }
                return;
            case "SET":
                {
                    stmtPars = new(); int ix = Var(t[a + 1]); var op = t[a + 2]; string pg = varPg.GetValueOrDefault(ix, "text");
                    string e = tr.Expr(a + 3, b);
                    if (op.V != "=") e = $"{tr.Var(t[a + 1])} {(op.V[0] == '+' && (pg == "text" || t[a + 3].T == T.Str) ? "||" : op.V[0].ToString())} ({e})";
                    parVals[ix] = Row(tr, $"SELECT CAST(({e}) AS {pg})")?[0];
                    return;
                }
            default: // SELECT @a = e1, @b = e2 [FROM …]: the last row's values
                {
                    stmtPars = new(); int from = b, d = 0;
                    for (int x = a + 1; x < b; x++) { if (t[x].T == T.LP) d++; else if (t[x].T == T.RP) d--; else if (d == 0 && t[x].Is("FROM")) { from = x; break; } }
                    var targets = new List<int>(); var exprs = new List<string>();
                    int s0 = a + 1; d = 0;
                    for (int x = a + 1; x <= from; x++)
                    {
                        if (x < from && t[x].T == T.LP) d++; else if (x < from && t[x].T == T.RP) d--;
                        else if (x == from || (d == 0 && t[x].T == T.Comma))
                        {
                            if (t[s0].T != T.Var || !t[s0 + 1].IsOp("=")) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                            int ix = Var(t[s0]); targets.Add(ix); exprs.Add($"CAST(({tr.Expr(s0 + 2, x)}) AS {varPg.GetValueOrDefault(ix, "text")})"); s0 = x + 1;
                        }
                    }
                    using var cmd = Cmd($"SELECT {string.Join(", ", exprs)} {tr.Expr(from, b)}");
                    using var r = cmd.ExecuteReader();
                    while (r.Read()) for (int i = 0; i < targets.Count; i++) parVals[targets[i]] = r.IsDBNull(i) ? null : r.GetValue(i);
                    return;
                }
        }
    }

    int Var(Tok k) => parIndex != null && parIndex.TryGetValue(k.V.ToLowerInvariant(), out int i) ? i : throw new SqlError(137, $"Must declare the scalar variable \"{k.V}\".", 15);

    bool Cond(List<Tok> t, Node n)
    {
        stmtPars = new(); var tr = new Tr(t, this);
        return Convert.ToInt32(Row(tr, $"SELECT CASE WHEN ({tr.Expr(n.A, n.B)}) THEN 1 ELSE 0 END")[0]) == 1;
    }

    object[] Row(Tr tr, string sql)
    {
        using var cmd = Cmd(sql); using var r = cmd.ExecuteReader();
        if (!r.Read()) return null;
        var v = new object[r.FieldCount]; for (int i = 0; i < v.Length; i++) v[i] = r.IsDBNull(i) ? null : r.GetValue(i);
        return v;
    }
}
