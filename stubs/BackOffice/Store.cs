// Stand-in for the back office's database: the JSON files under data/ (read at start) and the
// run state under data/uploads/ (what the program uploaded or changed: sales, tax documents,
// card balances, coupon use, order status). Also the JSON helpers the routes share.
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BackOffice;

public sealed class Store
{
    public string DataDir { get; }
    public string StateDir { get; }
    readonly object oLock = new();
    readonly Dictionary<string, JsonNode> oSets = new(StringComparer.OrdinalIgnoreCase);
    public static readonly JsonSerializerOptions oWrite = new() { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    /// <summary>Answers keep Thai text and quotes readable (no \uXXXX escapes).</summary>
    public static readonly JsonSerializerOptions oOut = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public Store(string ptDataDir, bool pbReset)
    {
        DataDir = ptDataDir;
        StateDir = Path.Combine(ptDataDir, "uploads");
        if (pbReset && Directory.Exists(StateDir)) Directory.Delete(StateDir, true);
        Directory.CreateDirectory(StateDir);
        // Every data set is read once at start; a saved state copy wins over the shipped file.
        foreach (var tFile in Directory.GetFiles(ptDataDir, "*.json"))
            Load(Path.GetFileNameWithoutExtension(tFile));
        foreach (var tFile in Directory.GetFiles(Path.Combine(ptDataDir, "master"), "*.json"))
            Load("master/" + Path.GetFileNameWithoutExtension(tFile));
    }

    void Load(string ptName)
    {
        string tState = Path.Combine(StateDir, ptName.Replace('/', '_') + ".json");
        string tBase = Path.Combine(DataDir, ptName + ".json");
        string tFile = File.Exists(tState) ? tState : tBase;
        // Data files begin with a "//" line saying what they stand for.
        oSets[ptName] = JsonNode.Parse(File.ReadAllText(tFile), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
    }

    /// <summary>The named data set ("cards", "master/Branch" ...), or null.</summary>
    public JsonNode Get(string ptName)
    {
        lock (oLock) return oSets.TryGetValue(ptName, out var o) ? o : null;
    }

    public JsonArray List(string ptName) => Get(ptName) as JsonArray ?? new JsonArray();

    /// <summary>Runs a change on the data under the lock and writes the set to data/uploads/.</summary>
    public T Change<T>(string ptName, Func<JsonNode, T> poChange)
    {
        lock (oLock)
        {
            if (!oSets.TryGetValue(ptName, out var oSet)) { oSet = new JsonArray(); oSets[ptName] = oSet; }
            T oRet = poChange(oSet);
            File.WriteAllText(Path.Combine(StateDir, ptName.Replace('/', '_') + ".json"), oSet.ToJsonString(oWrite));
            return oRet;
        }
    }

    /// <summary>Keeps every upload as received, one file per upload path.</summary>
    public void LogUpload(string ptName, string ptPath, JsonNode poBody)
    {
        lock (oLock)
        {
            string tFile = Path.Combine(StateDir, "log_" + ptName + ".json");
            var aoLog = File.Exists(tFile) ? JsonNode.Parse(File.ReadAllText(tFile)) as JsonArray ?? new JsonArray() : new JsonArray();
            aoLog.Add(new JsonObject { ["path"] = ptPath, ["received"] = DateTime.Now.ToString("s"), ["body"] = poBody?.DeepClone() });
            File.WriteAllText(tFile, aoLog.ToJsonString(oWrite));
        }
    }
}

public static class J
{
    /// <summary>Case-insensitive property lookup, as Newtonsoft.Json binds on the program's side.</summary>
    public static JsonNode P(this JsonNode poNode, string ptName)
    {
        if (poNode is not JsonObject o) return null;
        if (o.TryGetPropertyValue(ptName, out var v)) return v;
        foreach (var kv in o) if (string.Equals(kv.Key, ptName, StringComparison.OrdinalIgnoreCase)) return kv.Value;
        return null;
    }

    public static string S(this JsonNode poNode, string ptName)
    {
        var v = poNode.P(ptName);
        if (v is null) return null;
        if (v is JsonValue jv)
        {
            if (jv.TryGetValue<string>(out var s)) return s;
            return jv.ToJsonString();
        }
        return v.ToJsonString();
    }

    public static bool Has(string ptValue) => !string.IsNullOrWhiteSpace(ptValue);

    public static decimal D(this JsonNode poNode, string ptName)
    {
        var t = poNode.S(ptName);
        return decimal.TryParse(t, NumberStyles.Any, CultureInfo.InvariantCulture, out var c) ? c : 0m;
    }

    public static int? I(this JsonNode poNode, string ptName)
    {
        var t = poNode.S(ptName);
        return int.TryParse(t, NumberStyles.Any, CultureInfo.InvariantCulture, out var n) ? n : null;
    }

    public static DateTime? Dt(this JsonNode poNode, string ptName) => ParseDate(poNode.S(ptName));

    public static DateTime? ParseDate(string ptValue)
    {
        if (!Has(ptValue)) return null;
        string[] atFmt = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-ddTHH:mm:ssK" };
        if (DateTime.TryParseExact(ptValue.Trim(), atFmt, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
        return DateTime.TryParse(ptValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : null;
    }

    public static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

    /// <summary>Database column name to web-service name: FTXshDocNo -> rtXshDocNo, FCXshGrand -> rcXshGrand.</summary>
    public static string ToRes(string ptName) =>
        ptName.Length > 2 && ptName[0] == 'F' && char.IsUpper(ptName[1]) && char.IsUpper(ptName[2])
            ? "r" + char.ToLowerInvariant(ptName[1]) + ptName.Substring(2) : ptName;

    /// <summary>Web-service name to database column name: rtPdtCode -> FTPdtCode.</summary>
    public static string ToDb(string ptName) =>
        ptName.Length > 2 && ptName[0] == 'r' && char.IsLower(ptName[1]) && char.IsUpper(ptName[2])
            ? "F" + char.ToUpperInvariant(ptName[1]) + ptName.Substring(2) : ptName;

    /// <summary>Copies a JSON tree renaming every object property with the given rule.</summary>
    public static JsonNode Rename(JsonNode poNode, Func<string, string> poRule)
    {
        switch (poNode)
        {
            case JsonObject o:
                var oNew = new JsonObject();
                foreach (var kv in o) oNew[poRule(kv.Key)] = Rename(kv.Value, poRule);
                return oNew;
            case JsonArray a:
                var aNew = new JsonArray();
                foreach (var x in a) aNew.Add(Rename(x, poRule));
                return aNew;
            default:
                return poNode?.DeepClone();
        }
    }

    public static JsonArray Arr(IEnumerable<JsonNode> paoItems)
    {
        var a = new JsonArray();
        foreach (var x in paoItems) a.Add(x?.DeepClone());
        return a;
    }

    /// <summary>The answer envelope every back-office model shares: rtCode, rtDesc and a payload.</summary>
    public static JsonObject Res(string ptCode, string ptDesc, string ptPayloadName = null, JsonNode poPayload = null)
    {
        var o = new JsonObject { ["rtCode"] = ptCode, ["rtDesc"] = ptDesc };
        if (ptPayloadName != null) o[ptPayloadName] = poPayload;
        return o;
    }

    public static bool Eq(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
}
