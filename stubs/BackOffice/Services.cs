// Stand-in for the back office's services: master data and the sync task list (API2PSMaster,
// URL center), products and units made at the till (with the RabbitMQ reply the back office sends),
// uploads and files (API2PSSale), sale / tax documents, quotations, withholding tax, receipts of
// payment, deposits and sale orders (API2ARDoc), cards, top-ups, wallet payments and coupons
// (API2FNWallet). Every answer is computed from the request and the data sets in Store, in the
// JSON shape of the program's cmlRes* models.
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using RabbitMQ.Client;

namespace BackOffice;

public sealed class Master
{
    readonly Store oStore;
    readonly MqReply oMq;
    readonly Uri oMqUri;
    public Master(Store poStore, MqReply poMq, string ptMq) { oStore = poStore; oMq = poMq; oMqUri = new Uri(ptMq); }

    JsonObject Tasks => oStore.Get("tasks") as JsonObject;

    static string MasterName(string ptUri)
    {
        // "/Master/Download/Branch?pdDate=..." -> "Branch"
        if (!J.Has(ptUri)) return null;
        string t = ptUri.Split('?')[0].TrimEnd('/');
        int n = t.IndexOf("/master/download/", StringComparison.OrdinalIgnoreCase);
        return n < 0 ? null : t.Substring(n + "/master/download/".Length);
    }

    /// <summary>The master data set a task downloads, as the program's roItem / raItems.</summary>
    JsonNode MasterSet(string ptName)
    {
        if (!J.Has(ptName)) return null;
        if (J.Eq(ptName, "SyncData")) return Tasks;
        var oSet = oStore.Get("master/" + ptName);
        return oSet == null ? null : JsonNode.Parse(Local(oSet.ToJsonString()));
    }

    /// <summary>
    /// The RabbitMQ of a set ({mqhost}, {mqport}, {mqvhost}, {mquser}, {mqpass}, e.g. the broker
    /// of the notifications in UrlObject) is the one this stand-in is given (--mq).
    /// </summary>
    string Local(string ptJson)
    {
        string[] atUser = Uri.UnescapeDataString(oMqUri.UserInfo).Split(':');
        string tVhost = Uri.UnescapeDataString(oMqUri.AbsolutePath.TrimStart('/'));
        return ptJson.Replace("{mqhost}", oMqUri.Host)
            .Replace("{mqport}", (oMqUri.IsDefaultPort || oMqUri.Port < 0 ? 5672 : oMqUri.Port).ToString())
            .Replace("{mqvhost}", tVhost == "" ? "/" : tVhost)
            .Replace("{mquser}", atUser[0] == "" ? "guest" : atUser[0])
            .Replace("{mqpass}", atUser.Length > 1 ? atUser[1] : "guest");
    }

    static DateTime? Since(string ptDate)
    {
        // "0001-01-01" (no previous sync) or an unfilled placeholder means "everything".
        var d = J.ParseDate(ptDate);
        return d.HasValue && d.Value.Year > 1900 ? d : null;
    }

    static bool Placeholder(string t) => !J.Has(t) || t.StartsWith("{");

    /// <summary>
    /// Filters a master set for one POS: rows of the first list changed after pdDate, of the
    /// agency and branch asked for (rows without agency / branch belong to all), optionally one page
    /// of them; the other lists keep only rows that belong to the rows kept.
    /// </summary>
    public JsonNode Filter(JsonNode poSet, JsonObject poArgs, out int pnCount)
    {
        pnCount = 0;
        if (poSet == null) return null;
        var dSince = Since(poArgs.S("pdDate") ?? poArgs.S("ptDateLast"));
        string tAgn = poArgs.S("ptAgnCode"), tBch = poArgs.S("ptBchCode"), tPos = poArgs.S("ptPosCode");
        int nRow = poArgs.I("pnRow") ?? 0, nStart = poArgs.I("pnStartRow") ?? 0;

        bool Keep(JsonNode x, bool pbBranchTable)
        {
            if (dSince.HasValue)
            {
                var d = x.Dt("rdLastUpdOn") ?? x.Dt("rdCreateOn");
                if (d.HasValue && d.Value <= dSince.Value) return false;
            }
            string tA = x.S("rtAgnCode");
            if (!Placeholder(tAgn) && J.Has(tA) && !J.Eq(tA, tAgn)) return false;
            string tB = x.S("rtBchCode");
            if (!pbBranchTable && !Placeholder(tBch) && J.Has(tB) && !J.Eq(tB, tBch)) return false;
            // the POS set: the POS asked for (ptPosCode)
            string tP = x.S("rtPosCode");
            if (!Placeholder(tPos) && J.Has(tP) && !J.Eq(tP, tPos)) return false;
            return true;
        }

        if (poSet is JsonArray aList)
        {
            var aKeep = aList.Where(x => Keep(x, false)).ToList();
            pnCount = aKeep.Count;
            if (nRow > 0) aKeep = aKeep.Skip(nStart).Take(nRow).ToList();
            return J.Arr(aKeep);
        }
        if (poSet is not JsonObject oSet) return null;
        var oOut = new JsonObject();
        var aArrays = oSet.Where(kv => kv.Value is JsonArray).ToList();
        if (aArrays.Count == 0) return oSet.DeepClone();
        var aPrimary = (JsonArray)aArrays[0].Value;
        string tKey = (aPrimary.FirstOrDefault() as JsonObject)?.FirstOrDefault().Key;
        // the branches, and the company and the agency (their branch is their head office), belong to every branch
        bool bBranchTable = J.Eq(tKey, "rtBchCode") || J.Eq(tKey, "rtCmpCode") || J.Eq(tKey, "rtAgnCode");
        var aKept = aPrimary.Where(x => Keep(x, bBranchTable)).ToList();
        pnCount = aKept.Count;
        if (nRow > 0) aKept = aKept.Skip(nStart).Take(nRow).ToList();
        var oKeys = new HashSet<string>(aKept.Select(x => x.S(tKey) ?? ""), StringComparer.OrdinalIgnoreCase);
        oOut[aArrays[0].Key] = J.Arr(aKept);
        foreach (var kv in oSet.Skip(0))
        {
            if (kv.Key == aArrays[0].Key) continue;
            if (kv.Value is not JsonArray a) { oOut[kv.Key] = kv.Value?.DeepClone(); continue; }
            // A row belongs to the kept rows through the same key, or through the image /
            // address reference that names it.
            oOut[kv.Key] = J.Arr(a.Where(x =>
            {
                foreach (var tLink in new[] { tKey, "rtImgRefID", "rtAddRefCode", "rtRefCode" })
                {
                    if (tLink == null) continue;
                    var v = x.P(tLink);
                    if (v != null) return oKeys.Contains(x.S(tLink) ?? "");
                }
                return true;
            }));
        }
        return oOut;
    }

    /// <summary>GET or POST .../Master/Download/{Name}: one master table, as the sync task list names it.</summary>
    public JsonNode Download(Req r)
    {
        string tName = MasterName(r.Path);
        var oSet = MasterSet(tName);
        if (oSet == null) return J.Res("800", "No master data " + tName);
        if (J.Eq(tName, "SyncData"))
            return J.Res("1", "Success", "roItem", oSet.DeepClone());
        var oOut = Filter(oSet, r.Args, out int nCount);
        string tPayload = oSet is JsonArray ? "raItems" : "roItem";
        if (nCount == 0) return J.Res("800", "No data changed since " + (r.S("pdDate") ?? "-"));
        var oRes = J.Res("1", "Success", tPayload, oOut);
        oRes["rnCount"] = nCount;
        return oRes;
    }

    /// <summary>POST /Service/CheckTaskDownload: which of the POS's tasks have master data newer than its last sync.</summary>
    public JsonNode CheckTaskDownload(Req r)
    {
        var oTasks = Tasks;
        var aOut = new JsonArray();
        var oSeqs = new HashSet<int>();
        foreach (var oAsk in (r.Body as JsonArray) ?? new JsonArray())
        {
            int? nSeq = oAsk.I("pnSynSeqNo");
            if (nSeq == null) continue;
            var oTask = ((JsonArray)oTasks["raSyncData"]).FirstOrDefault(t => t.I("rnSynSeqNo") == nSeq);
            if (oTask == null || oTask.S("rtSynStaUse") != "1") continue;
            string tName = MasterName(oTask.S("rtSynUriDwn"));
            var oSet = MasterSet(tName);
            if (oSet == null) continue;
            var dLast = Since(oAsk.S("pdSynLast"));
            if (dLast.HasValue && !J.Eq(tName, "SyncData"))
            {
                var oArgs = new JsonObject { ["pdDate"] = dLast.Value.ToString("yyyy-MM-dd HH:mm:ss"), ["ptAgnCode"] = oAsk.S("ptAgnCode") };
                Filter(oSet, oArgs, out int nNew);
                if (nNew == 0) continue;
            }
            var oCopy = oTask.DeepClone();
            // The download that follows asks for changes since the POS's own last sync.
            oCopy["rdSynLast"] = oAsk.P("pdSynLast")?.DeepClone();
            aOut.Add(oCopy);
            oSeqs.Add(nSeq.Value);
        }
        if (aOut.Count == 0) return J.Res("800", "No task to download");
        var oItem = new JsonObject
        {
            ["raSyncData"] = aOut,
            ["raSyncDataLng"] = J.Arr(((JsonArray)oTasks["raSyncDataLng"]).Where(x => oSeqs.Contains(x.I("rnSynSeqNo") ?? -1))),
            ["raSyncModule"] = J.Arr(((JsonArray)oTasks["raSyncModule"]).Where(x => oSeqs.Contains(x.I("rnSynSeqNo") ?? -1))),
        };
        return J.Res("1", "Success", "roItem", oItem);
    }

