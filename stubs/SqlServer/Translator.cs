// Stands in for SQL Server: turns one T-SQL statement, expression or predicate (a ScriptDom
// tree) into PostgreSQL text. It walks the tree to find the shapes that differ (TOP, hints,
// ISNULL, CONVERT, string +, UPDATE/DELETE ... FROM and TOP (n), EXISTS, MERGE, SELECT INTO, DDL, ...) and
// rewrites those; every other token is copied, with names resolved case-insensitively
// against the PostgreSQL catalog (tables and columns keep the case they were declared with)
// and variables inlined as literals.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn;

/// <summary>Declared names of tables and columns, by lower case; and a rough kind of each column.</summary>
public static class Names
{
    public static readonly ConcurrentDictionary<string, string> Map = new();
    public static readonly ConcurrentDictionary<string, char> Kind = new(); // s string, n number, d date, b bool
    static readonly object gate = new();

    public static void Refresh(NpgsqlConnection c)
    {
        lock (gate)
        {
            using var cmd = new NpgsqlCommand(@"select c.relname, a.attname, format_type(a.atttypid, a.atttypmod)
                from pg_class c join pg_namespace n on n.oid = c.relnamespace
                left join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
                where c.relkind in ('r','v','p','m') and (n.nspname = 'public' or n.nspname like 'pg_temp%')", c);
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                Map.TryAdd(r.GetString(0).ToLowerInvariant(), r.GetString(0));
                if (r.IsDBNull(1)) continue;
                var col = r.GetString(1); var lc = col.ToLowerInvariant();
                Map.TryAdd(lc, col);
                var t = r.GetString(2);
                char k = t.Contains("char") || t == "text" ? 's' : t.StartsWith("timestamp") || t == "date" ? 'd' : t == "boolean" ? 'b'
                    : t.StartsWith("int") || t.StartsWith("small") || t.StartsWith("big") || t.StartsWith("numeric") || t.StartsWith("double") || t == "real" ? 'n' : 'x';
                Kind.TryAdd(lc, k);
            }
        }
    }

    /// <summary>The spelling a new table or column gets: an existing one of the same letters wins.</summary>
    public static string Declare(string name) => Map.GetOrAdd(name.ToLowerInvariant(), name);
}

public class Translator : TSqlFragmentVisitor
{
    readonly IList<TSqlParserToken> T;
    readonly Runner R;
    class Rw { public int S, E; public Func<string> F; public bool Active; }
    readonly Dictionary<int, List<Rw>> rws = new();
    readonly HashSet<int> skip = new();
    readonly HashSet<int> funcTok = new();
    readonly Dictionary<string, string> local = new();
    readonly HashSet<int> rawTok = new();
    bool catalog;

    public Translator(Runner r, TSqlFragment root)
    {
        R = r; T = root.ScriptTokenStream;
        root.Accept(this);
    }

    // ---------- emission ----------
    void Rw_(TSqlFragment f, Func<string> fn) => Rw_(f.FirstTokenIndex, f.LastTokenIndex, fn);
    void Rw_(int s, int e, Func<string> fn)
    {
        if (!rws.TryGetValue(s, out var l)) rws[s] = l = new List<Rw>();
        l.Add(new Rw { S = s, E = e, F = fn });
    }

    public string Emit(TSqlFragment f) => f == null ? "" : Emit(f.FirstTokenIndex, f.LastTokenIndex);

    public string Emit(int s, int e)
    {
        var sb = new StringBuilder();
        for (int i = s; i <= e;)
        {
            if (skip.Contains(i)) { i++; continue; }
            if (rws.TryGetValue(i, out var list))
            {
                Rw best = null;
                foreach (var r in list) if (!r.Active && r.E <= e && (best == null || r.E > best.E)) best = r;
                if (best != null)
                {
                    best.Active = true;
                    try { sb.Append(' ').Append(best.F()).Append(' '); } finally { best.Active = false; }
                    i = best.E + 1; continue;
                }
            }
            sb.Append(Tok(i));
            i++;
        }
        return sb.ToString();
    }

    string Tok(int i)
    {
        var t = T[i];
        switch (t.TokenType)
        {
            case TSqlTokenType.WhiteSpace: return t.Text.Contains('\n') ? "\n" : " ";
            case TSqlTokenType.SingleLineComment: return "\n";
            case TSqlTokenType.MultilineComment: return " ";
            case TSqlTokenType.Semicolon: return " ";
            case TSqlTokenType.UnicodeStringLiteral: return DateMs(t.Text.Substring(1));
            case TSqlTokenType.AsciiStringLiteral: return DateMs(t.Text);
            case TSqlTokenType.QuotedIdentifier: return Name(Unquote(t.Text));
            case TSqlTokenType.Identifier:
                if (funcTok.Contains(i)) return t.Text.ToLowerInvariant();
                if (rawTok.Contains(i)) return t.Text;
                return Name(t.Text);
            case TSqlTokenType.Variable: return R.VarLiteral(t.Text);
            default: return t.Text;
        }
    }

    // SQL Server also reads 'yyyy-MM-dd HH:mm:ss:fff' (a colon before the milliseconds); PostgreSQL wants a dot
    static string DateMs(string lit) =>
        System.Text.RegularExpressions.Regex.Replace(lit, @"^('\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}):(\d{1,3}')$", "$1.$2");

    public static string Unquote(string s) =>
        s.Length >= 2 && (s[0] == '[' || s[0] == '"') ? s.Substring(1, s.Length - 2).Replace("]]", "]").Replace("\"\"", "\"") : s;

    static readonly HashSet<string> pgReserved = new(StringComparer.OrdinalIgnoreCase) {
        "analyse", "analyze", "array", "asymmetric", "both", "do", "lateral", "leading", "limit", "placing",
        "returning", "symmetric", "trailing", "variadic", "window", "user", "verbose", "freeze", "ilike", "similar", "isnull", "notnull" };
    static readonly HashSet<string> neverMap = new(StringComparer.OrdinalIgnoreCase) {
        "partition", "rows", "range", "unbounded", "preceding", "following", "current", "row", "first", "next", "only",
        "offset", "fetch", "ties", "percent", "last", "matched", "target", "source", "nolock", "zone", "at", "time" };

