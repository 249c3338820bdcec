// Stands in for SQL Server: runs what a client sends. T-SQL control flow (IF, WHILE, DECLARE/SET,
// cursors, TRY/CATCH, transactions, RETURN, THROW) runs here; each plain statement is turned
// into PostgreSQL by Translator and run on this session's own PostgreSQL connection, and the
// results go back as TDS tokens. Also: sp_executesql RPCs, transaction-manager requests and
// SqlBulkCopy's metadata query, "insert bulk" and BULKLOAD rows.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn;

public class Var { public string Type; public int Len = -1; public object Value; }

public class Runner : IDisposable
{
    readonly string pgConnStr;
    NpgsqlConnection pg;
    public TdsWriter Out;
    public string Database = "teldevan";
    public int TranCount;
    long tranId;
    bool noCount, rpc;
    Dictionary<string, Var> vars = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Cursor> cursors = new(StringComparer.OrdinalIgnoreCase);
    long rowCount;
    int fetchStatus = -1;
    public TdsError CaughtError;
    string pendingBulk;
    static readonly Dictionary<string, ProcedureStatementBody> procs = new(StringComparer.OrdinalIgnoreCase);
    static long tranSeed;

    class Cursor { public SelectStatement Select; public List<object[]> Rows; public int Pos; }
    class BreakEx : Exception { }
    class ContinueEx : Exception { }
    class ReturnEx : Exception { }

    public Runner(string pgConn) { pgConnStr = pgConn; }

    public static string Describe(string cs) { var b = new NpgsqlConnectionStringBuilder(cs); return $"{b.Host}:{b.Port}/{b.Database}"; }