    // ---- Prepared downloads (the hook path): TaskUrlDownload -> CheckMasterUpdate -> zip -> UpdateUrlDownload

    /// <summary>POST /UrlService/TaskUrlDownload: prepares one package of the tasks in ptTask ("37|73").</summary>
    public JsonNode TaskUrlDownload(Req r)
    {
        var oTasks = (JsonArray)Tasks["raSyncData"];
        var aSeq = (r.S("ptTask") ?? "").Split('|', StringSplitOptions.RemoveEmptyEntries)
            .Select(t => int.TryParse(t.Trim(), out var n) ? n : -1)
            .Where(n => oTasks.Any(t => t.I("rnSynSeqNo") == n && MasterSet(MasterName(t.S("rtSynUriDwn"))) != null))
            .ToList();
        if (aSeq.Count == 0) return J.Res("800", "No known task in '" + r.S("ptTask") + "'");
        long nId = oStore.Change("packages", o =>
        {
            var a = (JsonArray)o;
            long n = a.Select(x => (long)(x.I("rnDwnID") ?? 0)).DefaultIfEmpty(0).Max() + 1;
            a.Add(new JsonObject
            {
                ["rnDwnID"] = n,
                ["rtAgnCode"] = r.S("ptAgnCode"),
                ["rtBchCode"] = r.S("ptBchCode"),
                ["rtPosCode"] = r.S("ptPosCode"),
                ["rtDateLast"] = r.S("ptDateLast"),
                ["rtNotiChannel"] = r.S("ptNotiChannel"),
                ["rtTask"] = string.Join("|", aSeq),
                ["rtStatus"] = "1",
                ["rdCreateOn"] = J.Now(),
            });
            return n;
        });
        var oRes = J.Res("1", "Prepared download " + nId);
        oRes["rnCount"] = aSeq.Count;
        return oRes;
    }

    /// <summary>POST /UrlService/CheckMasterUpdate: the packages still waiting for this POS.</summary>
    public JsonNode CheckMasterUpdate(Req r)
    {
        var aOut = J.Arr(oStore.List("packages")
            .Where(p => p.S("rtStatus") == "1"
                && J.Eq(p.S("rtAgnCode") ?? "", r.S("ptAgnCode") ?? "")
                && J.Eq(p.S("rtBchCode") ?? "", r.S("ptBchCode") ?? "")
                && J.Eq(p.S("rtPosCode") ?? "", r.S("ptPosCode") ?? ""))
            .Select(p => new JsonObject { ["rtDwnUrl"] = r.BaseUrl + "/UrlService/File/" + p.S("rnDwnID"), ["rnDwnID"] = p.I("rnDwnID") }));
        return aOut.Count == 0 ? J.Res("800", "No download waiting") : J.Res("1", "Success", "raItems", aOut);
    }

    /// <summary>POST /UrlService/UpdateUrlDownload: the POS reports file logs and / or a finished package.</summary>
    public JsonNode UpdateUrlDownload(Req r)
    {
        var aLogs = r.Args.P("paoTLGTDownloadInfo") as JsonArray;
        long? nId = r.Args.P("poDwnMasterInfo")?.I("pnDwnID");
        if ((aLogs == null || aLogs.Count == 0) && nId == null) return J.Res("800", "Nothing to update");
        if (aLogs != null && aLogs.Count > 0) oStore.LogUpload("DownloadLog", r.Path, aLogs);
        if (nId != null)
        {
            bool bFound = oStore.Change("packages", o =>
            {
                var p = ((JsonArray)o).FirstOrDefault(x => x.I("rnDwnID") == nId);
                if (p == null) return false;
                p["rtStatus"] = "2";
                p["rtLastUpdBy"] = r.Args.P("poDwnMasterInfo").S("ptLastUpdBy");
                p["rdLastUpdOn"] = J.Now();
                return true;
            });
            if (!bFound) return J.Res("800", "Download " + nId + " not found");
        }
        return J.Res("1", "Success");
    }

    /// <summary>The package file: FileControl.json (cmlFileTLGTDownload list) and one JSON file per task.</summary>
    public byte[] PackageZip(string ptId)
    {
        var p = oStore.List("packages").FirstOrDefault(x => x.S("rnDwnID") == ptId);
        if (p == null) return null;
        var oArgs = new JsonObject { ["ptDateLast"] = p.S("rtDateLast"), ["ptAgnCode"] = p.S("rtAgnCode"), ["ptBchCode"] = p.S("rtBchCode") };
        using var oMem = new MemoryStream();
        using (var oZip = new ZipArchive(oMem, ZipArchiveMode.Create, true))
        {
            var aControl = new JsonArray();
            foreach (var tSeq in p.S("rtTask").Split('|'))
            {
                var oTask = ((JsonArray)Tasks["raSyncData"]).First(t => t.S("rnSynSeqNo") == tSeq);
                var oSet = Filter(MasterSet(MasterName(oTask.S("rtSynUriDwn"))), oArgs, out int nCount);
                string tFile = oTask.S("rtSynTable") + "_" + ptId;
                var oEntry = oZip.CreateEntry(tFile + ".json");
                using (var w = new StreamWriter(oEntry.Open(), new UTF8Encoding(false))) w.Write(oSet?.ToJsonString(Store.oOut) ?? "null");
                aControl.Add(new JsonObject
                {
                    ["rtAgnCode"] = p.S("rtAgnCode"), ["rtBchCode"] = p.S("rtBchCode"), ["rtPosCode"] = p.S("rtPosCode"),
                    ["rtLogFileName"] = tFile, ["rnLogType"] = int.Parse(tSeq), ["rtLogStatus"] = "1",
                    ["rnLogData"] = nCount, ["rnLogDone"] = 0, ["rtLogErrCode"] = "", ["rtLogErrDesc"] = "",
                    ["rdLastUpdOn"] = J.Now(), ["rtLastUpdBy"] = "BackOffice", ["rdCreateOn"] = p.S("rdCreateOn"),
                    ["rtCreateBy"] = "BackOffice", ["rnLogDataClient"] = 0,
                });
            }
            var oCtl = oZip.CreateEntry("FileControl_" + ptId + ".json");
            using (var w = new StreamWriter(oCtl.Open(), new UTF8Encoding(false))) w.Write(aControl.ToJsonString(Store.oOut));
        }
        return oMem.ToArray();
    }

    // ---- Agency / branch lookups by customer key

    JsonNode Agency(string ptCstKey) => oStore.List("agencies").FirstOrDefault(a => J.Has(ptCstKey) && J.Eq(a.S("rtCstKey"), ptCstKey));

    /// <summary>GET /Branch?ptCstkey=&amp;ptLang=: the agency's branches, cmlResItem&lt;List&lt;cmlResInfoBchLng&gt;&gt;.</summary>
    public JsonNode Branch(Req r)
    {
        var oAgn = Agency(r.S("ptCstKey"));
        if (oAgn == null) return J.Res("800", "Customer key not found");
        var oBch = oStore.Get("master/Branch");
        int nLang = r.Args.I("ptLang") ?? 1;
        var aCodes = ((JsonArray)oBch["raBch"]).Where(b => J.Eq(b.S("rtAgnCode"), oAgn.S("rtAgnCode"))).Select(b => b.S("rtBchCode")).ToList();
        var aLng = (JsonArray)oBch["raBchLng"];
        var aOut = J.Arr(aCodes.Select(c => aLng.FirstOrDefault(l => l.S("rtBchCode") == c && l.I("rnLngID") == nLang)
                                          ?? aLng.FirstOrDefault(l => l.S("rtBchCode") == c)).Where(x => x != null));
        return aOut.Count == 0 ? J.Res("800", "No branch") : J.Res("1", "Success", "roItem", aOut);
    }

    /// <summary>GET /Company/AgencyByCst?ptCstKey=[&amp;ptBchCode=]: cmlResObject&lt;cmlResAgnInfo&gt;.</summary>
    public JsonNode AgencyByCst(Req r)
    {
        var oAgn = Agency(r.S("ptCstKey"));
        if (oAgn == null) return J.Res("800", "Customer key not found");
        string tBch = r.S("ptBchCode");
        if (J.Has(tBch))
        {
            bool bOwn = ((JsonArray)oStore.Get("master/Branch")["raBch"]).Any(b => J.Eq(b.S("rtBchCode"), tBch) && J.Eq(b.S("rtAgnCode"), oAgn.S("rtAgnCode")));
            if (!bOwn) return J.Res("800", "Branch " + tBch + " is not in agency " + oAgn.S("rtAgnCode"));
        }
        return J.Res("1", "Success", "roItem", new JsonObject { ["rtAgnCode"] = oAgn.S("rtAgnCode"), ["rtBchCode"] = J.Has(tBch) ? tBch : oAgn.S("rtBchCode") });
    }

    // ---- Products

    /// <summary>POST /Product/Check: how many products changed since pdDate (cmlResChkPdt).</summary>
    public JsonNode ProductCheck(Req r)
    {
        var oArgs = (JsonObject)r.Args.DeepClone();
        oArgs.Remove("pnRow");
        Filter(oStore.Get("master/Product"), oArgs, out int nCount);
        var oRes = nCount > 0 ? J.Res("1", "Success") : J.Res("800", "No product changed");
        oRes["rnCount"] = nCount;
        return oRes;
    }