    public static string Q(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

    /// <summary>A name as PostgreSQL should see it: declared spelling if known, else as PostgreSQL folds it.</summary>
    public string Name(string n)
    {
        if (n.Length == 0) return n;
        var lc = n.ToLowerInvariant();
        if (local.TryGetValue(lc, out var d)) return Q(d);
        if (!catalog && !neverMap.Contains(n) && Names.Map.TryGetValue(lc, out d)) return Q(d);
        if (pgReserved.Contains(lc) || !IsPlain(lc)) return Q(lc);
        return lc;
    }
    static bool IsPlain(string s) => (char.IsLetter(s[0]) || s[0] == '_') && s.All(ch => char.IsLetterOrDigit(ch) || ch == '_') && s.All(ch => ch < 128);

    public string ObjName(SchemaObjectName o)
    {
        var schema = o.SchemaIdentifier?.Value?.ToLowerInvariant();
        var b = o.BaseIdentifier.Value;
        if (schema == "sys") return "sys." + b.ToLowerInvariant();
        if (schema == "information_schema") return "information_schema." + b.ToLowerInvariant();
        return Name(b);
    }

    // ---------- public entry points ----------
    public string Expr(ScalarExpression e) => Emit(e);
    public string Bool(BooleanExpression b) => "CASE WHEN " + Emit(b) + " THEN 1 ELSE 0 END";

    /// <summary>Result column names that SQL Server leaves empty (unnamed expressions).</summary>
    public static HashSet<int> UnnamedColumns(TSqlStatement s)
    {
        var r = new HashSet<int>();
        if (s is SelectStatement ss && ss.QueryExpression is QuerySpecification qs)
        {
            if (qs.SelectElements.Any(e => e is SelectStarExpression)) return r;
            for (int i = 0; i < qs.SelectElements.Count; i++)
                if (qs.SelectElements[i] is SelectScalarExpression se && se.ColumnName == null && !(se.Expression is ColumnReferenceExpression))
                    r.Add(i);
        }
        return r;
    }

    public string Statement(TSqlStatement s)
    {
        switch (s)
        {
            case SelectStatement ss when ss.Into != null:
                {
                    var into = ss.Into;
                    int k = into.FirstTokenIndex - 1;
                    while (k > 0 && T[k].TokenType != TSqlTokenType.Into) k--;
                    for (int i = k; i <= into.LastTokenIndex; i++) skip.Add(i);
                    var name = into.BaseIdentifier.Value;
                    bool temp = name.StartsWith("#");
                    Names.Declare(name);
                    var body = Emit(ss.FirstTokenIndex, ss.LastTokenIndex);
                    return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Name(name) + " AS " + body;
                }
            case CreateTableStatement ct: return CreateTable(ct);
            case AlterTableAddTableElementStatement at: return AlterAdd(at);
            case AlterTableAlterColumnStatement ac:
                {
                    var tn = ObjName(ac.SchemaObjectName); var cn = Name(ac.ColumnIdentifier.Value);
                    var parts = new List<string>();
                    if (ac.DataType != null) { var ty = PgType(ac.DataType, true); parts.Add($"ALTER COLUMN {cn} TYPE {ty} USING {cn}::{ty}"); }
                    if (ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NoOptionDefined && ac.DataType != null)
                    {
                        var nn = Emit(ac).ToUpperInvariant().Contains("NOT NULL");
                        parts.Add($"ALTER COLUMN {cn} {(nn ? "SET" : "DROP")} NOT NULL");
                    }
                    return parts.Count == 0 ? "SELECT 1 WHERE false" : $"ALTER TABLE {tn} " + string.Join(", ", parts);
                }
            case AlterTableDropTableElementStatement ad:
                {
                    var tn = ObjName(ad.SchemaObjectName);
                    // Constraints are always dropped with IF EXISTS, so a missing constraint
                    // passes silently here. SQL Server raises an error for it unless the statement
                    // says IF EXISTS.
                    var parts = ad.AlterTableDropTableElements.Select(el =>
                        el.TableElementType == TableElementType.Column ? $"DROP COLUMN {(el.IsIfExists ? "IF EXISTS " : "")}{Name(el.Name.Value)}"
                        : $"DROP CONSTRAINT IF EXISTS {Q(el.Name.Value)}");
                    return $"ALTER TABLE {tn} " + string.Join(", ", parts);
                }
            case DropTableStatement dt:
                return "DROP TABLE " + (dt.IsIfExists ? "IF EXISTS " : "") + string.Join(", ", dt.Objects.Select(ObjName));
            case CreateIndexStatement ci:
                {
                    var tn = ci.OnName.BaseIdentifier.Value;
                    var cols = string.Join(", ", ci.Columns.Select(c => Name(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
                    // IF NOT EXISTS is always added, so creating an index whose name is already
                    // taken does nothing here, unlike SQL Server, which raises an error.
                    // CLUSTERED, INCLUDE and filter clauses are not carried over.
                    return $"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX IF NOT EXISTS {Q(tn + "_" + ci.Name.Value)} ON {ObjName(ci.OnName)} ({cols})";
                }
            case DropIndexStatement di:
                // IF EXISTS is always added, so dropping an index that does not exist succeeds
                // here. SQL Server raises an error unless the statement itself says IF EXISTS.
                return "DROP INDEX IF EXISTS " + string.Join(", ", di.DropIndexClauses.OfType<DropIndexClause>().Select(c => Q(c.Object.BaseIdentifier.Value + "_" + c.Index.Value)));
            case CreateViewStatement cv:
                // CREATE VIEW becomes CREATE OR REPLACE, so an existing view of that name is
                // replaced. SQL Server raises an error when the view already exists.
                return "CREATE OR REPLACE VIEW " + ObjName(cv.SchemaObjectName) + " AS " + Emit(cv.SelectStatement);
            case TruncateTableStatement tt:
                return "TRUNCATE TABLE " + ObjName(tt.TableName);
        }
        return Emit(s.FirstTokenIndex, s.LastTokenIndex);
    }

    // ---------- DDL ----------
    string CreateTable(CreateTableStatement ct)
    {
        var name = ct.SchemaObjectName.BaseIdentifier.Value;
        bool temp = name.StartsWith("#");
        Names.Declare(name);
        var parts = new List<string>();
        foreach (var c in ct.Definition.ColumnDefinitions) parts.Add(ColumnDef(c));
        foreach (var tc in ct.Definition.TableConstraints) { var x = ConstraintDef(tc); if (x != null) parts.Add(x); }
        return $"CREATE {(temp ? "TEMP " : "")}TABLE {Name(name)} (" + string.Join(", ", parts) + ")";
    }

    string ColumnDef(ColumnDefinition c)
    {
        var sb = new StringBuilder();
        sb.Append(Q(Names.Declare(c.ColumnIdentifier.Value))).Append(' ');
        // A computed column is always typed text and stored. SQL Server types it from its
        // expression and computes it at read time unless it is marked PERSISTED.
        if (c.ComputedColumnExpression != null)
            return sb.Append("text GENERATED ALWAYS AS (" + Emit(c.ComputedColumnExpression) + ") STORED").ToString();
        sb.Append(PgType(c.DataType, true));
        if (c.IdentityOptions != null)
        {
            var seed = c.IdentityOptions.IdentitySeed != null ? Emit(c.IdentityOptions.IdentitySeed).Trim() : "1";
            var inc = c.IdentityOptions.IdentityIncrement != null ? Emit(c.IdentityOptions.IdentityIncrement).Trim() : "1";
            sb.Append($" GENERATED BY DEFAULT AS IDENTITY (START WITH {seed} INCREMENT BY {inc})");
        }
        if (c.DefaultConstraint != null) sb.Append(" DEFAULT (" + Emit(c.DefaultConstraint.Expression) + ")");
        // Only NULL, NOT NULL, PRIMARY KEY, UNIQUE and DEFAULT are carried over from a column
        // definition. A column-level CHECK or FOREIGN KEY is dropped, so this stub does not
        // enforce what SQL Server would.
        foreach (var k in c.Constraints)
        {
            switch (k)
            {
                case NullableConstraintDefinition n: sb.Append(n.Nullable ? " NULL" : " NOT NULL"); break;
                case UniqueConstraintDefinition u: sb.Append(u.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE"); break;
                case DefaultConstraintDefinition d: sb.Append(" DEFAULT (" + Emit(d.Expression) + ")"); break;
            }
        }
        return sb.ToString();
    }

    string ConstraintDef(ConstraintDefinition tc)
    {
        var nm = tc.ConstraintIdentifier != null ? "CONSTRAINT " + Q(tc.ConstraintIdentifier.Value) + " " : "";
        switch (tc)
        {
            case UniqueConstraintDefinition u:
                return nm + (u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", u.Columns.Select(x => Name(x.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")";
            case CheckConstraintDefinition ck: return nm + "CHECK (" + Emit(ck.CheckCondition) + ")";
        }
        // Any other table constraint, such as a FOREIGN KEY, yields null, and callers leave it
        // out. Referential rules that SQL Server enforces are never created here.
        return null;
    }

    string AlterAdd(AlterTableAddTableElementStatement at)
    {
        var tn = ObjName(at.SchemaObjectName);
        var parts = new List<string>();
        // IF NOT EXISTS makes adding a column that already exists a silent no-op. SQL Server
        // raises an error for a duplicate column name.
        foreach (var c in at.Definition.ColumnDefinitions) parts.Add("ADD COLUMN IF NOT EXISTS " + ColumnDef(c));
        foreach (var tc in at.Definition.TableConstraints)
        {
            if (tc is DefaultConstraintDefinition d && d.Column != null) parts.Add($"ALTER COLUMN {Name(d.Column.Value)} SET DEFAULT ({Emit(d.Expression)})");
            else { var x = ConstraintDef(tc); if (x != null) parts.Add("ADD " + x); }
        }
        return parts.Count == 0 ? "SELECT 1 WHERE false" : $"ALTER TABLE {tn} " + string.Join(", ", parts);
    }

    // ---------- types ----------
    public static string TypeName(DataTypeReference dt) => dt switch
    {
        SqlDataTypeReference s => s.SqlDataTypeOption.ToString().ToLowerInvariant(),
        _ => dt.Name.BaseIdentifier.Value.ToLowerInvariant()
    };

    public static (string baseName, int len) TsqlType(DataTypeReference dt)
    {
        var n = TypeName(dt);
        int len = -1;
        if (dt is ParameterizedDataTypeReference p && p.Parameters.Count > 0)
            len = p.Parameters[0] is MaxLiteral ? int.MaxValue : int.TryParse(p.Parameters[0].Value, out var l) ? l : -1;
        return (n, len);
    }

    public string PgType(DataTypeReference dt, bool ddl)
    {
        var n = TypeName(dt);
        var ps = dt is ParameterizedDataTypeReference p ? p.Parameters.Select(x => x is MaxLiteral ? "max" : x.Value).ToList() : new List<string>();
        return PgTypeOf(n, ps, ddl);
    }

    public static string PgTypeOf(string n, List<string> ps, bool ddl)
    {
        string len = ps.Count > 0 ? ps[0] : null;
        switch (n)
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            // tinyint becomes smallint, so this stub accepts values from -32768 to 32767 where SQL
            // Server keeps tinyint to 0 through 255 and raises an overflow error outside that
            // range.
            case "smallint": case "tinyint": return "smallint";
            case "bit": return "boolean";
            case "decimal": case "numeric": case "dec":
                return ps.Count == 0 ? "numeric(18,0)" : ps.Count == 1 ? $"numeric({ps[0]},0)" : $"numeric({ps[0]},{ps[1]})";
            case "money": return "numeric(19,4)";
            case "smallmoney": return "numeric(10,4)";
            case "float": return len != null && int.TryParse(len, out var fl) && fl <= 24 ? "real" : "double precision";
            case "real": return "real";
            case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
            case "datetimeoffset": return "timestamptz";
            case "date": return "date";
            case "time": return "time";
            case "char": case "nchar":
                return len == null ? (ddl ? "char(1)" : "text") : len == "max" ? "text" : $"char({len})";
            case "varchar": case "nvarchar": case "sysname":
                if (n == "sysname") return "varchar(128)";
                // A varchar or nvarchar with no length outside DDL becomes unbounded text here.
                // SQL Server gives CAST and CONVERT a default length of 30, so longer values are
                // cut there but kept whole in this stub.
                return len == null ? (ddl ? "varchar(1)" : "text") : len == "max" ? "text" : $"varchar({len})";
            case "text": case "ntext": case "xml": case "sql_variant": return "text";
            case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "bytea";
            case "uniqueidentifier": return "uuid";
        }
        return n;
    }

    // ---------- kinds, for + and comparisons ----------
    char KindOf(ScalarExpression e)
    {
        switch (e)
        {
            case StringLiteral: return 's';
            case IntegerLiteral: case NumericLiteral: case MoneyLiteral: return 'n';
            case NullLiteral: return 'u';
            case VariableReference v: return R.VarKind(v.Name);
            case ColumnReferenceExpression c when c.MultiPartIdentifier != null:
                return Names.Kind.TryGetValue(c.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant(), out var k) ? k : 'u';
            case ParenthesisExpression p: return KindOf(p.Expression);
            case CastCall cc: return TypeKind(TypeName(cc.DataType));
            case ConvertCall cv: return TypeKind(TypeName(cv.DataType));
            case LeftFunctionCall: case RightFunctionCall: return 's';
            case CoalesceExpression co: return co.Expressions.Select(KindOf).FirstOrDefault(x => x != 'u');
            case SearchedCaseExpression sc: { var k1 = sc.WhenClauses.Select(w => KindOf(w.ThenExpression)).FirstOrDefault(x => x != 'u'); return k1 == 0 ? 'u' : k1; }
            case SimpleCaseExpression sc2: { var k2 = sc2.WhenClauses.Select(w => KindOf(w.ThenExpression)).FirstOrDefault(x => x != 'u'); return k2 == 0 ? 'u' : k2; }
            case BinaryExpression b:
                {
                    var l = KindOf(b.FirstExpression); var r = KindOf(b.SecondExpression);
                    if (b.BinaryExpressionType == BinaryExpressionType.Add && (l == 's' || r == 's') && l != 'n' && r != 'n') return 's';
                    return l == 'n' || r == 'n' ? 'n' : 'u';
                }
            case FunctionCall f:
                switch (f.FunctionName.Value.ToUpperInvariant())
                {
                    case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REPLACE": case "SUBSTRING": case "CONCAT":
                    case "FORMAT": case "STR": case "SPACE": case "REPLICATE": case "REVERSE": case "STUFF": case "CHAR": case "NCHAR": case "DATENAME":
                    case "CONCAT_WS": case "STRING_AGG":
                        return 's';
                    case "MAX": case "MIN": return f.Parameters.Count > 0 ? KindOf(f.Parameters[0]) : 'u';
                    case "ISNULL": return f.Parameters.Select(KindOf).FirstOrDefault(x => x != 'u') is char c && c != 0 ? c : 'u';
                    case "LEN": case "COUNT": case "SUM": case "CHARINDEX": case "ROUND": case "ABS": case "DATEDIFF": case "YEAR": case "MONTH": case "DAY": case "DATEPART":
                        return 'n';
                    case "GETDATE": case "DATEADD": return 'd';
                }
                return 'u';
        }
        return 'u';
    }

    static char TypeKind(string n) => n.Contains("char") || n.Contains("text") ? 's' : n.Contains("date") || n.Contains("time") ? 'd'
        : n is "int" or "bigint" or "smallint" or "tinyint" or "decimal" or "numeric" or "money" or "float" or "real" ? 'n' : 'u';

    string AsText(ScalarExpression e) => e is StringLiteral ? Emit(e) : "CAST(" + Emit(e) + " AS text)";

    // ---------- visitor: register rewrites ----------
    public override void Visit(SchemaObjectName node)
    {
        var sch = node.SchemaIdentifier?.Value?.ToLowerInvariant();
        if (sch == "sys" || sch == "information_schema") catalog = true;
        Rw_(node, () => ObjName(node));
    }

    public override void Visit(BinaryQueryExpression node)
    {
        // a TOP inside a UNION member becomes LIMIT, which PostgreSQL only takes in parentheses
        foreach (var side in new[] { node.FirstQueryExpression, node.SecondQueryExpression })
            if (side is QuerySpecification qs && qs.TopRowFilter != null) Rw_(side, () => "(" + Emit(side) + ")");
    }

    public override void Visit(QuerySpecification node)
    {
        var top = node.TopRowFilter;
        if (top == null) return;
        Rw_(node, () =>
        {
            var head = Emit(node.FirstTokenIndex, top.FirstTokenIndex - 1);
            var rest = Emit(top.LastTokenIndex + 1, node.LastTokenIndex);
            // TOP ... PERCENT only drops the TOP clause and adds no limit, so every qualifying row
            // is returned. SQL Server returns just that percentage of the rows.
            if (top.Percent) return head + " " + rest;
            return head + " " + rest + " LIMIT " + Emit(top.Expression);
        });
    }

    void VisitAlias(SelectScalarExpression node)
    {
        if (node.ColumnName == null) return;
        var alias = node.ColumnName.Identifier?.Value ?? node.ColumnName.ValueExpression switch { StringLiteral s => s.Value, _ => null } ?? node.ColumnName.Value;
        if (alias == null) return;
        var lc = alias.ToLowerInvariant();
        if (!local.ContainsKey(lc)) local[lc] = Names.Map.TryGetValue(lc, out var d) ? d : alias;
        Rw_(node, () => (node.Expression is VariableReference vr ? TypedVar(vr) : Emit(node.Expression)) + " AS " + Q(local[lc]));
    }

    public override void Visit(SelectScalarExpression node)
    {
        if (node.ColumnName == null && node.Expression is VariableReference vr0) Rw_(node, () => TypedVar(vr0));
        VisitAlias(node);
    }

    string TypedVar(VariableReference v)
    {
        var lit = R.VarLiteral(v.Name);
        if (lit == "NULL" || R.VarKind(v.Name) != 'u' && R.VarKind(v.Name) != 'd' && R.VarKind(v.Name) != 'b') return lit;
        var t = R.VarType(v.Name);
        return t == null ? lit : $"CAST({lit} AS {PgTypeOf(t, new List<string>(), false)})";
    }

    public override void Visit(SelectSetVariable node) => Rw_(node, () => Emit(node.Expression));

    public override void Visit(NamedTableReference node)
    {
        if (node.TableHints.Count == 0) return;
        int first = node.TableHints.First().FirstTokenIndex, last = node.TableHints.Last().LastTokenIndex;
        int a = first - 1;
        while (a > node.SchemaObject.LastTokenIndex && T[a].TokenType != TSqlTokenType.LeftParenthesis) a--;
        int w = a - 1;
        while (w > node.SchemaObject.LastTokenIndex && T[w].TokenType == TSqlTokenType.WhiteSpace) w--;
        if (T[w].TokenType == TSqlTokenType.With) a = w;
        int b = last + 1;
        while (b < T.Count && T[b].TokenType != TSqlTokenType.RightParenthesis) b++;
        for (int i = a; i <= b; i++) skip.Add(i);
    }

    public override void Visit(FunctionCall node)
    {
        funcTok.Add(node.FunctionName.FirstTokenIndex);
        var name = node.FunctionName.Value.ToUpperInvariant();
        var p = node.Parameters;
        string A(int i) => Emit(p[i]);
        string Part(int i) => Emit(p[i]).Trim().Trim('"').ToLowerInvariant();
        switch (name)
        {
            case "ISNULL":
                Rw_(node, () =>
                {
                    var b = A(1);
                    if (p[1] is StringLiteral sl && sl.Value == "")
                    {
                        var k = KindOf(p[0]);
                        if (k == 'n') b = "0"; else if (k == 'd') b = "'1900-01-01'"; else if (k == 'b') b = "false";
                    }
                    else if ((p[1] is IntegerLiteral || p[1] is NumericLiteral) && KindOf(p[0]) == 's') b = "'" + ((Literal)p[1]).Value + "'";
                    else if (p[1] is IntegerLiteral il0 && KindOf(p[0]) == 'b') b = il0.Value == "0" ? "false" : "true";
                    return "coalesce(" + A(0) + ", " + b + ")";
                });
                break;
            // LOCALTIMESTAMP is PostgreSQL's transaction start time, so repeated calls in one
            // explicit transaction give the same value. SQL Server evaluates GETDATE again for
            // each statement.
            case "GETDATE": case "SYSDATETIME": Rw_(node, () => "LOCALTIMESTAMP"); break;
            case "GETUTCDATE": case "SYSUTCDATETIME": Rw_(node, () => "(now() at time zone 'utc')"); break;
            case "LEN": Rw_(node, () => "length(rtrim(" + AsText(p[0]) + "))"); break;
            // octet_length counts the bytes of the stored text encoding. SQL Server counts two
            // bytes per character for nchar and nvarchar, so the results differ for Unicode
            // columns.
            case "DATALENGTH": Rw_(node, () => "octet_length(" + A(0) + ")"); break;
            case "SUBSTRING": Rw_(node, () => "substr(" + AsText(p[0]) + ", " + A(1) + (p.Count > 2 ? ", " + A(2) : "") + ")"); break;
            case "CHARINDEX":
                Rw_(node, () => p.Count > 2
                    ? $"(CASE WHEN strpos(substr({AsText(p[1])}, {A(2)}), {AsText(p[0])}) = 0 THEN 0 ELSE strpos(substr({AsText(p[1])}, {A(2)}), {AsText(p[0])}) + ({A(2)}) - 1 END)"
                    : $"strpos({AsText(p[1])}, {AsText(p[0])})");
                break;
            case "REPLACE": Rw_(node, () => $"replace({AsText(p[0])}, {AsText(p[1])}, {AsText(p[2])})"); break;
            case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REVERSE":
                Rw_(node, () => name.ToLowerInvariant() + "(" + AsText(p[0]) + ")"); break;
            case "REPLICATE": Rw_(node, () => $"repeat({AsText(p[0])}, {A(1)})"); break;
            case "SPACE": Rw_(node, () => $"repeat(' ', {A(0)})"); break;
            case "STUFF": Rw_(node, () => $"overlay({AsText(p[0])} placing {AsText(p[3])} from {A(1)} for {A(2)})"); break;
            case "NEWID": Rw_(node, () => "gen_random_uuid()"); break;
            case "CHAR": case "NCHAR": Rw_(node, () => $"chr({A(0)})"); break;
            case "UNICODE": Rw_(node, () => $"ascii({A(0)})"); break;
            case "CEILING": Rw_(node, () => $"ceiling({A(0)})"); break;
            case "DATEADD": Rw_(node, () => DateAdd(Part(0), A(1), A(2))); break;
            case "DATEDIFF": Rw_(node, () => DateDiff(Part(0), A(1), A(2))); break;
            case "DATEPART": Rw_(node, () => DatePart(Part(0), A(1))); break;
            case "YEAR": case "MONTH": case "DAY": Rw_(node, () => DatePart(name.ToLowerInvariant(), A(0))); break;
            case "DATENAME":
                Rw_(node, () => Part(0) is "month" or "mm" or "m" ? $"trim(to_char(CAST({A(1)} AS timestamp), 'Month'))"
                    : Part(0) is "weekday" or "dw" ? $"trim(to_char(CAST({A(1)} AS timestamp), 'Day'))" : $"CAST({DatePart(Part(0), A(1))} AS text)");
                break;
            case "EOMONTH": Rw_(node, () => $"CAST(date_trunc('month', CAST({A(0)} AS timestamp)) + interval '1 month - 1 day' AS date)"); break;
            case "DATEFROMPARTS": Rw_(node, () => $"make_date({A(0)}, {A(1)}, {A(2)})"); break;
            case "FORMAT": Rw_(node, () => Format(p)); break;
            case "ROUND":
                Rw_(node, () => (p.Count > 2 && Emit(p[2]).Trim() != "0" ? "trunc(" : "round(") + "CAST(" + A(0) + " AS numeric), " + (p.Count > 1 ? A(1) : "0") + ")");
                break;
            case "COUNT": Rw_(node, () => "CAST(" + Emit(node) + " AS int)"); break;
            case "COUNT_BIG": Rw_(node, () => "count" + Emit(node.FunctionName.LastTokenIndex + 1, node.LastTokenIndex)); break;
            case "SUM":
                if (p.Count == 1 && p[0] is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null)
                {
                    var cn = cr.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant();
                    Rw_(node, () => R.IsIntColumn(cn) ? "CAST(" + Emit(node) + " AS int)" : Emit(node));
                }
                break;
            case "OBJECT_ID": Rw_(node, () => "sys.object_id(" + A(0) + ")"); break;
            // Any database id argument is ignored here and the current database name is always
            // returned. SQL Server looks up the named id.
            case "DB_NAME": Rw_(node, () => "current_database()"); break;
            // IDENT_CURRENT ignores its table argument and gives the same value as SCOPE_IDENTITY.
            // SQL Server returns the last identity value generated for the named table in any
            // session.
            case "SCOPE_IDENTITY": case "IDENT_CURRENT": Rw_(node, () => "sys.scope_identity()"); break;
            case "ERROR_MESSAGE": Rw_(node, () => Runner.Literal(R.CaughtError?.Message)); break;
            case "ERROR_NUMBER": Rw_(node, () => Runner.Literal(R.CaughtError?.Number)); break;
            // The severity is fixed at 16, and state and line below are fixed at 1. SQL Server
            // reports the real values of the caught error.
            case "ERROR_SEVERITY": Rw_(node, () => R.CaughtError == null ? "NULL" : "16"); break;
            case "ERROR_STATE": case "ERROR_LINE": Rw_(node, () => R.CaughtError == null ? "NULL" : "1"); break;
            // Always NULL, even when the error was raised inside a procedure, where SQL Server
            // returns the procedure's name.
            case "ERROR_PROCEDURE": Rw_(node, () => "NULL"); break;
            // Only plain signed decimals with optional spaces count as numeric. SQL Server also
            // returns 1 for forms such as exponent notation or a lone currency sign.
            case "ISNUMERIC": Rw_(node, () => $"(CASE WHEN {AsText(p[0])} ~ '^\\s*[-+]?([0-9]+\\.?[0-9]*|\\.[0-9]+)\\s*$' THEN 1 ELSE 0 END)"); break;
            // Only the leading shape of a date (four, two and two digits) is checked. A value such
            // as '2023-13-45' gives 1 here, while SQL Server validates the whole value and gives
            // 0.
            case "ISDATE": Rw_(node, () => $"(CASE WHEN {AsText(p[0])} ~ '^\\s*\\d{{4}}-?\\d{{2}}-?\\d{{2}}' THEN 1 ELSE 0 END)"); break;
            // Every one of these returns the fixed name 'sa' and ignores any argument. SQL Server
            // reports the actual user, login, host or application.
            case "USER_NAME": case "SUSER_SNAME": case "SUSER_NAME": case "HOST_NAME": case "APP_NAME": Rw_(node, () => "'sa'"); break;
            // STR becomes a plain text cast, and its length and decimals arguments are ignored.
            // SQL Server right-justifies the result to a default width of 10 and rounds to no
            // decimals.
            case "STR": Rw_(node, () => $"CAST({A(0)} AS text)"); break;
        }
    }

    static string Unit(string part) => part switch
    {
        "year" or "yy" or "yyyy" => "year",
        "quarter" or "qq" or "q" => "quarter",
        "month" or "mm" or "m" => "month",
        "dayofyear" or "dy" or "y" => "doy",
        "day" or "dd" or "d" => "day",
        "week" or "wk" or "ww" => "week",
        "weekday" or "dw" or "w" => "dow",
        "hour" or "hh" => "hour",
        "minute" or "mi" or "n" => "minute",
        "second" or "ss" or "s" => "second",
        "millisecond" or "ms" => "millisecond",
        _ => part
    };

    static string DateAdd(string part, string n, string d)
    {
        var u = Unit(part);
        var iv = u switch { "quarter" => "3 months", "week" => "7 days", "doy" or "dow" => "1 day", "millisecond" => "1 millisecond", _ => "1 " + u };
        return $"(CAST({d} AS timestamp) + ({n}) * interval '{iv}')";
    }

    static string DateDiff(string part, string a, string b)
    {
        var u = Unit(part);
        string A = $"CAST({a} AS timestamp)", B = $"CAST({b} AS timestamp)";
        return u switch
        {
            "year" => $"CAST(date_part('year', {B}) - date_part('year', {A}) AS int)",
            "quarter" => $"CAST((date_part('year', {B}) - date_part('year', {A})) * 4 + date_part('quarter', {B}) - date_part('quarter', {A}) AS int)",
            "month" => $"CAST((date_part('year', {B}) - date_part('year', {A})) * 12 + date_part('month', {B}) - date_part('month', {A}) AS int)",
            "day" or "doy" or "dow" => $"(CAST({B} AS date) - CAST({A} AS date))",
            "week" => $"CAST(((CAST({B} AS date) - CAST(date_part('dow', {B}) AS int)) - (CAST({A} AS date) - CAST(date_part('dow', {A}) AS int))) / 7 AS int)",
            "hour" => $"CAST((extract(epoch from date_trunc('hour', {B})) - extract(epoch from date_trunc('hour', {A}))) / 3600 AS int)",
            "minute" => $"CAST((extract(epoch from date_trunc('minute', {B})) - extract(epoch from date_trunc('minute', {A}))) / 60 AS int)",
            "second" => $"CAST(extract(epoch from date_trunc('second', {B})) - extract(epoch from date_trunc('second', {A})) AS int)",
            _ => $"CAST((extract(epoch from {B}) - extract(epoch from {A})) * 1000 AS bigint)"
        };
    }

    static string DatePart(string part, string d)
    {
        var u = Unit(part);
        if (u == "dow") return $"(CAST(extract(dow from CAST({d} AS timestamp)) AS int) + 1)";
        if (u == "millisecond") return $"(CAST(extract(milliseconds from CAST({d} AS timestamp)) AS int) % 1000)";
        return $"CAST(date_part('{u}', CAST({d} AS timestamp)) AS int)";
    }

    public static string StyleFormat(int style) => style switch
    {
        1 => "MM/DD/YY", 101 => "MM/DD/YYYY",
        2 => "YY.MM.DD", 102 => "YYYY.MM.DD",
        3 => "DD/MM/YY", 103 => "DD/MM/YYYY",
        4 => "DD.MM.YY", 104 => "DD.MM.YYYY",
        5 => "DD-MM-YY", 105 => "DD-MM-YYYY",
        6 => "DD Mon YY", 106 => "DD Mon YYYY",
        7 => "Mon DD, YY", 107 => "Mon DD, YYYY",
        8 or 108 or 24 => "HH24:MI:SS",
        10 => "MM-DD-YY", 110 => "MM-DD-YYYY",
        11 => "YY/MM/DD", 111 => "YYYY/MM/DD",
        12 => "YYMMDD", 112 => "YYYYMMDD",
        13 or 113 => "DD Mon YYYY HH24:MI:SS:MS",
        14 or 114 => "HH24:MI:SS:MS",
        20 or 120 => "YYYY-MM-DD HH24:MI:SS",
        21 or 121 or 25 => "YYYY-MM-DD HH24:MI:SS.MS",
        23 => "YYYY-MM-DD",
        126 or 127 => "YYYY-MM-DD\"T\"HH24:MI:SS.MS",
        _ => "Mon DD YYYY HH12:MIAM"
    };

    public override void Visit(ConvertCall node)
    {
        Rw_(node, () =>
        {
            var (tn, len) = TsqlType(node.DataType);
            var x = Emit(node.Parameter);
            int style = -1;
            if (node.Style != null && int.TryParse(Emit(node.Style).Trim(), out var st)) style = st;
            var tk = TypeKind(tn);
            if (tk == 's' && style >= 0 && KindOf(node.Parameter) != 'n')
            {
                var s = $"to_char(CAST({x} AS timestamp), '{StyleFormat(style)}')";
                return len > 0 && len < int.MaxValue ? $"left({s}, {len})" : s;
            }
            if (tk == 'd' && style >= 0 && KindOf(node.Parameter) == 's')
                return $"CAST(to_timestamp({x}, '{StyleFormat(style)}') AS {PgType(node.DataType, false)})";
            return $"CAST({x} AS {PgType(node.DataType, false)})";
        });
    }

    /// <summary>
    /// TRY_CONVERT becomes a plain CAST, so a value that cannot be converted raises an error here
    /// instead of giving NULL as in SQL Server. Any style argument is ignored.
    /// </summary>
    public override void Visit(TryConvertCall node) => Rw_(node, () => $"CAST({Emit(node.Parameter)} AS {PgType(node.DataType, false)})");
    public override void Visit(CastCall node) => Rw_(node, () => $"CAST({Emit(node.Parameter)} AS {PgType(node.DataType, false)})");
    /// <summary>
    /// The same holds for TRY_CAST: a failed conversion raises an error here, where SQL Server
    /// returns NULL.
    /// </summary>
    public override void Visit(TryCastCall node) => Rw_(node, () => $"CAST({Emit(node.Parameter)} AS {PgType(node.DataType, false)})");
    public override void Visit(LeftFunctionCall node) => Rw_(node, () => $"left({AsText(node.Parameters[0])}, {Emit(node.Parameters[1])})");
    public override void Visit(RightFunctionCall node) => Rw_(node, () => $"right({AsText(node.Parameters[0])}, {Emit(node.Parameters[1])})");
    public override void Visit(IIfCall node) => Rw_(node, () => $"(CASE WHEN {Emit(node.Predicate)} THEN {Emit(node.ThenExpression)} ELSE {Emit(node.ElseExpression)} END)");
    public override void Visit(SqlDataTypeReference node) => Rw_(node, () => PgType(node, false));

    public override void Visit(GlobalVariableExpression node) => Rw_(node, () => R.Global(node.Name));

    public override void Visit(ExistsPredicate node)
    {
        // ScriptDom starts an EXISTS predicate at its "(", so an IF/WHILE condition that begins with
        // EXISTS would lose the keyword: the predicate (from "(" or from EXISTS) is written whole
        int k = node.FirstTokenIndex - 1;
        while (k >= 0 && T[k].TokenType is TSqlTokenType.WhiteSpace or TSqlTokenType.MultilineComment or TSqlTokenType.SingleLineComment) k--;
        string F() => "EXISTS (" + Emit(node.Subquery.QueryExpression) + ")";
        Rw_(node, F);
        if (k >= 0 && T[k].TokenType == TSqlTokenType.Exists) Rw_(k, node.LastTokenIndex, F);
    }

    public override void Visit(BinaryExpression node)
    {
        var bt = node.BinaryExpressionType;
        if (bt != BinaryExpressionType.Add && bt != BinaryExpressionType.Subtract) return;
        var l = KindOf(node.FirstExpression); var r = KindOf(node.SecondExpression);
        if (l == 'd' && r == 'n')
        {
            // datetime +/- number of days
            Rw_(node, () => "(CAST(" + Emit(node.FirstExpression) + " AS timestamp) " + (bt == BinaryExpressionType.Add ? "+" : "-") + " (" + Emit(node.SecondExpression) + ") * interval '1 day')");
            return;
        }
        if (bt != BinaryExpressionType.Add) return;
        if ((l == 's' || r == 's') && l != 'n' && r != 'n')
            Rw_(node, () => "(" + AsText(node.FirstExpression) + " || " + AsText(node.SecondExpression) + ")");
    }

    public override void Visit(BooleanComparisonExpression node)
    {
        // a number compared with a string column: SQL Server converts; give PostgreSQL an untyped literal
        void Fix(ScalarExpression v, ScalarExpression other)
        {
            if (v is VariableReference vr && R.VarKind(vr.Name) == 'n' && KindOf(other) == 's')
                Rw_(v, () => Runner.Literal(Runner.ToText(R.VarValue(vr.Name))));
            // also against a column of no known kind (a derived or CTE column): a quoted number suits text and numbers alike
            if (v is IntegerLiteral il && (KindOf(other) == 's' || other is ColumnReferenceExpression && KindOf(other) == 'u')) Rw_(v, () => "'" + il.Value + "'");
        }
        Fix(node.FirstExpression, node.SecondExpression);
        Fix(node.SecondExpression, node.FirstExpression);
    }

    public override void Visit(InPredicate node)
    {
        // string_column IN (1, 2): SQL Server converts; PostgreSQL gets the numbers as strings
        if (node.Subquery != null || KindOf(node.Expression) != 's') return;
        foreach (var v in node.Values)
            if (v is IntegerLiteral il) Rw_(v, () => "'" + il.Value + "'");
            else if (v is VariableReference vr && R.VarKind(vr.Name) == 'n') Rw_(v, () => Runner.Literal(Runner.ToText(R.VarValue(vr.Name))));
    }

    public override void Visit(UnqualifiedJoin node)
    {
        if (node.UnqualifiedJoinType == UnqualifiedJoinType.CrossApply)
            Rw_(node, () => Emit(node.FirstTableReference) + " CROSS JOIN LATERAL " + Emit(node.SecondTableReference));
        else if (node.UnqualifiedJoinType == UnqualifiedJoinType.OuterApply)
            Rw_(node, () => Emit(node.FirstTableReference) + " LEFT JOIN LATERAL " + Emit(node.SecondTableReference) + " ON true");
    }

    public override void Visit(AssignmentSetClause node)
    {
        if (node.Column?.MultiPartIdentifier == null) return;
        Rw_(node.Column, () => Name(node.Column.MultiPartIdentifier.Identifiers.Last().Value));
    }

    public override void Visit(InsertSpecification node)
    {
        int i = node.FirstTokenIndex + 1;
        while (i < T.Count && T[i].TokenType == TSqlTokenType.WhiteSpace) i++;
        if (T[i].TokenType != TSqlTokenType.Into)
        {
            int start = i;
            Rw_(node, () => "INSERT INTO " + Emit(start, node.LastTokenIndex));
        }
    }

    public override void Visit(MergeSpecification node)
    {
        int i = node.FirstTokenIndex + 1;
        while (i < T.Count && T[i].TokenType == TSqlTokenType.WhiteSpace) i++;
        if (T[i].TokenType != TSqlTokenType.Into)
        {
            int start = i;
            Rw_(node, () => "MERGE INTO " + Emit(start, node.LastTokenIndex));
        }
        foreach (var ac in node.ActionClauses)
        {
            {
                // drop "BY TARGET"
                for (int k = node.FirstTokenIndex; k <= node.LastTokenIndex; k++)
                {
                    if (T[k].Text.Equals("BY", StringComparison.OrdinalIgnoreCase))
                    {
                        int m = k + 1; while (T[m].TokenType == TSqlTokenType.WhiteSpace) m++;
                        if (T[m].Text.Equals("TARGET", StringComparison.OrdinalIgnoreCase)) { for (int z = k; z <= m; z++) skip.Add(z); break; }
                    }
                }
            }
            if (ac.Action is InsertMergeAction ia)
                foreach (var c in ia.Columns)
                    Rw_(c, () => Name(c.MultiPartIdentifier.Identifiers.Last().Value));
        }
    }

    NamedTableReference FindTarget(TableReference target, FromClause from, out string alias)
    {
        var tn = (target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
        alias = tn;
        NamedTableReference found = null;
        void Walk(TableReference t)
        {
            switch (t)
            {
                case NamedTableReference n:
                    if (found != null) return;
                    if (n.Alias != null ? string.Equals(n.Alias.Value, tn, StringComparison.OrdinalIgnoreCase)
                                        : string.Equals(n.SchemaObject.BaseIdentifier.Value, tn, StringComparison.OrdinalIgnoreCase)) found = n;
                    break;
                case JoinTableReference j: Walk(j.FirstTableReference); Walk(j.SecondTableReference); break;
                case JoinParenthesisTableReference jp: Walk(jp.Join); break;
            }
        }
        foreach (var t in from.TableReferences) Walk(t);
        return found;
    }

    // In UPDATE/DELETE ... FROM the target stands twice in PostgreSQL (as "__t" and in the FROM list), so a
    // bare column of the target table would be ambiguous: it is qualified with the target's FROM alias
    void QualifyTarget(TableReference target, FromClause from, IEnumerable<TSqlFragment> scope)
    {
        var real = FindTarget(target, from, out var alias);
        if (real == null) return;
        var cols = R.TableColumns(real.SchemaObject.BaseIdentifier.Value);
        var bare = new BareColumns();
        foreach (var f in scope) f?.Accept(bare);
        foreach (var c in bare.Found)
        {
            var n = c.MultiPartIdentifier.Identifiers[0].Value;
            if (cols.Contains(n.ToLowerInvariant())) Rw_(c, () => Name(alias) + "." + Name(n));
        }
    }

    class BareColumns : TSqlFragmentVisitor
    {
        public readonly List<ColumnReferenceExpression> Found = new();
        public override void Visit(ColumnReferenceExpression c) { if (c.ColumnType == ColumnType.Regular && c.MultiPartIdentifier?.Identifiers.Count == 1) Found.Add(c); }
        public override void ExplicitVisit(ScalarSubquery n) { }
        public override void ExplicitVisit(QueryDerivedTable n) { }
    }

    public override void Visit(UpdateSpecification node)
    {
        if (node.FromClause == null && node.TopRowFilter == null) return;
        if (node.FromClause != null)
            QualifyTarget(node.Target, node.FromClause, node.SetClauses.Select(c => c is AssignmentSetClause a ? a.NewValue : (TSqlFragment)c)
                .Append(node.FromClause).Append(node.WhereClause));
        Rw_(node, () =>
        {
            var sets = string.Join(", ", node.SetClauses.Select(Emit));
            var cond = node.WhereClause?.SearchCondition != null ? " WHERE " + Emit(node.WhereClause.SearchCondition) : "";
            var lim = node.TopRowFilter != null ? " LIMIT " + Emit(node.TopRowFilter.Expression) : "";
            // UPDATE TOP (n): the first n rows that qualify, picked by ctid
            if (node.FromClause == null) { var t = Emit(node.Target); return $"UPDATE {t} SET {sets} WHERE ctid IN (SELECT ctid FROM {t}{cond}{lim})"; }
            var real = FindTarget(node.Target, node.FromClause, out var alias);
            if (real == null) return "UPDATE " + Emit(node.Target) + " SET " + sets + " " + Emit(node.FromClause) + cond;
            var where = node.WhereClause?.SearchCondition != null ? " AND (" + Emit(node.WhereClause.SearchCondition) + ")" : "";
            var top = lim != "" ? $" AND \"__t\".ctid IN (SELECT {Name(alias)}.ctid {Emit(node.FromClause)}{cond}{lim})" : "";
            return $"UPDATE {ObjName(real.SchemaObject)} AS \"__t\" SET {sets} {Emit(node.FromClause)} WHERE \"__t\".ctid = {Name(alias)}.ctid{where}{top}";
        });
    }

    public override void Visit(DeleteSpecification node)
    {
        if (node.FromClause == null)
        {
            // DELETE x WHERE ... (no FROM keyword) is T-SQL only; DELETE TOP (n) takes the first n by ctid
            Rw_(node, () =>
            {
                var t = Emit(node.Target); var w = node.WhereClause != null ? " " + Emit(node.WhereClause) : "";
                return node.TopRowFilter == null ? "DELETE FROM " + t + w
                    : $"DELETE FROM {t} WHERE ctid IN (SELECT ctid FROM {t}{w} LIMIT {Emit(node.TopRowFilter.Expression)})";
            });
            return;
        }
        QualifyTarget(node.Target, node.FromClause, new TSqlFragment[] { node.FromClause, node.WhereClause });
        Rw_(node, () =>
        {
            var real = FindTarget(node.Target, node.FromClause, out var alias);
            if (real == null) throw new TdsError(102, "DELETE ... FROM: target not found in FROM clause");
            var from = Emit(node.FromClause).Trim();
            from = from.Substring(4); // drop FROM
            var where = node.WhereClause?.SearchCondition != null ? " AND (" + Emit(node.WhereClause.SearchCondition) + ")" : "";
            return $"DELETE FROM {ObjName(real.SchemaObject)} AS \"__t\" USING {from} WHERE \"__t\".ctid = {Name(alias)}.ctid{where}";
        });
    }

    // ---------- FORMAT(value, '.NET format') ----------
    string Format(IList<ScalarExpression> p)
    {
        var v = Emit(p[0]);
        // A format that is not a string literal, such as a variable or column, is ignored, and the
        // value is only cast to text. SQL Server applies the format given.
        if (!(p[1] is StringLiteral sl)) return $"CAST({v} AS text)";
        var f = sl.Value;
        if (f.Length <= 3 && (f[0] == 'N' || f[0] == 'n' || f[0] == 'F' || f[0] == 'f') && (f.Length == 1 || char.IsDigit(f[1])))
        {
            int d = f.Length > 1 ? int.Parse(f.Substring(1)) : 2;
            bool group = f[0] == 'N' || f[0] == 'n';
            var pat = (group ? "FM999,999,999,999,990" : "FM999999999999990") + (d > 0 ? "." + new string('0', d) : "");
            return $"to_char(CAST({v} AS numeric), '{pat}')";
        }
        if (f.IndexOfAny("yMdHhmsft".ToCharArray()) >= 0 && f.IndexOfAny("#0".ToCharArray()) < 0)
            return $"to_char(CAST({v} AS timestamp), '{NetDate(f)}')";
        // numeric picture
        var body = f.Replace("#", "9");
        int dot = body.IndexOf('.');
        var intPart = dot >= 0 ? body.Substring(0, dot) : body;
        var frac = dot >= 0 ? body.Substring(dot) : "";
        intPart = (intPart.Contains(',') ? "999,999,999," : "999999999") + intPart;
        return $"to_char(CAST({v} AS numeric), 'FM{intPart}{frac}')";
    }

    static string NetDate(string f)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < f.Length;)
        {
            char c = f[i]; int n = 1;
            while (i + n < f.Length && f[i + n] == c) n++;
            string o = c switch
            {
                'y' => n >= 3 ? "YYYY" : "YY",
                'M' => n >= 4 ? "FMMonth" : n == 3 ? "Mon" : n == 2 ? "MM" : "FMMM",
                'd' => n >= 4 ? "FMDay" : n == 3 ? "Dy" : n == 2 ? "DD" : "FMDD",
                'H' => n >= 2 ? "HH24" : "FMHH24",
                'h' => n >= 2 ? "HH12" : "FMHH12",
                'm' => "MI",
                's' => "SS",
                'f' => n >= 3 ? "MS" : n == 2 ? "FF2" : "FF1",
                't' => "AM",
                _ => null
            };
            if (o == null) { sb.Append(c == '"' ? "\\\"" : c.ToString()); i++; continue; }
            sb.Append(o); i += n;
        }
        return sb.ToString();
    }
}
