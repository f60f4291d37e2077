// Stand-in for Microsoft SQL Server used to run the suite on Linux: T-SQL tokenizer.
using System.Text;

namespace SqlStub;

enum T { Word, QName, Var, SysVar, Str, Num, Op, LP, RP, Comma, Dot, Semi, End }

/// <summary>A token. Word = bare word, QName = [bracketed] or "quoted" name, Str = string literal (V without quotes).</summary>
class Tok
{
    public T T; public string V; public bool Sp;
    public Tok(T t, string v, bool sp = true) { T = t; V = v; Sp = sp; }
    public bool Is(string w) => T == T.Word && string.Equals(V, w, StringComparison.OrdinalIgnoreCase);
    public bool IsName => T is T.Word or T.QName;
    public bool IsOp(string o) => T == T.Op && V == o;
    public string Upper => V.ToUpperInvariant();
    public override string ToString() => T switch { T.QName => "[" + V + "]", T.Str => "'" + V + "'", _ => V };
}

static class Lexer
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length; bool sp = true;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; sp = true; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; sp = true; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (i < n && depth > 0);
                if (depth > 0) throw new SqlError(113, "Missing end comment mark '*/'.");
                sp = true; continue;
            }
            int st = i; Tok t;
            // An N'…' literal gives the same Str token as a plain '…' literal, so the prefix is
            // dropped, whereas SQL Server types N'…' as nvarchar and '…' as varchar.
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; t = new Tok(T.Str, Quoted(s, ref i, '\'')); }
            else if (c == '\'') t = new Tok(T.Str, Quoted(s, ref i, '\''));
            else if (c == '[')
            {
                var sb = new StringBuilder(); i++;
                while (true)
                {
                    if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + s[st..] + "'.");
                    if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') { sb.Append(']'); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                t = new Tok(T.QName, sb.ToString());
            }
            else if (c == '"') t = new Tok(T.QName, Quoted(s, ref i, '"'));
            else if (c == '@')
            {
                i++; bool sys = i < n && s[i] == '@'; if (sys) i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                t = new Tok(sys ? T.SysVar : T.Var, s[st..i]);
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] is '+' or '-')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                }
                t = new Tok(T.Num, s[st..i]);
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++;
                t = new Tok(T.Word, s[st..i]);
            }
            else
            {
                i++;
                switch (c)
                {
                    case '(': t = new Tok(T.LP, "("); break;
                    case ')': t = new Tok(T.RP, ")"); break;
                    case ',': t = new Tok(T.Comma, ","); break;
                    case '.': t = new Tok(T.Dot, "."); break;
                    case ';': t = new Tok(T.Semi, ";"); break;
                    default:
                        string two = i < n ? s.Substring(st, 2) : "";
                        if (two is "<>" or "!=" or ">=" or "<=" or "!<" or "!>" or "+=" or "-=" or "*=" or "/=" or "::" or "%=" or "|=" or "&=" or "^=") { i++; t = new Tok(T.Op, two); }
                        else if ("+-*/%=<>^&|~!".IndexOf(c) >= 0) t = new Tok(T.Op, c.ToString());
                        else throw new SqlError(102, $"Incorrect syntax near '{c}'.");
                        break;
                }
            }
            t.Sp = sp; sp = false; r.Add(t);
        }
        r.Add(new Tok(T.End, "", true));
        return r;
    }

    static string Quoted(string s, ref int i, char q)
    {
        var sb = new StringBuilder(); int st = i; i++;
        while (true)
        {
            if (i >= s.Length) throw new SqlError(105, "Unclosed quotation mark after the character string '" + s[(st + 1)..] + "'.");
            if (s[i] == q) { if (i + 1 < s.Length && s[i + 1] == q) { sb.Append(q); i += 2; continue; } i++; return sb.ToString(); }
            sb.Append(s[i++]);
        }
    }
}