    /// <summary>POST /Product/SeachPdt: products by barcode or by name, as cmlResSchPdt (database column names).</summary>
    public JsonNode SearchProduct(Req r)
    {
        var oPdt = oStore.Get("master/Product");
        string tBar = r.S("ptBarcode"), tName = r.S("ptPdtName");
        int nLang = r.Args.I("pnLngID") ?? 1;
        if (!J.Has(tBar) && !J.Has(tName)) return J.Res("800", "Nothing to search");
        var oCodes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        if (J.Has(tBar))
            foreach (var b in (JsonArray)oPdt["raPdtBar"]) if (J.Eq(b.S("rtBarCode"), tBar)) oCodes.Add(b.S("rtPdtCode"));
        if (J.Has(tName))
            foreach (var l in (JsonArray)oPdt["raPdtLng"])
                if ((l.S("rtPdtName") ?? "").Contains(tName.Trim(), StringComparison.OrdinalIgnoreCase)) oCodes.Add(l.S("rtPdtCode"));
        if (oCodes.Count == 0) return J.Res("800", "Product not found");
        JsonArray Of(string ptList, Func<JsonNode, bool> poMore = null) =>
            (JsonArray)J.Rename(J.Arr(((oPdt[ptList] as JsonArray) ?? new JsonArray())
                .Where(x => oCodes.Contains(x.S("rtPdtCode") ?? x.S("rtImgRefID") ?? "") && (poMore == null || poMore(x)))), J.ToDb);
        var aPrice = (oStore.Get("master/PdtPrice") as JsonArray) ?? new JsonArray();
        var oItem = new JsonObject
        {
            ["raPdtInfo"] = Of("raPdt"),
            ["raPdtLngInfo"] = Of("raPdtLng", l => l.I("rnLngID") == nLang),
            ["raPdtBarInfo"] = Of("raPdtBar"),
            ["raPdtPackInfo"] = Of("raPdtPackSize"),
            ["raPdtUnitLngInfo"] = new JsonArray(),
            ["raPdtCostAvgInfo"] = new JsonArray(),
            ["raPdtTcgInfo"] = new JsonArray(),
            ["raPdtTcgLngInfo"] = new JsonArray(),
            ["raPdtPriceInfo"] = J.Rename(J.Arr(aPrice.Where(p => oCodes.Contains(p.S("rtPdtCode") ?? ""))), J.ToDb),
            ["raPdtImgInfo"] = Of("raImgPdt"),
        };
        return J.Res("001", "Found " + oCodes.Count, "roItem", oItem);
    }

    /// <summary>The code after the highest code that ends in digits, its prefix and width kept (P0003 -> P0004); ptFirst when there is none.</summary>
    static string NextCode(IEnumerable<string> patCodes, string ptFirst)
    {
        var oUsed = new HashSet<string>(patCodes.Where(J.Has), StringComparer.OrdinalIgnoreCase);
        var m = oUsed.Select(c => Regex.Match(c, @"^(.*?)(\d+)$")).Where(x => x.Success)
            .OrderBy(x => long.Parse(x.Groups[2].Value)).LastOrDefault();
        if (m == null) return ptFirst;
        long n = long.Parse(m.Groups[2].Value);
        string tCode;
        do tCode = m.Groups[1].Value + (++n).ToString().PadLeft(m.Groups[2].Length, '0'); while (oUsed.Contains(tCode));
        return tCode;
    }

    /// <summary>
    /// POST /Product/Upload/AddProduct (cmlReqAddPdt): the products join the product master. A
    /// product made at the till comes without a code (FTPdtCode ""): it gets the next free code, and
    /// the rows of the other lists that name it by FNPdtID (images by FTImgRefID) get it too. A
    /// product whose barcode belongs to another product is refused (rtStaPrc "2"); a pack size with
    /// a retail price gives the product its price (task 73). Answer "1" with raItems
    /// [{rnPdtID, rtPdtCode, rtStaPrc}]; the same list then goes, as the back office sends it, to
    /// the POS's RabbitMQ queue RESADDPDT_{ptAgnCode}_{ptBchCode}_{ptPosCode} as {"ptData":"[...]"}.
    /// </summary>
    public JsonNode AddProduct(Req r)
    {
        oStore.LogUpload("AddProduct", r.Path, r.Body);
        if (r.Args.P("paPdt") is not JsonArray { Count: > 0 }) return J.Res("800", "No product in paPdt");
        JsonArray Rows(string ptList) => (JsonArray)J.Rename(r.Args.P(ptList) ?? new JsonArray(), J.ToRes);
        var aNew = Rows("paPdt");
        var oLists = new Dictionary<string, JsonArray> { ["raPdtLng"] = Rows("paPdtLng"), ["raPdtBar"] = Rows("paPdtBar"), ["raPdtPackSize"] = Rows("paPdtPackSize") };
        var aImg = Rows("paImgPdt");
        string tNow = J.Now();
        var aRes = oStore.Change("master/Product", o =>
        {
            var aPdt = (JsonArray)o["raPdt"];
            // Refused first (a barcode of another product), so a refused product takes no code.
            var oWhy = new Dictionary<JsonNode, JsonNode>();
            foreach (var p in aNew)
            {
                bool Mine(JsonNode x) => J.Has(p.S("rtPdtCode")) ? J.Eq(x.S("rtPdtCode"), p.S("rtPdtCode")) : !J.Has(x.S("rtPdtCode")) && x.S("rnPdtID") == p.S("rnPdtID");
                var oTaken = oLists["raPdtBar"].Where(Mine)
                    .Select(b => ((JsonArray)o["raPdtBar"]).FirstOrDefault(x => J.Eq(x.S("rtBarCode"), b.S("rtBarCode")) && !J.Eq(x.S("rtPdtCode"), p.S("rtPdtCode"))))
                    .FirstOrDefault(x => x != null);
                if (oTaken != null) oWhy[p] = oTaken;
            }
            var oCodeOf = new Dictionary<string, string>();
            foreach (var p in aNew.Where(p => !oWhy.ContainsKey(p)))
            {
                if (!J.Has(p.S("rtPdtCode"))) p["rtPdtCode"] = NextCode(aPdt.Concat(aNew).Select(x => x.S("rtPdtCode")), "P0001");
                if (J.Has(p.S("rnPdtID"))) oCodeOf[p.S("rnPdtID")] = p.S("rtPdtCode");
                // A product the back office accepts is active (the POS sends its "checked online" flag in FTPdtStaActive)
                p["rtPdtStaActive"] = "1";
            }
            foreach (var x in oLists.Values.SelectMany(a => a))
                if (!J.Has(x.S("rtPdtCode")) && oCodeOf.TryGetValue(x.S("rnPdtID") ?? "", out var tCode)) x["rtPdtCode"] = tCode;
            foreach (var x in aImg)
                if (oCodeOf.TryGetValue(x.S("rtImgRefID") ?? "", out var tCode)) x["rtImgRefID"] = tCode;
            // The back office numbers a product's barcodes (FNBarRefSeq) when the POS sends none
            foreach (var g in oLists["raPdtBar"].GroupBy(x => x.S("rtPdtCode") ?? ""))
            {
                int nSeq = 0;
                foreach (var x in g) { nSeq++; if (!J.Has(x.S("rnBarRefSeq"))) x["rnBarRefSeq"] = nSeq; }
            }
            var oOk = new HashSet<string>(aNew.Where(p => !oWhy.ContainsKey(p)).Select(p => p.S("rtPdtCode")), StringComparer.OrdinalIgnoreCase);
            var aOut = J.Arr(aNew.Select(p => new JsonObject
            {
                ["rnPdtID"] = p.I("rnPdtID"), ["rtPdtCode"] = p.S("rtPdtCode") ?? "", ["rtStaPrc"] = oWhy.ContainsKey(p) ? "2" : "1",
                ["rtDesc"] = oWhy.TryGetValue(p, out var w) ? "Barcode " + w.S("rtBarCode") + " belongs to product " + w.S("rtPdtCode") : "Success",
            }));
            void Merge(string ptList, JsonArray paoNew, string ptKey)
            {
                if (o[ptList] is not JsonArray a) { a = new JsonArray(); o[ptList] = a; }
                // A list the upload brings rows of, for a product, replaces that product's rows.
                var oIn = new HashSet<string>(paoNew.Select(x => x.S(ptKey) ?? "").Where(oOk.Contains), StringComparer.OrdinalIgnoreCase);
                foreach (var x in a.Where(x => oIn.Contains(x.S(ptKey) ?? "")).ToList()) a.Remove(x);
                // New rows count as changed now, so the next sync of every POS picks them up.
                foreach (var x in paoNew.Where(x => oIn.Contains(x.S(ptKey) ?? "")).Select(x => x.DeepClone()).OfType<JsonObject>().ToList())
                {
                    x["rdLastUpdOn"] = tNow;
                    a.Add(x);
                }
            }
            Merge("raPdt", aNew, "rtPdtCode");
            foreach (var kv in oLists) Merge(kv.Key, kv.Value, "rtPdtCode");
            Merge("raImgPdt", aImg, "rtImgRefID");
            return aOut;
        });
        var aPrice = oLists["raPdtPackSize"].Where(x => x.D("rcPdtPriceRET") > 0 && aRes.Any(p => p.S("rtStaPrc") == "1" && J.Eq(p.S("rtPdtCode"), x.S("rtPdtCode")))).ToList();
        if (aPrice.Count > 0)
            oStore.Change("master/PdtPrice", o =>
            {
                var a = (JsonArray)o;
                foreach (var x in aPrice)
                {
                    foreach (var y in a.Where(y => J.Eq(y.S("rtPdtCode"), x.S("rtPdtCode")) && J.Eq(y.S("rtPunCode"), x.S("rtPunCode"))).ToList()) a.Remove(y);
                    a.Add(new JsonObject
                    {
                        ["rtPdtCode"] = x.S("rtPdtCode"), ["rtPunCode"] = x.S("rtPunCode"), ["rtPplCode"] = "", ["rtPghDocNo"] = "PGPOS" + DateTime.Now.ToString("yyMMdd"),
                        ["rtPghDocType"] = "1", ["rtPghStaAdj"] = "1", ["rdPghDStart"] = DateTime.Today.ToString("yyyy-MM-ddTHH:mm:ss"), ["rdPghDStop"] = "2099-12-31T00:00:00",
                        ["rtPghTStart"] = "00:00", ["rtPghTStop"] = "23:59", ["rcPgdPriceRet"] = x.D("rcPdtPriceRET"),
                        ["rdLastUpdOn"] = tNow, ["rtLastUpdBy"] = "BackOffice", ["rdCreateOn"] = tNow, ["rtCreateBy"] = "BackOffice",
                    });
                }
                return 0;
            });
        oMq.Publish("RESADDPDT_" + r.S("ptAgnCode") + "_" + r.S("ptBchCode") + "_" + r.S("ptPosCode"), new JsonObject
        {
            ["ptFunction"] = "AddProduct", ["ptSource"] = "BackOffice", ["ptDest"] = "POS", ["ptData"] = aRes.ToJsonString(Store.oOut),
        }.ToJsonString(Store.oOut));
        return J.Res("1", "Processed " + aRes.Count + " product(s)", "raItems", aRes);
    }