    /// <summary>Helper objects in PostgreSQL that the translated SQL uses.</summary>
    public static void Prepare(string cs)
    {
        using var c = new NpgsqlConnection(cs);
        c.Open();
        // sys.object_id ignores its second argument, so OBJECT_ID('x', 'U') also finds a view or
        // procedure named x, while SQL Server filters by that type; procedure ids here are at or
        // below zero, unlike SQL Server's positive ids.
        var sql = @"
CREATE SCHEMA IF NOT EXISTS sys;
CREATE TABLE IF NOT EXISTS sys.tds_procs (name text PRIMARY KEY, body text);
CREATE OR REPLACE FUNCTION sys.object_id(p text, t text DEFAULT NULL) RETURNS int LANGUAGE sql STABLE AS $$
  SELECT -abs(hashtext(name)) FROM sys.tds_procs WHERE name = lower(regexp_replace(regexp_replace(p, '[\[\]""]', '', 'g'), '^.*\.', ''))
  UNION ALL
  SELECT c.oid::int FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE lower(c.relname) = lower(regexp_replace(regexp_replace(p, '[\[\]""]', '', 'g'), '^.*\.', ''))
    AND c.relkind IN ('r','v','p','m')
    AND ((left(regexp_replace(regexp_replace(p, '[\[\]""]', '', 'g'), '^.*\.', ''), 1) = '#' AND n.oid = pg_my_temp_schema())
      OR (left(regexp_replace(regexp_replace(p, '[\[\]""]', '', 'g'), '^.*\.', ''), 1) <> '#' AND n.nspname = 'public'))
  LIMIT 1 $$;
CREATE OR REPLACE VIEW sys.tables AS
  SELECT c.relname::text AS name, c.oid::int AS object_id, 1 AS schema_id, 'U'::text AS type, 'USER_TABLE'::text AS type_desc,
         now()::timestamp AS create_date, now()::timestamp AS modify_date
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r','p') AND n.nspname = 'public';
CREATE OR REPLACE VIEW sys.objects AS
  SELECT c.relname::text AS name, c.oid::int AS object_id, 1 AS schema_id,
         CASE WHEN c.relkind = 'v' THEN 'V' ELSE 'U' END::text AS type,
         CASE WHEN c.relkind = 'v' THEN 'VIEW' ELSE 'USER_TABLE' END::text AS type_desc
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r','p','v') AND n.nspname = 'public';
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::int AS object_id, a.attname::text AS name, a.attnum::int AS column_id, NOT a.attnotnull AS is_nullable,
         (a.attidentity <> '') AS is_identity
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE a.attnum > 0 AND NOT a.attisdropped AND n.nspname = 'public';
CREATE OR REPLACE FUNCTION sys.scope_identity() RETURNS numeric LANGUAGE plpgsql AS $$
BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $$;
UPDATE pg_cast SET castcontext = 'i' WHERE castsource = 'int4'::regtype AND casttarget = 'bool'::regtype;
CREATE OR REPLACE VIEW sys.filegroups AS SELECT 'PRIMARY'::text AS name, 1 AS data_space_id, 'FG'::text AS type;
CREATE OR REPLACE VIEW sys.database_files AS SELECT 1 AS file_id, 1 AS data_space_id, current_database()::text AS name,
  current_setting('data_directory') || '/' || current_database() || '.mdf' AS physical_name, 'ROWS'::text AS type_desc;
-- SQL Server converts a string on INSERT/UPDATE into a number, date or bit column: assignment casts do the same
DO $$ DECLARE s text; d text; BEGIN
  FOREACH s IN ARRAY ARRAY['text','varchar','bpchar'] LOOP
    FOREACH d IN ARRAY ARRAY['int2','int4','int8','numeric','float4','float8','timestamp','date','bool','uuid'] LOOP
      IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = s::regtype AND casttarget = d::regtype) THEN
        EXECUTE format('CREATE CAST (%s AS %s) WITH INOUT AS ASSIGNMENT', s, d);
      END IF;
    END LOOP;
  END LOOP;
END $$;
";
        using (var cmd = new NpgsqlCommand(sql, c)) cmd.ExecuteNonQuery();
        Names.Refresh(c);
    }

    public void Open()
    {
        if (pg != null) return;
        pg = new NpgsqlConnection(pgConnStr);
        pg.Open();
        Raw("SET datestyle = 'ISO, MDY'");
    }

    public void Dispose() { pg?.Dispose(); pg = null; }

    public void ResetSession()
    {
        if (pg == null) return;
        if (TranCount > 0) { try { Raw("ROLLBACK"); } catch { } TranCount = 0; }
        try { Raw("DISCARD TEMP"); } catch { }
        noCount = false; cursors.Clear(); rowCount = 0;
    }

    void Raw(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
        cmd.ExecuteNonQuery();
    }

    // ---------------- requests ----------------
    static readonly Regex fmtOnly = new(@"SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(.+?)\s+SET\s+FMTONLY\s+OFF", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex insertBulk = new(@"^\s*insert\s+bulk\s+(\S+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

    public void RunBatchRequest(string sql)
    {
        rpc = false;
        vars = new(StringComparer.OrdinalIgnoreCase);
        try
        {
            var m = fmtOnly.Match(sql);
            if (m.Success) { BulkMetadata(m.Groups[1].Value); Out.Done(0xFD, 0, 0, 0); return; }
            m = insertBulk.Match(sql);
            if (m.Success) { pendingBulk = m.Groups[1].Value; Out.Done(0xFD, 0, 0, 0); return; }
            RunText(sql);
            Out.Done(0xFD, 0, 0, 0);
        }
        catch (TdsError e) { Out.Error(e.Number, e.Message, e.Class); Out.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0); }
        catch (ReturnEx) { Out.Done(0xFD, 0, 0, 0); }
    }

    public void RunRpc(string proc, List<RpcParam> pars)
    {
        rpc = true;
        vars = new(StringComparer.OrdinalIgnoreCase);
        var outs = new List<(int ord, RpcParam p)>();
        try
        {
            try
            {
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var stmt = pars.Count > 0 ? pars[0].Value as string : "";
                    for (int i = 2; i < pars.Count; i++)
                    {
                        vars[pars[i].Name] = new Var { Type = pars[i].Type.SqlType, Value = pars[i].Value };
                        if ((pars[i].Status & 1) != 0) outs.Add((i, pars[i]));
                    }
                    RunText(stmt ?? "");
                }
                else
                {
                    var pname = proc.Split('.').Last().Trim('[', ']');
                    var cp = GetProc(pname);
                    if (cp == null) throw new TdsError(2812, $"Could not find stored procedure '{pname}'.");
                    foreach (var pd in cp.Parameters)
                    {
                        var (tn, len) = Translator.TsqlType(pd.DataType);
                        object val = pd.Value != null ? Eval(pd.Value) : null;
                        vars[pd.VariableName.Value] = new Var { Type = tn, Len = len, Value = val };
                    }
                    for (int i = 0; i < pars.Count; i++)
                    {
                        var name = string.IsNullOrEmpty(pars[i].Name) && i < cp.Parameters.Count ? cp.Parameters[i].VariableName.Value : pars[i].Name;
                        // Named arguments the procedure does not declare become extra variables,
                        // and parameters left out keep their default or NULL; SQL Server rejects
                        // the first and reports the missing required parameter.
                        if (vars.TryGetValue(name, out var v)) v.Value = Coerce(pars[i].Value, v);
                        else vars[name] = new Var { Type = pars[i].Type.SqlType, Value = pars[i].Value };
                        if ((pars[i].Status & 1) != 0) outs.Add((i, pars[i]));
                    }
                    var nc = noCount;
                    try { ExecList(cp.StatementList.Statements); } finally { noCount = nc; }
                }
            }
            catch (ReturnEx) { }
            foreach (var (ord, p) in outs)
            {
                var v = vars.TryGetValue(p.Name, out var vv) ? vv.Value : null;
                Out.B(0xAC); Out.U16(ord); Out.BVarChar(p.Name); Out.B(1); Out.I32(0); Out.U16(1);
                var col = v != null ? Col.ForValue(p.Name, v) : Col.ForValue(p.Name, (object)(p.Value ?? ""));
                if (col.Kind == K.NVar || col.Kind == K.VarBin) col.Len = 8000;
                Out.TypeInfo(col); Out.Value(col, v);
            }
            // The return status sent is always 0, whatever value RETURN gives; SQL Server sends
            // the procedure's returned integer.
            Out.B(0x79); Out.I32(0);
            Out.Done(0xFE, 0, 0, 0);
        }
        catch (TdsError e) { Out.Error(e.Number, e.Message, e.Class); Out.Done(0xFE, TdsWriter.DONE_ERROR, 0, 0); }
    }

    public bool RunScript(string sql, out string err)
    {
        err = null; rpc = false;
        var frag = new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0) { err = $"line {errors[0].Line}: {errors[0].Message}"; return false; }
        foreach (var b in ((TSqlScript)frag).Batches)
        {
            vars = new(StringComparer.OrdinalIgnoreCase);
            try { ExecList(b.Statements); }
            catch (TdsError e) { err = (err == null ? "" : err + "; ") + $"batch at line {b.StartLine}: {e.Message}"; }
            catch (ReturnEx) { }
        }
        return err == null;
    }

    void RunText(string sql)
    {
        var parser = new TSql160Parser(true);
        var frag = parser.Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0)
        {
            var e = errors[0];
            throw new TdsError(102, $"Incorrect syntax near line {e.Line}: {e.Message}", 15);
        }
        foreach (var b in ((TSqlScript)frag).Batches)
            ExecList(b.Statements);
    }

    void ExecList(IEnumerable<TSqlStatement> list) { foreach (var s in list) Exec(s); }

    // ---------------- statements ----------------
    void Exec(TSqlStatement s)
    {
        switch (s)
        {
            case BeginEndBlockStatement b: ExecList(b.StatementList.Statements); return;
            case IfStatement i:
                if (EvalBool(i.Predicate)) Exec(i.ThenStatement);
                else if (i.ElseStatement != null) Exec(i.ElseStatement);
                return;
            case WhileStatement w:
                while (EvalBool(w.Predicate))
                {
                    try { Exec(w.Statement); }
                    catch (BreakEx) { break; }
                    catch (ContinueEx) { }
                }
                return;
            case BreakStatement: throw new BreakEx();
            case ContinueStatement: throw new ContinueEx();
            case ReturnStatement: throw new ReturnEx();
            case DeclareVariableStatement d:
                foreach (var el in d.Declarations)
                {
                    var (tn, len) = Translator.TsqlType(el.DataType);
                    var v = new Var { Type = tn, Len = len };
                    if (el.Value != null) v.Value = Coerce(Eval(el.Value), v);
                    // Each run of DECLARE puts a fresh variable in place, so a repeated DECLARE of
                    // a name replaces it, and a DECLARE without a value inside a WHILE resets it
                    // to NULL on each pass; SQL Server rejects the duplicate and keeps the value
                    // across passes.
                    vars[el.VariableName.Value] = v;
                }
                return;
            case SetVariableStatement sv: SetVar(sv); return;
            case SelectStatement ss when ss.QueryExpression is QuerySpecification qs && qs.SelectElements.Any(e => e is SelectSetVariable):
                SelectAssign(ss, qs); return;
            case DeclareCursorStatement dc:
                cursors[dc.Name.Value] = new Cursor { Select = dc.CursorDefinition.Select }; return;
            case OpenCursorStatement oc:
                {
                    var c = GetCursor(oc.Cursor.Name.Value);
                    var tr = new Translator(this, c.Select);
                    // All rows are read at OPEN, so later table changes are not seen, unlike SQL
                    // Server's default dynamic cursor; reopening an open cursor re-runs the query
                    // here instead of raising an error.
                    c.Rows = Query(tr.Statement(c.Select)).Rows; c.Pos = 0;
                    return;
                }
            case FetchCursorStatement fc:
                {
                    var c = GetCursor(fc.Cursor.Name.Value);
                    var o = fc.FetchType?.Orientation ?? FetchOrientation.Next;
                    // ABSOLUTE and RELATIVE fetches take the next row here, with their offset
                    // unused, whereas SQL Server moves to the given position.
                    int idx = o switch { FetchOrientation.First => 0, FetchOrientation.Last => c.Rows.Count - 1, FetchOrientation.Prior => c.Pos - 2, _ => c.Pos };
                    if (c.Rows == null || idx < 0 || idx >= c.Rows.Count) { fetchStatus = -1; c.Pos = c.Rows?.Count ?? 0; return; }
                    var row = c.Rows[idx]; c.Pos = idx + 1; fetchStatus = 0;
                    // Extra columns or extra INTO variables are skipped here, whereas SQL Server
                    // requires the INTO list to match the column count.
                    for (int k = 0; k < fc.IntoVariables.Count && k < row.Length; k++) Assign(fc.IntoVariables[k].Name, row[k]);
                    return;
                }
            case CloseCursorStatement cc: { if (cursors.TryGetValue(cc.Cursor.Name.Value, out var c)) c.Rows = null; return; }
            case DeallocateCursorStatement dc2: cursors.Remove(dc2.Cursor.Name.Value); return;
            case TryCatchStatement tc:
                try { ExecList(tc.TryStatements.Statements); }
                catch (TdsError e)
                {
                    var saved = CaughtError; CaughtError = e;
                    try { ExecList(tc.CatchStatements.Statements); } finally { CaughtError = saved; }
                }
                return;
            case ThrowStatement th:
                if (th.ErrorNumber == null) throw CaughtError ?? new TdsError(10704, "THROW without parameters must be inside a CATCH block.");
                // THROW's error number is not checked against SQL Server's lower limit of 50000,
                // and the state argument is unused.
                throw new TdsError(Convert.ToInt32(Eval(th.ErrorNumber)), ToText(Eval(th.Message)), 16);
            case RaiseErrorStatement re:
                {
                    var msg = ToText(Eval(re.FirstParameter));
                    var args = re.OptionalParameters.Select(Eval).ToArray();
                    int ai = 0;
                    // Each % placeholder, flags and width included, becomes the plain text of the
                    // next argument, so width and precision are not applied as in SQL Server; a
                    // numeric message id is shown as its number, not looked up.
                    msg = Regex.Replace(msg, @"%[-+ 0#]*\d*[sdiuxX]", _ => ai < args.Length ? ToText(args[ai++]) : "");
                    var sev = Convert.ToInt32(Eval(re.SecondParameter));
                    // Severities above 16 are lowered to 16, so they need no WITH LOG and do not
                    // end the connection as they would on SQL Server.
                    if (sev > 10) throw new TdsError(50000, msg, (byte)Math.Min(sev, 16));
                    Out.Info(msg); return;
                }
            case PrintStatement p: Out.Info(ToText(Eval(p.Expression))); return;
            case BeginTransactionStatement: BeginTran(); return;
            case CommitTransactionStatement: CommitTran(); return;
            case RollbackTransactionStatement rb:
                // Any named ROLLBACK goes to a savepoint of that name; BEGIN TRAN names are not
                // recorded, so naming the outer transaction does not roll everything back as SQL
                // Server does.
                if (rb.Name != null && TranCount > 0) { Raw("ROLLBACK TO SAVEPOINT " + Translator.Q(rb.Name.Value?.ToString() ?? "sp")); return; }
                RollbackTran(); return;
            case SaveTransactionStatement st:
                // Outside a transaction SAVE TRAN does nothing here, whereas SQL Server raises an
                // error.
                if (TranCount > 0) Raw("SAVEPOINT " + Translator.Q(st.Name?.Value?.ToString() ?? "sp")); return;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                return;
            case SetCommandStatement gs:
                foreach (var cmd in gs.Commands)
                    if (cmd is GeneralSetCommand g && g.CommandType == GeneralSetCommandType.DateFormat)
                    {
                        // Only the first letter counts, so ydm gives YMD, dym gives DMY and myd
                        // gives MDY, unlike SQL Server, which keeps all six orders; a variable
                        // argument falls back to mdy.
                        var f = ToText(g.Parameter is Literal l ? l.Value : "mdy").ToLowerInvariant();
                        Raw("SET datestyle = 'ISO, " + (f.StartsWith("d") ? "DMY" : f.StartsWith("y") ? "YMD" : "MDY") + "'");
                    }
                return;
            case SetTransactionIsolationLevelStatement: case UseStatement: case SetOnOffStatement:
            case LabelStatement: case DbccStatement: case AlterDatabaseStatement:
                return; // nothing to do on PostgreSQL (identity columns take given values; no filegroups or DBCC)
            case ExecuteStatement ex: ExecDynamic(ex); return;
            case WaitForStatement wf:
                if (wf.WaitForOption == WaitForOption.Delay && TimeSpan.TryParse(ToText(Eval(wf.Parameter)), CultureInfo.InvariantCulture, out var delay)) Thread.Sleep(delay);
                return;
            case ProcedureStatementBody cp:
                {
                    var pn = cp.ProcedureReference.Name.BaseIdentifier.Value;
                    var text = string.Concat(Enumerable.Range(cp.FirstTokenIndex, cp.LastTokenIndex - cp.FirstTokenIndex + 1).Select(i => cp.ScriptTokenStream[i].Text));
                    using (var cmd = new NpgsqlCommand("INSERT INTO sys.tds_procs (name, body) VALUES (@n, @b) ON CONFLICT (name) DO UPDATE SET body = excluded.body", pg))
                    {
                        cmd.Parameters.AddWithValue("n", pn.ToLowerInvariant()); cmd.Parameters.AddWithValue("b", text);
                        cmd.ExecuteNonQuery();
                    }
                    // CREATE over an existing procedure replaces it instead of failing as on SQL
                    // Server; the schema part of the name is dropped, and the parsed body is
                    // cached for every session in this process.
                    lock (procs) procs[pn] = cp;
                    return;
                }
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects)
                {
                    lock (procs) procs.Remove(o.BaseIdentifier.Value);
                    using var cmd = new NpgsqlCommand("DELETE FROM sys.tds_procs WHERE name = @n", pg);
                    cmd.Parameters.AddWithValue("n", o.BaseIdentifier.Value.ToLowerInvariant());
                    cmd.ExecuteNonQuery();
                }
                return;
        }
        ExecPlain(s);
    }

    ProcedureStatementBody GetProc(string name)
    {
        lock (procs) if (procs.TryGetValue(name, out var p)) return p;
        string body;
        using (var cmd = new NpgsqlCommand("SELECT body FROM sys.tds_procs WHERE name = @n", pg))
        {
            cmd.Parameters.AddWithValue("n", name.ToLowerInvariant());
            body = cmd.ExecuteScalar() as string;
        }
        if (body == null) return null;
        var frag = new TSql160Parser(true).Parse(new StringReader(body), out var errs) as TSqlScript;
        var proc = frag?.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().FirstOrDefault();
        if (proc != null) lock (procs) procs[name] = proc;
        return proc;
    }

    Cursor GetCursor(string name) => cursors.TryGetValue(name, out var c) ? c : throw new TdsError(16916, $"A cursor with the name '{name}' does not exist.");

    void ExecDynamic(ExecuteStatement ex)
    {
        var spec = ex.ExecuteSpecification;
        if (spec.ExecutableEntity is ExecutableStringList sl)
        {
            var text = string.Concat(sl.Strings.Select(x => ToText(Eval(x))));
            var saved = vars; vars = new(StringComparer.OrdinalIgnoreCase);
            try { RunText(text); } finally { vars = saved; }
            return;
        }
        if (spec.ExecutableEntity is ExecutableProcedureReference pr)
        {
            var name = pr.ProcedureReference?.ProcedureReference?.Name?.BaseIdentifier?.Value ?? "";
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var text = ToText(Eval(pr.Parameters[0].ParameterValue));
                var inner = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < pr.Parameters.Count; i++)
                {
                    var prm = pr.Parameters[i];
                    var val = Eval(prm.ParameterValue);
                    // The parameter definition is not read: a value passed by position is named @p
                    // plus its index, so the first one after the definition is @p2, and its type
                    // comes from the value, whereas SQL Server names and types it from the
                    // definition; OUTPUT values are not copied back.
                    inner[prm.Variable?.Name ?? "@p" + i] = new Var { Type = ValueType(val), Value = val };
                }
                var saved = vars; vars = inner;
                try { RunText(text); } finally { vars = saved; }
                return;
            }
            var cp = GetProc(name);
            if (cp == null) throw new TdsError(2812, $"Could not find stored procedure '{name}'.");
            var pv = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < cp.Parameters.Count; i++)
            {
                var pd = cp.Parameters[i];
                var (tn, len) = Translator.TsqlType(pd.DataType);
                var v = new Var { Type = tn, Len = len, Value = pd.Value != null ? Eval(pd.Value) : null };
                var given = pr.Parameters.FirstOrDefault(x => x.Variable != null && x.Variable.Name.Equals(pd.VariableName.Value, StringComparison.OrdinalIgnoreCase))
                            ?? (i < pr.Parameters.Count && pr.Parameters[i].Variable == null ? pr.Parameters[i] : null);
                if (given != null) v.Value = Coerce(Eval(given.ParameterValue), v);
                pv[pd.VariableName.Value] = v;
            }
            // OUTPUT arguments are not copied back to the caller's variables when the procedure
            // ends, unlike SQL Server.
            var saved2 = vars; vars = pv; var nc = noCount;
            try { ExecList(cp.StatementList.Statements); } catch (ReturnEx) { } finally { vars = saved2; noCount = nc; }
            return;
        }
        throw new TdsError(2812, "EXECUTE form not supported by the stand-in");
    }

    void SetVar(SetVariableStatement sv)
    {
        var name = sv.Variable.Name;
        if (sv.CursorDefinition != null) { cursors[name] = new Cursor { Select = sv.CursorDefinition.Select }; return; }
        object val;
        if (sv.AssignmentKind == AssignmentKind.Equals) val = Eval(sv.Expression);
        else
        {
            var tr = new Translator(this, sv.Expression);
            var cur = VarLiteral(name);
            var e = tr.Expr(sv.Expression);
            var op = sv.AssignmentKind switch
            {
                AssignmentKind.AddEquals => VarKind(name) == 's' ? "||" : "+",
                AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/",
                AssignmentKind.ModEquals => "%", _ => "+"
            };
            val = Scalar($"SELECT {cur} {op} ({e})");
        }
        Assign(name, val);
    }

    void SelectAssign(SelectStatement ss, QuerySpecification qs)
    {
        var tr = new Translator(this, ss);
        var res = Query(tr.Statement(ss));
        rowCount = res.Rows.Count;
        if (res.Rows.Count == 0) return;
        var last = res.Rows[^1];
        var els = qs.SelectElements.OfType<SelectSetVariable>().ToList();
        for (int i = 0; i < els.Count && i < last.Length; i++)
        {
            var el = els[i];
            object v = last[i];
            if (el.AssignmentKind != AssignmentKind.Equals)
            {
                var cur = VarValue(el.Variable.Name);
                // A NULL variable counts as empty text here, so SELECT @s += 'a' on a NULL @s
                // gives 'a', whereas SQL Server's default NULL concatenation gives NULL.
                v = el.AssignmentKind == AssignmentKind.AddEquals && (cur is string || v is string) ? ToText(cur) + ToText(v)
                    : Scalar($"SELECT {Literal(cur)} {(el.AssignmentKind switch { AssignmentKind.SubtractEquals => "-", AssignmentKind.MultiplyEquals => "*", AssignmentKind.DivideEquals => "/", _ => "+" })} {Literal(v)}");
            }
            Assign(el.Variable.Name, v);
        }
    }

    void ExecPlain(TSqlStatement s)
    {
        var tr = new Translator(this, s);
        var sql = tr.Statement(s);
        bool ddl = s is CreateTableStatement || s is AlterTableStatement || s is DropTableStatement || s is CreateIndexStatement
                   || s is CreateViewStatement || (s is SelectStatement ss && ss.Into != null);
        var res = Run(sql);
        if (ddl) Names.Refresh(pg);
        bool into = s is SelectStatement si && si.Into != null;
        if (res.Cols != null && !into)
        {
            var unnamed = Translator.UnnamedColumns(s);
            foreach (var i in unnamed) if (i < res.Cols.Count) res.Cols[i].Name = "";
            SendResult(res);
            rowCount = res.Rows.Count;
            return;
        }
        rowCount = Math.Max(0, res.Affected);
        int curCmd = s switch
        {
            InsertStatement => 0xC3, DeleteStatement => 0xC4, UpdateStatement => 0xC5, MergeStatement => 0x117,
            SelectStatement => 0xC1, _ => 0
        };
        bool counted = curCmd != 0;
        Out.Done(rpc ? 0xFF : 0xFD, TdsWriter.DONE_MORE | (counted && !noCount ? TdsWriter.DONE_COUNT : 0), curCmd, counted ? rowCount : 0);
    }

    void SendResult(PgResult res)
    {
        Out.ColMetadata(res.Cols);
        foreach (var row in res.Rows)
        {
            Out.B(0xD1);
            for (int i = 0; i < res.Cols.Count; i++) Out.Value(res.Cols[i], row[i]);
        }
        Out.Done(rpc ? 0xFF : 0xFD, TdsWriter.DONE_MORE | (noCount ? 0 : TdsWriter.DONE_COUNT), 0xC1, res.Rows.Count);
    }

    // ---------------- transactions ----------------
    byte[] Desc() => BitConverter.GetBytes(tranId);

    void BeginTran()
    {
        if (TranCount == 0)
        {
            Raw("BEGIN");
            tranId = Interlocked.Increment(ref tranSeed);
            Out.EnvChangeBytes(8, Desc(), Array.Empty<byte>());
        }
        TranCount++;
    }

    void CommitTran()
    {
        if (TranCount == 0) throw new TdsError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount--;
        if (TranCount == 0)
        {
            Raw("COMMIT");
            Out.EnvChangeBytes(9, Array.Empty<byte>(), Desc());
        }
    }

    void RollbackTran()
    {
        if (TranCount == 0) throw new TdsError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount = 0;
        Raw("ROLLBACK");
        Out.EnvChangeBytes(10, Array.Empty<byte>(), Desc());
    }

    public void TmBegin() { Wrap(BeginTran); }
    public void TmCommit(string name) { Wrap(CommitTran); }
    public void TmRollback(string name)
    {
        if (!string.IsNullOrEmpty(name) && TranCount > 0) Wrap(() => Raw("ROLLBACK TO SAVEPOINT " + Translator.Q(name)));
        else Wrap(RollbackTran);
    }
    public void TmSave(string name) { Wrap(() => { if (TranCount > 0) Raw("SAVEPOINT " + Translator.Q(name)); }); }

    void Wrap(Action a)
    {
        try { a(); }
        catch (TdsError e) { Out.Error(e.Number, e.Message, e.Class); }
        catch (PostgresException pe) { var e = Map(pe); Out.Error(e.Number, e.Message, e.Class); }
    }

    // ---------------- evaluation ----------------
    bool EvalBool(BooleanExpression b)
    {
        var tr = new Translator(this, b);
        var v = Scalar("SELECT " + tr.Bool(b));
        return v != null && Convert.ToInt32(v) == 1;
    }

    object Eval(ScalarExpression e)
    {
        switch (e)
        {
            case null: return null;
            case NullLiteral: return null;
            case StringLiteral s: return s.Value;
            case IntegerLiteral i: return long.TryParse(i.Value, out var l) ? (l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l) : decimal.Parse(i.Value, CultureInfo.InvariantCulture);
            case NumericLiteral n: return decimal.Parse(n.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
            case VariableReference v: return VarValue(v.Name);
            case UnaryExpression u when u.UnaryExpressionType == UnaryExpressionType.Negative && u.Expression is IntegerLiteral il: return -(int)Convert.ToInt64(il.Value);
            case ParenthesisExpression p when p.Expression is Literal || p.Expression is VariableReference: return Eval(p.Expression);
        }
        var tr = new Translator(this, e);
        return Scalar("SELECT " + tr.Expr(e));
    }

    object Scalar(string sql)
    {
        var r = Run(sql);
        return r.Rows != null && r.Rows.Count > 0 && r.Rows[0].Length > 0 ? r.Rows[0][0] : null;
    }

    PgResult Query(string sql) { var r = Run(sql); r.Rows ??= new List<object[]>(); return r; }

    void Assign(string name, object val)
    {
        if (!vars.TryGetValue(name, out var v)) throw new TdsError(137, $"Must declare the scalar variable \"{name}\".", 15);
        v.Value = Coerce(val, v);
    }

    public object VarValue(string name)
    {
        if (vars.TryGetValue(name, out var v)) return v.Value;
        throw new TdsError(137, $"Must declare the scalar variable \"{name}\".", 15);
    }

    public string VarType(string name) => vars.TryGetValue(name, out var v) ? v.Type : null;

    public char VarKind(string name)
    {
        if (!vars.TryGetValue(name, out var v)) return 'u';
        var t = v.Type ?? "";
        if (t.Contains("char") || t.Contains("text") || t == "sysname" || t == "xml") return 's';
        if (t.Contains("date") || t.Contains("time")) return 'd';
        if (t == "bit") return 'b';
        if (t is "int" or "bigint" or "smallint" or "tinyint" or "decimal" or "numeric" or "money" or "smallmoney" or "float" or "real") return 'n';
        return v.Value is string ? 's' : 'u';
    }

    public bool IsIntColumn(string lc) => Names.Kind.TryGetValue(lc, out var k) && k == 'n' && IntCols().Contains(lc);
    static HashSet<string> intCols; static DateTime intColsAt;
    HashSet<string> IntCols()
    {
        if (intCols != null && (DateTime.UtcNow - intColsAt).TotalSeconds < 5) return intCols;
        var set = new HashSet<string>();
        using (var cmd = new NpgsqlCommand("select distinct lower(column_name) from information_schema.columns where table_schema='public' and data_type in ('integer','smallint')", pg))
        using (var r = cmd.ExecuteReader()) while (r.Read()) set.Add(r.GetString(0));
        intColsAt = DateTime.UtcNow;
        return intCols = set;
    }

    /// <summary>Lower-case column names of a table (a #temp one too); empty if there is no such table.</summary>
    public HashSet<string> TableColumns(string table)
    {
        var set = new HashSet<string>();
        using var cmd = new NpgsqlCommand("select lower(attname) from pg_attribute where attrelid = sys.object_id(@t) and attnum > 0 and not attisdropped", pg);
        cmd.Parameters.AddWithValue("t", table);
        using (var r = cmd.ExecuteReader()) while (r.Read()) set.Add(r.GetString(0));
        return set;
    }

    public string VarLiteral(string name) => Literal(VarValue(name));

    public string Global(string name)
    {
        switch (name.ToUpperInvariant())
        {
            case "@@ROWCOUNT": return rowCount.ToString(CultureInfo.InvariantCulture);
            case "@@TRANCOUNT": return TranCount.ToString(CultureInfo.InvariantCulture);
            case "@@FETCH_STATUS": return fetchStatus.ToString(CultureInfo.InvariantCulture);
            // @@ERROR is the number of the error being handled in a CATCH block and 0 outside one,
            // whereas SQL Server sets it after every statement and clears it after a successful
            // one.
            case "@@ERROR": return (CaughtError?.Number ?? 0).ToString(CultureInfo.InvariantCulture);
            case "@@IDENTITY": return "sys.scope_identity()";
            case "@@SPID": return "pg_backend_pid()";
            case "@@VERSION": return "'Microsoft SQL Server 2019 (stand-in on PostgreSQL)'";
            case "@@SERVERNAME": return "'TELDEVAN'";
            case "@@LANGUAGE": return "'us_english'";
        }
        return "NULL";
    }

    static string ValueType(object v) => v switch
    {
        null => "nvarchar", string => "nvarchar", int => "int", long => "bigint", short => "smallint", byte => "tinyint", bool => "bit",
        decimal => "decimal", double => "float", float => "real", DateTime => "datetime", Guid => "uniqueidentifier", byte[] => "varbinary", _ => "nvarchar"
    };

    static object Coerce(object val, Var v)
    {
        if (val == null || val is DBNull) return null;
        var t = v.Type ?? "";
        try
        {
            switch (t)
            {
                case "int": return val is bool b ? (b ? 1 : 0) : val is string s ? int.Parse(s.Trim(), CultureInfo.InvariantCulture) : Convert.ToInt32(val is decimal d0 ? Math.Truncate(d0) : val);
                case "bigint": return val is bool b2 ? (b2 ? 1L : 0L) : Convert.ToInt64(val is string s2 ? s2.Trim() : val is decimal d1 ? Math.Truncate(d1) : val, CultureInfo.InvariantCulture);
                case "smallint": return Convert.ToInt16(val is bool b3 ? (b3 ? 1 : 0) : val, CultureInfo.InvariantCulture);
                case "tinyint": return Convert.ToByte(val is bool b4 ? (b4 ? 1 : 0) : val, CultureInfo.InvariantCulture);
                // Any string other than 1 or true, such as '5', becomes false here; SQL Server
                // turns a nonzero number string into 1 and rejects text other than a number, TRUE
                // or FALSE.
                case "bit": return val is bool bb ? bb : val is string sb ? (sb.Trim() == "1" || sb.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToDecimal(val) != 0;
                case "decimal": case "numeric": case "money": case "smallmoney": return Convert.ToDecimal(val, CultureInfo.InvariantCulture);
                case "float": case "real": return Convert.ToDouble(val, CultureInfo.InvariantCulture);
                // Strings are read by invariant-culture rules whatever SET DATEFORMAT says, so an
                // ambiguous day and month are always taken month first, whereas SQL Server follows
                // DATEFORMAT.
                case "datetime": case "datetime2": case "smalldatetime": case "date":
                    { var dt = val is DateTime d2 ? d2 : val is DateOnly dO ? dO.ToDateTime(TimeOnly.MinValue) : DateTime.Parse(val.ToString(), CultureInfo.InvariantCulture); return t == "date" ? dt.Date : dt; }
                case "uniqueidentifier": return val is Guid ? val : Guid.Parse(val.ToString());
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname":
                    {
                        var s3 = val is string ss ? ss : ToText(val);
                        if (v.Len > 0 && s3.Length > v.Len) s3 = s3.Substring(0, v.Len);
                        return s3;
                    }
            }
        }
        catch (FormatException) { throw new TdsError(245, $"Conversion failed when converting the value '{val}' to data type {t}."); }
        return val;
    }

    public static string ToText(object v) => v switch
    {
        null => "",
        string s => s,
        DateTime d => d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
        bool b => b ? "1" : "0",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString()
    };

    public static string Literal(object v) => v switch
    {
        null or DBNull => "NULL",
        string s => "'" + s.Replace("'", "''") + "'",
        bool b => b ? "1" : "0",
        DateTime d => "'" + d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture).TrimEnd('.') + "'",
        DateOnly d => "'" + d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'",
        TimeSpan t => "'" + t.ToString("c", CultureInfo.InvariantCulture) + "'",
        Guid g => "'" + g + "'",
        byte[] bytes => "'\\x" + Convert.ToHexString(bytes) + "'::bytea",
        double d => d.ToString("R", CultureInfo.InvariantCulture),
        float f => f.ToString("R", CultureInfo.InvariantCulture),
        decimal m => m.ToString(CultureInfo.InvariantCulture),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => "'" + v.ToString().Replace("'", "''") + "'"
    };

    // ---------------- PostgreSQL ----------------
    public class PgResult { public List<Col> Cols; public List<object[]> Rows; public int Affected; }

    PgResult Run(string sql)
    {
        if (Environment.GetEnvironmentVariable("TDS_TRACE") == "1") Console.Error.WriteLine("PG> " + sql.Trim());
        bool sp = TranCount > 0;
        if (sp) Raw("SAVEPOINT tds_stmt");
        try
        {
            var r = RunNoSp(sql);
            if (sp) Raw("RELEASE SAVEPOINT tds_stmt");
            return r;
        }
        catch (PostgresException pe)
        {
            if (sp) { try { Raw("ROLLBACK TO SAVEPOINT tds_stmt"); Raw("RELEASE SAVEPOINT tds_stmt"); } catch { } }
            if (Environment.GetEnvironmentVariable("TDS_TRACE") == "1") Console.Error.WriteLine("PG! " + pe.MessageText);
            throw Map(pe);
        }
        catch (NpgsqlException ne) { throw new TdsError(50000, ne.Message); }
        catch (InvalidCastException ice) { throw new TdsError(50000, ice.Message); }
        catch (OverflowException oe) { throw new TdsError(8115, oe.Message); }
    }

    static TdsError Map(PostgresException pe)
    {
        int n = pe.SqlState switch
        {
            "23505" => 2627, "42P01" => 208, "42703" => 207, "23502" => 515, "22001" => 8152, "40P01" => 1205,
            "42601" => 102, "22012" => 8134, "23503" => 547, "42P07" => 2714, "22P02" or "22007" or "22008" => 245, _ => 50000
        };
        // The message text is PostgreSQL's, not SQL Server's wording, and SQL states not in the
        // table become error 50000.
        return new TdsError(n, pe.MessageText + (pe.SqlState == "42601" || pe.SqlState == "42883" ? " (" + pe.SqlState + ")" : ""));
    }

    PgResult RunNoSp(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg) { CommandTimeout = 0 };
        using var rd = cmd.ExecuteReader();
        var res = new PgResult();
        if (rd.FieldCount > 0)
        {
            var schema = rd.GetColumnSchema();
            res.Rows = new List<object[]>();
            while (rd.Read())
            {
                var row = new object[rd.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    if (rd.IsDBNull(i)) { row[i] = null; continue; }
                    try { row[i] = rd.GetValue(i); }
                    catch (InvalidCastException) { row[i] = rd.GetFieldValue<string>(i); }
                    catch (OverflowException) { row[i] = rd.GetDouble(i); }
                }
                res.Rows.Add(row);
            }
            res.Cols = schema.Select((c, i) => ColFor(c, i, res.Rows)).ToList();
        }
        rd.Close();
        res.Affected = rd.RecordsAffected;
        return res;
    }

    static Col ColFor(Npgsql.Schema.NpgsqlDbColumn c, int i, List<object[]> rows)
    {
        var col = new Col { Name = c.ColumnName == "?column?" ? "" : c.ColumnName, Nullable = c.AllowDBNull ?? true, Identity = c.IsIdentity ?? false };
        var t = c.DataTypeName ?? "";
        int paren = t.IndexOf('('); var bt = paren > 0 ? t.Substring(0, paren) : t;
        switch (bt)
        {
            case "smallint": col.Kind = K.Int; col.Len = 2; break;
            case "integer": col.Kind = K.Int; col.Len = 4; break;
            case "bigint": col.Kind = K.Int; col.Len = 8; break;
            case "boolean": col.Kind = K.Bit; break;
            case "numeric":
                col.Kind = K.Dec;
                if (c.NumericPrecision is int p && p > 0 && p <= 38) { col.Prec = (byte)p; col.Scale = (byte)(c.NumericScale ?? 0); }
                else
                {
                    int sc = 0;
                    foreach (var r in rows) if (r[i] is decimal d) sc = Math.Max(sc, (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    col.Prec = 38; col.Scale = (byte)Math.Min(sc, 20);
                }
                break;
            case "double precision": col.Kind = K.Flt; col.Len = 8; break;
            case "real": col.Kind = K.Flt; col.Len = 4; break;
            case "timestamp without time zone": case "timestamp with time zone": case "timestamp": case "timestamptz": col.Kind = K.DT2; break;
            case "date": col.Kind = K.Date; break;
            case "time without time zone": case "time": col.Kind = K.Time; break;
            case "uuid": col.Kind = K.Guid; break;
            case "bytea":
                col.Kind = K.VarBin; col.Len = rows.Any(r => r[i] is byte[] b && b.Length > 8000) ? 0xFFFF : 8000; break;
            default:
                // Every text type and every unlisted type, varchar included, goes out as NVARCHAR
                // at twice the PostgreSQL size in bytes, so varchar(50) gives 100; no size or a
                // size over 4000 gives 8000, or MAX when a value is longer. SQL Server sends
                // varchar as VARCHAR.
                col.Kind = K.NVar;
                int size = c.ColumnSize is int cs && cs > 0 && cs <= 4000 ? cs * 2 : 8000;
                if (rows.Any(r => r[i] != null && (r[i] is string s ? s.Length : ToText(r[i]).Length) * 2 > size)) size = 0xFFFF;
                col.Len = size;
                break;
        }
        return col;
    }

    // ---------------- bulk copy ----------------
    void BulkMetadata(string table)
    {
        var name = Translator.Unquote(table.Trim().Split('.').Last().Trim());
        var pgName = Names.Map.TryGetValue(name.ToLowerInvariant(), out var d) ? d : name;
        Out.ColMetadata(new[] { new Col { Name = "", Kind = K.Int, Len = 4 } });
        Out.B(0xD1); Out.Value(new Col { Kind = K.Int, Len = 4 }, TranCount);
        Out.Done(0xFD, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, 0xC1, 1);
        var res = Run("SELECT * FROM " + Translator.Q(pgName) + " LIMIT 0");
        foreach (var c in res.Cols) { c.Nullable = true; if (c.Kind == K.NVar && c.Len == 8000) c.Len = 0xFFFF; }
        // Column sizes and identity come from the catalog
        using (var cmd = new NpgsqlCommand(@"select a.attname, a.atttypmod, format_type(a.atttypid, a.atttypmod), a.attidentity <> '', not a.attnotnull
            from pg_attribute a where a.attrelid = sys.object_id(@t) and a.attnum > 0 and not a.attisdropped order by a.attnum", pg))
        {
            cmd.Parameters.AddWithValue("t", name);
            using var r = cmd.ExecuteReader();
            int i = 0;
            while (r.Read() && i < res.Cols.Count)
            {
                var c = res.Cols[i++];
                var ft = r.GetString(2);
                var m = Regex.Match(ft, @"^(character varying|character)\((\d+)\)");
                if (c.Kind == K.NVar) c.Len = m.Success ? Math.Min(8000, int.Parse(m.Groups[2].Value) * 2) : 0xFFFF;
                var nm = Regex.Match(ft, @"^numeric\((\d+),(\d+)\)");
                if (nm.Success) { c.Prec = byte.Parse(nm.Groups[1].Value); c.Scale = byte.Parse(nm.Groups[2].Value); }
                c.Identity = r.GetBoolean(3); c.Nullable = r.GetBoolean(4);
            }
        }
        Out.ColMetadata(res.Cols);
        Out.Done(0xFD, TdsWriter.DONE_MORE, 0xC1, 0);
        var cc = new List<Col> {
            new() { Name = "colid", Kind = K.Int, Len = 4 }, new() { Name = "name", Kind = K.NVar, Len = 256 },
            new() { Name = "tds_collation_100", Kind = K.VarBin, Len = 5 }, new() { Name = "collation_name", Kind = K.NVar, Len = 256 } };
        Out.ColMetadata(cc);
        for (int i = 0; i < res.Cols.Count; i++)
        {
            bool str = res.Cols[i].Kind == K.NVar;
            Out.B(0xD1);
            Out.Value(cc[0], i + 1); Out.Value(cc[1], res.Cols[i].Name);
            Out.Value(cc[2], str ? TdsWriter.Collation : null); Out.Value(cc[3], str ? "SQL_Latin1_General_CP1_CI_AS" : null);
        }
        Out.Done(0xFD, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, 0xC1, res.Cols.Count);
    }

    public void BulkLoad(TdsReader r)
    {
        try
        {
            if (pendingBulk == null) throw new TdsError(4804, "BULK LOAD without a preceding INSERT BULK");
            var table = Translator.Unquote(pendingBulk.Trim().Split('.').Last());
            pendingBulk = null;
            var tableName = Names.Map.TryGetValue(table.ToLowerInvariant(), out var d) ? d : table;
            var tis = new List<TdsReader.TI>(); var names = new List<string>();
            var rows = new List<object[]>();
            while (!r.Eof)
            {
                int tok = r.B();
                if (tok == 0x81)
                {
                    int n = r.U16();
                    if (n == 0xFFFF) continue;
                    for (int i = 0; i < n; i++) { r.I32(); r.U16(); tis.Add(r.ReadTypeInfo(true)); names.Add(r.BVarChar()); }
                }
                else if (tok == 0xD1)
                {
                    var row = new object[tis.Count];
                    for (int i = 0; i < tis.Count; i++) row[i] = r.ReadValue(tis[i], true);
                    rows.Add(row);
                }
                else if (tok == 0xD2)
                {
                    var bitmap = r.Take((tis.Count + 7) / 8);
                    var row = new object[tis.Count];
                    for (int i = 0; i < tis.Count; i++) row[i] = (bitmap[i / 8] & (1 << (i % 8))) != 0 ? null : r.ReadValue(tis[i], true);
                    rows.Add(row);
                }
                else if (tok == 0xFD) { r.Pos += 12; }
                else break;
            }
            // Rows go in as plain INSERTs of up to 500 rows, so triggers and constraints apply,
            // and the column list and WITH options of the insert bulk command are never read; SQL
            // Server's bulk load skips triggers and constraint checks by default.
            var cols = string.Join(", ", names.Select(n => Translator.Q(Names.Map.TryGetValue(n.ToLowerInvariant(), out var dn) ? dn : n)));
            for (int off = 0; off < rows.Count; off += 500)
            {
                var sb = new StringBuilder($"INSERT INTO {Translator.Q(tableName)} ({cols}) VALUES ");
                sb.Append(string.Join(", ", rows.Skip(off).Take(500).Select(row => "(" + string.Join(", ", row.Select(Literal)) + ")")));
                Run(sb.ToString());
            }
            Out.Done(0xFD, TdsWriter.DONE_COUNT, 0, rows.Count);
        }
        catch (TdsError e) { Out.Error(e.Number, e.Message, e.Class); Out.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0); }
    }
}