    /// <summary>
    /// POST /Product/Unit/AddUnit ([cmlReqPdtUnitInfIns]): each unit name gets a code, that of the unit
    /// of that name and language when there is one, else the next free code; "1" with roItem
    /// [{rtPunCode, rtPunName}], "800" when no name is given.
    /// </summary>
    public JsonNode AddUnit(Req r)
    {
        var aReq = ((r.Body as JsonArray) ?? new JsonArray(r.Body?.DeepClone())).Where(u => J.Has(u?.S("ptPunName"))).ToList();
        if (aReq.Count == 0) return J.Res("800", "No unit name");
        oStore.LogUpload("AddUnit", r.Path, r.Body);
        return oStore.Change("master/PdtUnit", o =>
        {
            var aUnit = (JsonArray)o["raPdtUnit"];
            var aLng = (JsonArray)o["raPdtUnitLng"];
            var aOut = new JsonArray();
            foreach (var u in aReq)
            {
                string tName = u.S("ptPunName").Trim();
                int nLng = u.I("pnLngID") ?? 1;
                string tCode = aLng.FirstOrDefault(l => l.I("rnLngID") == nLng && J.Eq(l.S("rtPunName"), tName))?.S("rtPunCode");
                if (tCode == null)
                {
                    tCode = NextCode(aUnit.Select(x => x.S("rtPunCode")), "00001");
                    string tBy = u.S("ptWhoUpd") ?? "BackOffice", tNow = J.Now();
                    aUnit.Add(new JsonObject { ["rtPunCode"] = tCode, ["rtAgnCode"] = u.S("ptAgnCode"), ["rdLastUpdOn"] = tNow, ["rtLastUpdBy"] = tBy, ["rdCreateOn"] = tNow, ["rtCreateBy"] = tBy });
                    aLng.Add(new JsonObject { ["rtPunCode"] = tCode, ["rnLngID"] = nLng, ["rtPunName"] = tName });
                }
                aOut.Add(new JsonObject { ["rtPunCode"] = tCode, ["rtPunName"] = tName });
            }
            return J.Res("1", "Success", "roItem", aOut);
        });
    }
}

/// <summary>
/// What the back office sends a POS through RabbitMQ: one message on the default exchange to a
/// queue the POS names (and consumes), declared as the POS declares it (not durable, not
/// exclusive, not auto-deleted) so a reply sent before the POS listens is kept.
/// </summary>
public sealed class MqReply
{
    readonly ConnectionFactory oFactory;
    public MqReply(string ptUri) { oFactory = new ConnectionFactory { Uri = new Uri(ptUri) }; }

    /// <summary>Publishes after a short pause, so the HTTP answer reaches the POS first, as with the real back office.</summary>
    public void Publish(string ptQueue, string ptBody) => Task.Run(async () =>
    {
        await Task.Delay(300);
        try
        {
            using var oConn = oFactory.CreateConnection("BackOffice stand-in");
            using var oModel = oConn.CreateModel();
            oModel.QueueDeclare(ptQueue, false, false, false, null);
            oModel.BasicPublish("", ptQueue, null, Encoding.UTF8.GetBytes(ptBody));
            Console.WriteLine("MQ " + ptQueue + " <- " + ptBody);
        }
        catch (Exception oEx) { Console.WriteLine("MQ " + ptQueue + " not sent: " + oEx.Message); }
    });
}

public sealed class Documents
{
    readonly Store oStore;
    public Documents(Store poStore) { oStore = poStore; }

    // ---- Uploads (API2PSSale task URIs, /Service/Upload/AOTSaleLog ...)

    /// <summary>
    /// POST .../Upload/{Name}: kept as received; sale, tax, withholding-tax documents and receipts
    /// of payment (database column names) also join their document sets under web-service names,
    /// so a later /SaleDocRefer/Data, /Tax/Download, /WhTax/Download, /RcvPayment/Download (and the
    /// deposits and quotations they refer to) see them. Answer: cmlResResult with "001".
    /// </summary>
    public JsonNode Upload(Req r)
    {
        string tName = r.Path.Split('/').Last();
        if (r.Body == null || (r.Body is JsonArray a0 && a0.Count == 0)) return Res("800", "No data");
        oStore.LogUpload(tName, r.Path, r.Body);
        int nDocs = 0;
        foreach (var oDoc in (r.Body as JsonArray) ?? new JsonArray(r.Body.DeepClone()))
        {
            if (oDoc.P("aoTPSTSalHD") is JsonArray) nDocs += Keep("sales", "aoTPSTSalHD", oDoc);
            else if (oDoc.P("aoTPSTTaxHD") is JsonArray) nDocs += Keep("taxdocs", "aoTPSTTaxHD", oDoc);
            else if (oDoc.P("aoTPSTWhTaxHD") is JsonArray) nDocs += Keep("whtaxdocs", "aoTPSTWhTaxHD", oDoc);
            else if (oDoc.P("aoTARTSpHD") is JsonArray) nDocs += Keep("rcvpayments", "aoTARTSpHD", oDoc);
        }
        return Res("001", "Received " + tName + (nDocs > 0 ? ", " + nDocs + " document(s)" : ""));
    }

    /// <summary>
    /// POST /Service/Upload/File ({ptAgnCode, ptRefID, ptFileName, ptFileData as base64}): the file is
    /// kept under data/uploads/files/{agency}/ and served at /Files/{agency}/{refid_name};
    /// cmlResString "1" with that URL in rtData, "800" when the name or the data is missing or not base64.
    /// </summary>
    public JsonNode UploadFile(Req r)
    {
        string tName = SafeName(r.S("ptFileName")), tAgn = SafeName(r.S("ptAgnCode"));
        byte[] aData = null;
        try { aData = Convert.FromBase64String(r.S("ptFileData") ?? ""); } catch (FormatException) { }
        if (tName == "_" || aData == null || aData.Length == 0) return J.Res("800", "File name or data missing");
        if (J.Has(r.S("ptRefID"))) tName = SafeName(r.S("ptRefID") + "_" + tName);
        Directory.CreateDirectory(Path.Combine(oStore.StateDir, "files", tAgn));
        File.WriteAllBytes(Path.Combine(oStore.StateDir, "files", tAgn, tName), aData);
        var oRes = J.Res("1", "Saved " + aData.Length + " bytes");
        oRes["rtData"] = r.BaseUrl + "/Files/" + Uri.EscapeDataString(tAgn) + "/" + Uri.EscapeDataString(tName);
        return oRes;
    }

    /// <summary>An uploaded file (GET /Files/{agency}/{name}), or null.</summary>
    public string UploadedFile(string ptAgn, string ptName)
    {
        string tFile = Path.Combine(oStore.StateDir, "files", SafeName(ptAgn), SafeName(ptName));
        return File.Exists(tFile) ? tFile : null;
    }

    /// <summary>One file-name part, no folder in it ("_" when empty).</summary>
    static string SafeName(string ptName)
    {
        string t = Path.GetFileName((ptName ?? "").Replace('\\', '/')).Trim();
        return t.Length == 0 || t == "." || t == ".." ? "_" : t;
    }

    static JsonObject Res(string ptCode, string ptMsg)
    {
        var o = J.Res(ptCode, ptMsg);
        o["rtMsg"] = ptMsg;
        return o;
    }

    /// <summary>
    /// Each header of an upload is kept as its own document (replacing an earlier copy), with the
    /// rows of its number and the rows that name no document; a tax document also marks its receipts.
    /// </summary>
    int Keep(string ptSet, string ptHD, JsonNode poDoc)
    {
        var oDoc = (JsonObject)J.Rename(poDoc, J.ToRes);
        int nKept = 0;
        foreach (var oHD in ((JsonArray)oDoc[ptHD]).Where(x => x != null).ToList())
        {
            string tDoc = oHD.S("rtXshDocNo"), tBch = oHD.S("rtBchCode");
            var oOne = new JsonObject();
            foreach (var kv in oDoc)
                oOne[kv.Key] = kv.Value is JsonArray aRows
                    ? new JsonArray(aRows.Where(x => kv.Key == ptHD ? x == oHD : x?.S("rtXshDocNo") is not string t || J.Eq(t, tDoc)).Select(x => x?.DeepClone()).ToArray())
                    : kv.Value?.DeepClone();
            oStore.Change(ptSet, o =>
            {
                var a = (JsonArray)o;
                foreach (var x in a.Where(x => HD(x, ptHD) is JsonNode h && J.Eq(h.S("rtXshDocNo"), tDoc) && J.Eq(h.S("rtBchCode"), tBch)).ToList()) a.Remove(x);
                a.Add(oOne);
                return 0;
            });
            if (ptSet == "taxdocs") MarkInvoiced(oOne);
            nKept++;
        }
        return nKept;
    }

    /// <summary>
    /// The receipts (references of key ABB) of a tax document that is not cancelled ("5") name it
    /// as their full tax invoice (rtXshDocVatFull), so a later /SaleDocRefer/Data shows them invoiced.
    /// </summary>
    void MarkInvoiced(JsonNode poTax)
    {
        var oHD = HD(poTax, "aoTPSTTaxHD");
        if (J.Eq(oHD.S("rtXshStaDoc"), "5")) return;
        var atRcp = ((poTax.P("aoTPSTTaxHDDocRef") as JsonArray) ?? new JsonArray())
            .Where(x => J.Eq(x?.S("rtXshRefKey"), "ABB")).Select(x => x.S("rtXshRefDocNo")).ToList();
        if (atRcp.Count == 0) return;
        oStore.Change("sales", o =>
        {
            foreach (var x in (JsonArray)o)
                if (HD(x, "aoTPSTSalHD") is JsonObject h && J.Eq(h.S("rtBchCode"), oHD.S("rtBchCode")) && atRcp.Any(t => J.Eq(t, h.S("rtXshDocNo"))))
                    h["rtXshDocVatFull"] = oHD.S("rtXshDocNo");
            return 0;
        });
    }

    static JsonNode HD(JsonNode poDoc, string ptHD) => (poDoc.P(ptHD) as JsonArray)?.FirstOrDefault();

    /// <summary>Documents matching a request, newest first, merged list by list into one answer item.</summary>
    static JsonObject Merge(IEnumerable<JsonNode> paoDocs)
    {
        var oOut = new JsonObject();
        foreach (var oDoc in paoDocs)
            foreach (var kv in (JsonObject)oDoc)
            {
                if (kv.Value is not JsonArray a) continue;
                if (oOut[kv.Key] is not JsonArray aOut) { aOut = new JsonArray(); oOut[kv.Key] = aOut; }
                foreach (var x in a) aOut.Add(x?.DeepClone());
            }
        return oOut;
    }

    /// <summary>
    /// The documents of a set that match a request, newest first: the document number in
    /// ptDocArg, branch, customer, agency (where the header has one), document type(s), paid status,
    /// and the date in ptDateArg as the last day wanted (documents dated on or before it, as the
    /// POS's date picker means "up to"); at most pnLimit / pnLimitItems of them.
    /// </summary>
    List<JsonNode> FindDocs(string ptSet, string ptHD, Req r, string ptDocArg, string ptDateArg, Func<JsonNode, bool> poMore = null)
    {
        string tDoc = r.S(ptDocArg), tBch = r.S("ptBchCode"), tCst = r.S("ptCstCode"), tAgn = r.S("ptAgnCode");
        var dDate = J.ParseDate(r.S(ptDateArg));
        int? nType = r.Args.I("pnDocType");
        var aTypes = (r.Args.P("panDocType") as JsonArray)?.Select(x => x?.GetValue<int>()).ToList();
        var q = oStore.List(ptSet).Where(d =>
        {
            var h = HD(d, ptHD);
            if (h == null) return false;
            if (J.Has(tDoc) && !J.Eq(h.S("rtXshDocNo"), tDoc)) return false;
            if (J.Has(tBch) && !J.Eq(h.S("rtBchCode"), tBch)) return false;
            if (J.Has(tCst) && !J.Eq(h.S("rtCstCode"), tCst)) return false;
            if (J.Has(tAgn) && J.Has(h.S("rtAgnCode")) && !J.Eq(h.S("rtAgnCode"), tAgn)) return false;
            if (dDate.HasValue && h.Dt("rdXshDocDate")?.Date > dDate.Value.Date) return false;
            if (nType.HasValue && h.I("rnXshDocType") is int n1 && n1 != nType) return false;
            if (aTypes != null && aTypes.Count > 0 && h.I("rnXshDocType") is int n2 && !aTypes.Contains(n2)) return false;
            if (J.Has(r.S("ptStaPaid")) && J.Has(h.S("rtXshStaPaid")) && !J.Eq(h.S("rtXshStaPaid"), r.S("ptStaPaid"))) return false;
            return poMore == null || poMore(d);
        }).OrderByDescending(d => HD(d, ptHD).Dt("rdXshDocDate") ?? DateTime.MinValue);
        int nLimit = r.Args.I("pnLimit") ?? r.Args.I("pnLimitItems") ?? 0;
        return nLimit > 0 ? q.Take(nLimit).ToList() : q.ToList();
    }

    /// <summary>The download answer: "1" with the documents merged into roItem, "800" with roItem null when none match.</summary>
    static JsonNode DocsRes(List<JsonNode> paoDocs, string ptWhat, string ptDocNo) =>
        paoDocs.Count == 0
            ? J.Res("800", ptWhat + " not found" + (J.Has(ptDocNo) ? ": " + ptDocNo : ""), "roItem", null)
            : J.Res("1", "Success", "roItem", Merge(paoDocs));

    /// <summary>POST /Tax/Download (cmlReqTax): cmlResItem&lt;cmlResTPSTTaxDwn&gt;; tax invoices, credit notes (5, 10), debit notes (6, 11).</summary>
    public JsonNode TaxDownload(Req r) =>
        DocsRes(FindDocs("taxdocs", "aoTPSTTaxHD", r, "ptXshDocNo", "pdDocDate"), "Tax document", r.S("ptXshDocNo"));

    /// <summary>
    /// POST /SaleDocRefer/Data (cmlReqSaleDwn): cmlResItemSaleDwn. What is left of a sale (rcXshLeft, else
    /// rcXshGrand less rcXshPaid) is lowered and its paid amount raised by the uploaded receipts of payment
    /// that pay it (aoTARTSpDT rows with rnXsdInvType 1), as RcvDepositDownload does for deposits; one paid
    /// in full counts as paid (rtXshStaPaid 3) and is left out when another state is asked for (ptStaPaid).
    /// </summary>
    public JsonNode SaleDocRefer(Req r)
    {
        var aDocs = FindDocsLessPaid("sales", "aoTPSTSalHD", r, "pdSaleDate", 1, (h, cTaken) =>
        {
            decimal cLeft = J.Has(h.S("rcXshLeft")) ? h.D("rcXshLeft") : h.D("rcXshGrand") - h.D("rcXshPaid");
            h["rcXshPaid"] = h.D("rcXshPaid") + Math.Min(cLeft, cTaken);
            h["rcXshLeft"] = Math.Max(0m, cLeft - cTaken);
            if (h.D("rcXshLeft") == 0m) h["rtXshStaPaid"] = "3";
        }).Where(d => !J.Has(r.S("ptStaPaid")) || J.Eq(HD(d, "aoTPSTSalHD").S("rtXshStaPaid"), r.S("ptStaPaid"))).ToList();
        return DocsRes(aDocs, "Sale document", r.S("ptDocNo"));
    }

    // ---- AR documents the POS picks (API2ARDoc): quotations, withholding tax, receipts of payment, deposits

    /// <summary>
    /// POST /Quotation/Download (cmlReqQuotation): cmlResItem&lt;cmlResTARTSqDwn&gt;. ptStaNoRefWhTax "1"
    /// leaves out the quotations that a live withholding-tax certificate already refers to.
    /// </summary>
    public JsonNode QuotationDownload(Req r)
    {
        var oUsed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        if (r.S("ptStaNoRefWhTax") == "1")
            foreach (var w in oStore.List("whtaxdocs").Where(w => HD(w, "aoTPSTWhTaxHD")?.S("rtXshStaDoc") != "3"))
                foreach (var x in (w.P("aoTPSTWhTaxHDDocRef") as JsonArray) ?? new JsonArray())
                    if (J.Eq(x.S("rtXshRefKey"), "QUOTATION")) oUsed.Add(x.S("rtXshRefDocNo") ?? "");
        var aDocs = FindDocs("quotations", "aoTARTSqHD", r, "ptDocNo", "pdDocDate", d => !oUsed.Contains(HD(d, "aoTARTSqHD").S("rtXshDocNo")));
        return DocsRes(aDocs, "Quotation", r.S("ptDocNo"));
    }

    /// <summary>
    /// POST /WhTax/Download (cmlReqWhTax): the certificates' lists under the POS table names
    /// (aoTPSTWhTaxHD ..., which the POS copies into TPSTWhTax*Tmp) and again under the names of
    /// cmlResTPSTWhTaxDwn (aoWhTaxHD ...).
    /// </summary>
    public JsonNode WhTaxDownload(Req r)
    {
        var oRes = DocsRes(FindDocs("whtaxdocs", "aoTPSTWhTaxHD", r, "ptXshDocNo", "pdDocDate"), "Withholding tax certificate", r.S("ptXshDocNo"));
        if (oRes["roItem"] is JsonObject o)
            foreach (var kv in o.ToList()) if (kv.Key.StartsWith("aoTPSTWhTax")) o["aoWhTax" + kv.Key.Substring(11)] = kv.Value?.DeepClone();
        return oRes;
    }

    /// <summary>POST /RcvPayment/Download (cmlReqRcvPayment): cmlResItem&lt;cmlResRcvPaymentDwn&gt;.</summary>
    public JsonNode RcvPaymentDownload(Req r) =>
        DocsRes(FindDocs("rcvpayments", "aoTARTSpHD", r, "ptDocNo", "pdDocDate"), "Receipt of payment", r.S("ptDocNo"));

    /// <summary>
    /// The documents of a set found for r, each a copy; where the uploaded receipts of payment not
    /// cancelled (rtXshStaDoc 3) pay some of it (aoTARTSpDT rows of type pnInvType), paApply gets its
    /// header and that amount.
    /// </summary>
    List<JsonNode> FindDocsLessPaid(string ptSet, string ptHD, Req r, string ptDateArg, int pnInvType, Action<JsonNode, decimal> paApply)
    {
        var aTaken = oStore.List("rcvpayments").Where(p => HD(p, "aoTARTSpHD")?.S("rtXshStaDoc") != "3")
            .SelectMany(p => (p.P("aoTARTSpDT") as JsonArray) ?? new JsonArray()).Where(x => x.I("rnXsdInvType") == pnInvType).ToList();
        return FindDocs(ptSet, ptHD, r, "ptDocNo", ptDateArg).Select(d =>
        {
            var oCopy = d.DeepClone();
            var h = HD(oCopy, ptHD);
            decimal cTaken = aTaken.Where(x => J.Eq(x.S("rtXsdInvNo"), h.S("rtXshDocNo"))).Sum(x => x.D("rcXsdInvPay"));
            if (cTaken > 0) paApply(h, cTaken);
            return oCopy;
        }).ToList();
    }

    /// <summary>
    /// POST /RcvDeposit/Download (cmlReqRcvDeposit): cmlResItem&lt;cmlResTARTRcvDepositDwn&gt;. What is left
    /// of a deposit (rcXshLeft) is lowered by the uploaded receipts of payment that take it
    /// (aoTARTSpDT rows with rnXsdInvType 2); one used up counts as referred (rnXshStaRef 1).
    /// </summary>
    public JsonNode RcvDepositDownload(Req r) =>
        DocsRes(FindDocsLessPaid("deposits", "aoTARTRcvDepositHD", r, "pdDocDate", 2, (h, cTaken) =>
        {
            h["rcXshLeft"] = Math.Max(0m, h.D("rcXshLeft") - cTaken);
            if (h.D("rcXshLeft") == 0m) h["rnXshStaRef"] = 1;
        }), "Deposit", r.S("ptDocNo"));

    // ---- Sale orders (deposit orders picked at the POS): "001" found, "800" not found

    const string tSO = "aoTARTSoHD";
    static readonly Dictionary<string, string> oLastByBch = new(StringComparer.OrdinalIgnoreCase);

    IEnumerable<JsonNode> Orders(Req r) => oStore.List("saleorders").Where(d =>
    {
        var h = HD(d, tSO);
        return h != null
            && (!J.Has(r.S("ptBchCode")) || J.Eq(h.S("rtBchCode"), r.S("ptBchCode")))
            && (!J.Has(r.S("ptAgnCode")) || !J.Has(h.S("rtAgnCode")) || J.Eq(h.S("rtAgnCode"), r.S("ptAgnCode")));
    });

    /// <summary>
    /// POST /SaleOrder/OrdersByList (cmlReqOrdersByList): the orders of the branch (and customer) that
    /// a sale can take: open, ready for pick-up (rtXshStaPrcDoc "7", the only state the POS's pick
    /// accepts) and not reserved by a sale (rnXshStaRef 2); raItems of cmlDataOrdersByList.
    /// </summary>
    public JsonNode OrdersByList(Req r)
    {
        string tCst = r.S("ptCstCode");
        var aOut = J.Arr(Orders(r).Select(d => HD(d, tSO))
            .Where(h => h.S("rtXshStaDoc") == "1" && h.S("rtXshStaPrcDoc") == "7" && h.I("rnXshStaRef") != 2 && (!J.Has(tCst) || J.Eq(h.S("rtCstCode"), tCst)))
            .Select(h => new JsonObject
            {
                ["rtDocNo"] = h.S("rtXshDocNo"),
                ["rdDocDate"] = h.S("rdXshDocDate"),
                ["rcGrand"] = h.D("rcXshGrand"),
                ["rtUsrKey"] = h.S("rtUsrCode"),
                ["rtUsrApv"] = h.S("rtXshApvCode"),
                ["rtCshOrCrd"] = h.S("rtXshCshOrCrd"),
                ["rtCstCode"] = h.S("rtCstCode"),
                ["rtBchCode"] = h.S("rtBchCode"),
            }));
        return aOut.Count == 0 ? J.Res("800", "No open sale order", "raItems", new JsonArray()) : J.Res("001", "Success", "raItems", aOut);
    }

    /// <summary>POST /SaleOrder/OrdersByDoc (cmlReqOrdersByDoc): the whole order (aoTARTSoHD, aoTARTSoDT ...) as roItem.</summary>
    public JsonNode OrdersByDoc(Req r)
    {
        var oDoc = Orders(r).FirstOrDefault(d => J.Eq(HD(d, tSO).S("rtXshDocNo"), r.S("ptDocNo")));
        if (oDoc == null) return J.Res("800", "Sale order not found: " + r.S("ptDocNo"), "roItem", null);
        lock (oLastByBch) oLastByBch[r.S("ptBchCode") ?? ""] = r.S("ptDocNo");
        return J.Res("001", "Success", "roItem", oDoc.DeepClone());
    }

    /// <summary>
    /// POST /SaleOrder/OrdersReserve and /OrdersCancel: marks an order taken by a sale (rnXshStaRef 2)
    /// or frees it again.
    /// The program's request names no document, so the order is ptDocNo when sent, else the last
    /// one the branch read with OrdersByDoc.
    /// </summary>
    public JsonNode OrdersSetStatus(Req r, bool pbReserve)
    {
        string tDoc = r.S("ptDocNo");
        if (!J.Has(tDoc)) lock (oLastByBch) oLastByBch.TryGetValue(r.S("ptBchCode") ?? "", out tDoc);
        if (!J.Has(tDoc)) return J.Res("800", "No sale order named", "raItems", null);
        return oStore.Change("saleorders", o =>
        {
            var oDoc = ((JsonArray)o).FirstOrDefault(d => HD(d, tSO) is JsonNode h && J.Eq(h.S("rtXshDocNo"), tDoc)
                && (!J.Has(r.S("ptBchCode")) || J.Eq(h.S("rtBchCode"), r.S("ptBchCode"))));
            if (oDoc == null) return J.Res("800", "Sale order not found: " + tDoc, "raItems", null);
            var h = (JsonObject)HD(oDoc, tSO);
            if (pbReserve)
            {
                if (h.I("rnXshStaRef") == 2) return J.Res("800", "Sale order already used: " + tDoc, "raItems", null);
                h["rnXshStaRef"] = 2;
            }
            else
            {
                if (h.I("rnXshStaRef") != 2) return J.Res("800", "Sale order not reserved: " + tDoc, "raItems", null);
                h["rnXshStaRef"] = 0;
            }
            h["rdLastUpdOn"] = J.Now();
            return J.Res("001", (pbReserve ? "Reserved " : "Cancelled ") + tDoc, "raItems", new JsonArray());
        });
    }

    // ---- Cards (value cards: cash part, promotion part, no-refund part)

    JsonNode CardType(string ptCty) => ((JsonArray)oStore.Get("master/CardType")["raCardType"]).FirstOrDefault(t => J.Eq(t.S("rtCtyCode"), ptCty));

    static decimal Bal(JsonNode c) => c.D("rcCrdCash") + c.D("rcCrdPmt") + c.D("rcCrdNoRfn");

    JsonObject CardInfoOf(JsonNode c, int pnLang)
    {
        var t = CardType(c.S("rtCtyCode")) ?? new JsonObject();
        var aLng = (JsonArray)oStore.Get("master/CardType")["raCardTypeLng"];
        var tl = aLng.FirstOrDefault(l => J.Eq(l.S("rtCtyCode"), c.S("rtCtyCode")) && l.I("rnLngID") == pnLang) ?? aLng.FirstOrDefault(l => J.Eq(l.S("rtCtyCode"), c.S("rtCtyCode")));
        decimal cDeposit = t.D("rcCtyDeposit");
        decimal cBal = Bal(c);
        // Checkout pays back the refundable cash, and the deposit when the card type returns it.
        decimal cCheckout = c.D("rcCrdCash") + (t.S("rtCtyStaAlwRet") == "1" ? cDeposit : 0m);
        var aParts = new JsonArray
        {
            new JsonObject { ["rnTxnSeq"] = 1, ["rtCrdName"] = "Cash", ["rcCrdValue"] = c.D("rcCrdCash"), ["rtCrdTxnCode"] = "001" },
            new JsonObject { ["rnTxnSeq"] = 2, ["rtCrdName"] = "Promotion", ["rcCrdValue"] = c.D("rcCrdPmt"), ["rtCrdTxnCode"] = "002" },
            new JsonObject { ["rnTxnSeq"] = 3, ["rtCrdName"] = "No refund", ["rcCrdValue"] = c.D("rcCrdNoRfn"), ["rtCrdTxnCode"] = "003" },
        };
        return new JsonObject
        {
            ["rtCrdCode"] = c.S("rtCrdCode"),
            ["rtCrdName"] = c.S("rtCrdName"),
            ["rtCtyName"] = tl?.S("rtCtyName"),
            ["rtCtyCode"] = c.S("rtCtyCode"),
            ["rdCrdExpireDate"] = c.S("rdCrdExpireDate"),
            ["rdCrdResetDate"] = c.S("rdCrdResetDate"),
            ["rcCtyTopUpAuto"] = t.D("rcCtyTopupAuto"),
            ["rnCtyExpiredType"] = t.I("rnCtyExpiredType"),
            ["rnCtyExpirePeriod"] = t.I("rnCtyExpirePeriod"),
            ["rnLngID"] = pnLang,
            ["rtCrdStaShift"] = c.S("rtCrdStaShift"),
            ["rtCrdHolderID"] = c.S("rtCrdHolderID"),
            ["rtCrdStaActive"] = c.S("rtCrdStaActive"),
            ["rcCtyDeposit"] = cDeposit,
            ["rtCtyStaAlwRet"] = t.S("rtCtyStaAlwRet"),
            ["rcCardAmt"] = cBal,
            ["rcCardTotal"] = cBal + cDeposit,
            ["rcCardCheckout"] = cCheckout,
            ["rtCardStaType"] = c.S("rtCardStaType"),
            ["rtCtyStaPay"] = t.S("rtCtyStaPay"),
            ["rtCtyStaShift"] = t.S("rtCtyStaShift"),
            ["raCardType"] = aParts,
        };
    }

    JsonNode Card(string ptCode) => oStore.List("cards").FirstOrDefault(c => J.Has(ptCode) && J.Eq(c.S("rtCrdCode"), ptCode));

    /// <summary>POST /Card/CardInfo ({"CardNo","Lang"}): cmlResCrdInfoData; an unknown card gives an empty object (rtCrdCode null).</summary>
    public JsonNode CardInfo(Req r)
    {
        var c = Card(r.S("CardNo") ?? r.S("ptCrdCode"));
        return c == null ? new JsonObject() : CardInfoOf(c, r.Args.I("Lang") ?? r.Args.I("pnLngID") ?? 1);
    }

    /// <summary>POST /Card/CardSpotCheck (cmlReqCrdHistory): cmlResCrdHistory; "01" with movements, "02" none yet, "800" unknown card.</summary>
    public JsonNode CardSpotCheck(Req r)
    {
        var c = Card(r.S("ptCrdCode"));
        if (c == null) return new JsonObject { ["rtResult"] = "0", ["rtCode"] = "800", ["rtDesc"] = "Card not found: " + r.S("ptCrdCode") };
        int nTop = r.Args.I("pnTop") ?? 0;
        var aTxn = ((c["aoTxn"] as JsonArray) ?? new JsonArray()).OrderByDescending(x => x.Dt("rdTxnDocDate") ?? DateTime.MinValue).ToList();
        if (nTop > 0) aTxn = aTxn.Take(nTop).ToList();
        var aItem = J.Arr(aTxn.Select(x => new JsonObject
        {
            ["rdTxnDocDate"] = x.S("rdTxnDocDate"),
            ["rtTxnName"] = x.S("rtTxnName"),
            ["rtTxnDocType"] = x.S("rtTxnDocType"),
            ["rtShpName"] = x.S("rtShpName"),
            ["rtTxnPosCode"] = x.S("rtTxnPosCode"),
            ["rcTxnValue"] = x.D("rcTxnValue"),
            ["rcTxnCrdValue"] = x.D("rcTxnCrdValue"),
            ["rcTxnPmt"] = x.D("rcTxnPmt"),
            ["rcTxnNoRfn"] = x.D("rcTxnNoRfn"),
            ["rtUsrName"] = x.S("rtUsrCode"),
        }));
        var oInfo = CardInfoOf(c, r.Args.I("pnLngID") ?? 1);
        oInfo.Remove("rtCtyCode"); oInfo.Remove("rtCtyStaPay"); oInfo.Remove("rtCtyStaShift");
        return new JsonObject
        {
            ["rtResult"] = "1",
            ["rtCode"] = aItem.Count > 0 ? "01" : "02",
            ["rtDesc"] = aItem.Count > 0 ? "Success" : "No movement",
            ["raItem"] = aItem,
            ["roInfo"] = oInfo,
        };
    }

    /// <summary>Checks a card can take a movement; null when it can, else the reason.</summary>
    static string CardRefusal(JsonNode c)
    {
        if (c == null) return "card not found";
        if (c.S("rtCrdStaActive") != "1") return "card not active";
        var dExp = c.Dt("rdCrdExpireDate");
        if (dExp.HasValue && dExp.Value < DateTime.Now) return "card expired";
        return null;
    }

    static long NextTxn(JsonArray paoCards) =>
        paoCards.SelectMany(c => (c["aoTxn"] as JsonArray) ?? new JsonArray()).Select(x => (long)(x.I("rnTxnID") ?? 0)).DefaultIfEmpty(0).Max() + 1;

    static JsonObject AddTxn(JsonArray paoCards, JsonNode c, string ptType, string ptName, decimal pcValue, decimal pcPmt, decimal pcNoRfn, JsonNode poReq, decimal pcBefore)
    {
        if (c["aoTxn"] is not JsonArray a) { a = new JsonArray(); c["aoTxn"] = a; }
        var x = new JsonObject
        {
            ["rnTxnID"] = NextTxn(paoCards),
            ["rdTxnDocDate"] = J.Now(),
            ["rtTxnDocType"] = ptType,
            ["rtTxnName"] = ptName,
            ["rtBchCode"] = poReq.S("ptBchCode"),
            ["rtShpName"] = poReq.S("ptShpCode"),
            ["rtTxnPosCode"] = poReq.S("ptTxnPosCode") ?? poReq.S("ptPosCode"),
            ["rtTxnDocNoRef"] = poReq.S("ptTxnDocNoRef"),
            ["rcTxnValue"] = pcValue,
            ["rcTxnCrdValue"] = pcBefore,
            ["rcTxnPmt"] = pcPmt,
            ["rcTxnNoRfn"] = pcNoRfn,
            ["rtUsrCode"] = poReq.S("ptUsrCode"),
        };
        a.Add(x);
        c["rdLastUpdOn"] = J.Now();
        return x;
    }

    static JsonArray Items(Req r)
    {
        // The wallet requests carry their list as a JSON string in ptData: {"paItem":[...]}.
        string tData = r.S("ptData");
        if (!J.Has(tData)) return null;
        try { return JsonNode.Parse(tData).P("paItem") as JsonArray; } catch { return null; }
    }

    static JsonNode Wallet(string ptCode, string ptDesc, JsonArray paoItems) =>
        new JsonObject { ["rtCode"] = ptCode, ["rtDesc"] = ptDesc, ["rtData"] = new JsonObject { ["raItem"] = paoItems ?? new JsonArray() }.ToJsonString(Store.oOut) };

    /// <summary>
    /// POST /TopUp/CardTopUp ("1"), /TopUp/VoidTopUp ("2"), /TopUp/Checkout ("5"): cmlResCrdTopUp with
    /// rtData = {"raItem":[{rtCrdCode, rtStaPrc}]}; rtStaPrc "1" done, "2" refused. A movement already
    /// booked for the same document, card and type is not booked twice.
    /// </summary>
    public JsonNode TopUp(Req r, string ptType)
    {
        var aReq = Items(r);
        if (aReq == null || aReq.Count == 0) return Wallet("800", "No item in ptData", null);
        return oStore.Change("cards", o =>
        {
            var aCards = (JsonArray)o;
            var aOut = new JsonArray();
            foreach (var q in aReq)
            {
                var c = aCards.FirstOrDefault(x => J.Eq(x.S("rtCrdCode"), q.S("ptCrdCode")));
                string tWhy = CardRefusal(c);
                decimal cVal = q.D("pcTxnValue"), cPmt = q.D("pcTxnPmt"), cNoRfn = q.D("pcTxnNoRfn");
                if (tWhy == null && ((c["aoTxn"] as JsonArray) ?? new JsonArray()).Any(x => x.S("rtTxnDocType") == ptType && J.Has(q.S("ptTxnDocNoRef")) && J.Eq(x.S("rtTxnDocNoRef"), q.S("ptTxnDocNoRef"))))
                {
                    aOut.Add(new JsonObject { ["rtCrdCode"] = q.S("ptCrdCode"), ["rtStaPrc"] = "1", ["rtDesc"] = "already booked" });
                    continue;
                }
                if (tWhy == null)
                {
                    decimal cBefore = Bal(c);
                    switch (ptType)
                    {
                        case "1":
                            if (cVal <= 0) { tWhy = "top-up value must be positive"; break; }
                            c["rcCrdCash"] = c.D("rcCrdCash") + cVal - cNoRfn;
                            c["rcCrdNoRfn"] = c.D("rcCrdNoRfn") + cNoRfn;
                            c["rcCrdPmt"] = c.D("rcCrdPmt") + cPmt;
                            AddTxn(aCards, c, "1", "Top up", cVal, cPmt, cNoRfn, q, cBefore);
                            break;
                        case "2":
                            if (c.D("rcCrdCash") < cVal - cNoRfn || c.D("rcCrdNoRfn") < cNoRfn || c.D("rcCrdPmt") < cPmt) { tWhy = "balance lower than the top-up to void"; break; }
                            c["rcCrdCash"] = c.D("rcCrdCash") - (cVal - cNoRfn);
                            c["rcCrdNoRfn"] = c.D("rcCrdNoRfn") - cNoRfn;
                            c["rcCrdPmt"] = c.D("rcCrdPmt") - cPmt;
                            AddTxn(aCards, c, "2", "Void top up", cVal, cPmt, cNoRfn, q, cBefore);
                            break;
                        default:
                            decimal cCash = c.D("rcCrdCash");
                            c["rcCrdCash"] = 0m; c["rcCrdNoRfn"] = 0m; c["rcCrdPmt"] = 0m;
                            c["rtCrdStaActive"] = "2";
                            AddTxn(aCards, c, "5", "Checkout", cCash, 0m, 0m, q, cBefore);
                            break;
                    }
                }
                aOut.Add(new JsonObject { ["rtCrdCode"] = q.S("ptCrdCode"), ["rtStaPrc"] = tWhy == null ? "1" : "2", ["rtDesc"] = tWhy ?? "Success" });
            }
            return Wallet("1", "Processed " + aOut.Count + " item(s)", aOut);
        });
    }

    /// <summary>POST /Pay/PayTxn: pays from cards (promotion first, then no-refund, then cash); rtData raItem rtCrdCode, rtStaPrc, rtTxnID.</summary>
    public JsonNode PayTxn(Req r)
    {
        var aReq = Items(r);
        if (aReq == null || aReq.Count == 0) return Wallet("800", "No item in ptData", null);
        return oStore.Change("cards", o =>
        {
            var aCards = (JsonArray)o;
            var aOut = new JsonArray();
            foreach (var q in aReq)
            {
                var c = aCards.FirstOrDefault(x => J.Eq(x.S("rtCrdCode"), q.S("ptCrdCode")));
                string tWhy = CardRefusal(c);
                decimal cVal = q.D("pcTxnValue");
                if (tWhy == null && cVal <= 0) tWhy = "value must be positive";
                if (tWhy == null && Bal(c) < cVal) tWhy = "balance too low";
                string tTxn = "";
                if (tWhy == null)
                {
                    decimal cBefore = Bal(c), cLeft = cVal;
                    foreach (var tPart in new[] { "rcCrdPmt", "rcCrdNoRfn", "rcCrdCash" })
                    {
                        decimal cTake = Math.Min(cLeft, c.D(tPart));
                        c[tPart] = c.D(tPart) - cTake;
                        cLeft -= cTake;
                    }
                    tTxn = AddTxn(aCards, c, "3", "Payment", cVal, 0m, 0m, q, cBefore).S("rnTxnID");
                }
                aOut.Add(new JsonObject { ["rtCrdCode"] = q.S("ptCrdCode"), ["rtStaPrc"] = tWhy == null ? "1" : "2", ["rtTxnID"] = tTxn, ["rtDesc"] = tWhy ?? "Success" });
            }
            return Wallet("1", "Processed " + aOut.Count + " item(s)", aOut);
        });
    }

    /// <summary>POST /Pay/VoidPayTxn: gives back (part of) a payment named by pnTxnRef; rtData raItem rtCrdCode, rtStaPrc, rtTxnID.</summary>
    public JsonNode VoidPayTxn(Req r)
    {
        var aReq = Items(r);
        if (aReq == null || aReq.Count == 0) return Wallet("800", "No item in ptData", null);
        return oStore.Change("cards", o =>
        {
            var aCards = (JsonArray)o;
            var aOut = new JsonArray();
            foreach (var q in aReq)
            {
                var c = aCards.FirstOrDefault(x => J.Eq(x.S("rtCrdCode"), q.S("ptCrdCode")));
                string tWhy = c == null ? "card not found" : null;
                var oPay = tWhy == null ? ((c["aoTxn"] as JsonArray) ?? new JsonArray()).FirstOrDefault(x => x.S("rtTxnDocType") == "3" && x.I("rnTxnID") == q.I("pnTxnRef")) : null;
                decimal cVal = q.D("pcTxnValue");
                if (tWhy == null && oPay == null) tWhy = "payment " + q.S("pnTxnRef") + " not found on the card";
                if (tWhy == null && oPay.D("rcTxnVoided") + cVal > oPay.D("rcTxnValue")) tWhy = "more than the payment left to void";
                string tTxn = "";
                if (tWhy == null)
                {
                    decimal cBefore = Bal(c);
                    c["rcCrdCash"] = c.D("rcCrdCash") + cVal;
                    oPay["rcTxnVoided"] = oPay.D("rcTxnVoided") + cVal;
                    tTxn = AddTxn(aCards, c, "4", "Void payment", cVal, 0m, 0m, q, cBefore).S("rnTxnID");
                }
                aOut.Add(new JsonObject { ["rtCrdCode"] = q.S("ptCrdCode"), ["rtStaPrc"] = tWhy == null ? "1" : "2", ["rtTxnID"] = tTxn, ["rtDesc"] = tWhy ?? "Success" });
            }
            return Wallet("1", "Processed " + aOut.Count + " item(s)", aOut);
        });
    }

    // ---- Coupons

    static (JsonNode hd, JsonNode bar) FindCoupon(JsonArray paoCoupons, string ptDocNo, string ptBar)
    {
        foreach (var hd in paoCoupons)
        {
            if (J.Has(ptDocNo) && !J.Eq(hd.S("rtCphDocNo"), ptDocNo)) continue;
            var bar = ((hd["aoBar"] as JsonArray) ?? new JsonArray()).FirstOrDefault(b => J.Eq(b.S("rtCpdBarSolvenix"), ptBar));
            if (bar != null) return (hd, bar);
        }
        return (null, null);
    }

    static string CouponRefusal(JsonNode hd, JsonNode bar, string ptBch)
    {
        if (hd.S("rtCphStaActive") != "1") return "802:coupon not active";
        var dNow = DateTime.Now;
        if (hd.Dt("rdCphDateStart") is DateTime d1 && dNow < d1) return "802:coupon not started yet";
        if (hd.Dt("rdCphDateStop") is DateTime d2 && dNow > d2.Date.AddDays(1)) return "802:coupon expired";
        var aBch = hd["raBchCode"] as JsonArray;
        if (J.Has(ptBch) && aBch != null && aBch.Count > 0 && !aBch.Any(b => J.Eq(b?.ToString(), ptBch))) return "803:coupon not for branch " + ptBch;
        int nMax = bar.I("rnCpdAlwMaxUse") ?? 0;
        int nUsed = ((bar["aoUse"] as JsonArray) ?? new JsonArray()).Count;
        if (nMax > 0 && nUsed >= nMax) return "801:coupon used up";
        return null;
    }

    /// <summary>POST /Coupon/CheckCouponHD (cmlReqCoupon): "1" with raoCoupon (one coupon), "800" unknown, "801"-"803" refused.</summary>
    public JsonNode CheckCoupon(Req r)
    {
        var (hd, bar) = FindCoupon(oStore.List("coupons"), r.S("ptSolvenixDocNo"), r.S("ptBarSolvenix"));
        if (hd == null) return J.Res("800", "Coupon not found: " + r.S("ptBarSolvenix"), "raoCoupon", new JsonArray());
        string tWhy = CouponRefusal(hd, bar, r.S("ptBranch"));
        if (tWhy != null) return J.Res(tWhy.Split(':')[0], tWhy.Split(':')[1], "raoCoupon", new JsonArray());
        var o = new JsonObject();
        foreach (var kv in (JsonObject)hd) if (kv.Value is not JsonArray) o[kv.Key] = kv.Value?.DeepClone();
        o["rtCpdBarSolvenix"] = bar.S("rtCpdBarSolvenix");
        o["rnCpdSeqNo"] = bar.I("rnCpdSeqNo");
        o["rnCpdAlwMaxUse"] = bar.I("rnCpdAlwMaxUse");
        o["rnCpdUsed"] = ((bar["aoUse"] as JsonArray) ?? new JsonArray()).Count;
        return J.Res("1", "Success", "raoCoupon", new JsonArray(o));
    }

    /// <summary>POST /Coupon/PayCoupon (cmlReqData): books one use; "200" done (or already booked for that sale), "800" unknown, "801"-"803" refused.</summary>
    public JsonNode PayCoupon(Req r)
    {
        return oStore.Change("coupons", o =>
        {
            var (hd, bar) = FindCoupon((JsonArray)o, r.S("ptCphDocNo"), r.S("ptCpdBarSolvenix"));
            if (hd == null) return J.Res("800", "Coupon not found: " + r.S("ptCpdBarSolvenix"));
            if (bar["aoUse"] is not JsonArray aUse) { aUse = new JsonArray(); bar["aoUse"] = aUse; }
            if (J.Has(r.S("ptSaleDocNo")) && aUse.Any(u => J.Eq(u.S("rtSaleDocNo"), r.S("ptSaleDocNo"))))
                return J.Res("200", "Already used by " + r.S("ptSaleDocNo"));
            string tWhy = CouponRefusal(hd, bar, r.S("ptCpbFrmBch"));
            if (tWhy != null) return J.Res(tWhy.Split(':')[0], tWhy.Split(':')[1]);
            aUse.Add(new JsonObject
            {
                ["rtSaleDocNo"] = r.S("ptSaleDocNo"), ["rtBchCode"] = r.S("ptCpbFrmBch"), ["rtPosCode"] = r.S("ptCpbFrmPos"),
                ["rtAgnCode"] = r.S("ptCpbFrmAgn"), ["rdUse"] = J.Now(),
            });
            return J.Res("200", "Success");
        });
    }
}
