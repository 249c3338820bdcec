// Stand-in for TeldeVan's back-office web API (the hosts behind cVB.tVB_API2PSMaster,
// tVB_API2PSSale, tVB_API2ARDoc, tVB_ApiSVDoc, tVB_URLCNMaster, tVB_API2FNWallet) and for the
// licence / registration server (tVB_URLCNAda, tVB_URLCNPrinonia), which here refuses every request.
// Routes match on the end of the path, case-insensitive, so any base path in front is accepted.
// Start: dotnet run --project stubs/BackOffice -- --urls http://127.0.0.1:5080 [--data DIR] [--reset]
//        [--mq amqp://guest:guest@127.0.0.1:5672/] (the RabbitMQ the back office replies to the POS on)
using System.Text;
using System.Text.Json.Nodes;
using BackOffice;

var oArgs = args.ToList();
string tDataDir = ArgValue(oArgs, "--data") ?? FindDataDir();
bool bReset = oArgs.Contains("--reset");
string tPort = ArgValue(oArgs, "--port");
string tMq = ArgValue(oArgs, "--mq") ?? "amqp://guest:guest@127.0.0.1:5672/";
var oBuilder = WebApplication.CreateBuilder(args.Where(a => a != "--reset").ToArray());
oBuilder.WebHost.ConfigureKestrel(o => o.Limits.MaxRequestBodySize = 64 * 1024 * 1024);
// Only the loopback address: with no --urls, 127.0.0.1 and the --port given (5080 by default).
if (ArgValue(oArgs, "--urls") == null && oBuilder.Configuration["urls"] == null)
    oBuilder.WebHost.UseUrls("http://127.0.0.1:" + (tPort ?? "5080"));
oBuilder.Logging.ClearProviders();
var app = oBuilder.Build();

var oStore = new Store(tDataDir, bReset);
var oDocs = new Documents(oStore);
var oMaster = new Master(oStore, new MqReply(tMq), tMq);
// The notices a POS asks for on RabbitMQ (Notices.cs).
new Notices(oStore, tMq).Start();
Console.WriteLine("BackOffice stand-in: data " + tDataDir);

// Exact path endings; the longest matching ending wins.
var oRoutes = new Dictionary<string, Func<Req, JsonNode>>(StringComparer.OrdinalIgnoreCase)
{
    ["/CheckOnline/IsOnline"] = r => J.Res("001", "Online"),
    // Licence / registration server and the back office's own licence check: always refused.
    ["/License/CheckActive"] = Licence.Refuse,
    ["/License/RG_ActivateDevide"] = Licence.Refuse,
    ["/Customer/V2/RG_CstRegister"] = Licence.Refuse,
    ["/Master/Business"] = Licence.Refuse,
    ["/Master/Package"] = Licence.Refuse,
    // Sync tasks and master data.
    ["/Service/CheckTaskDownload"] = oMaster.CheckTaskDownload,
    ["/UrlService/TaskUrlDownload"] = oMaster.TaskUrlDownload,
    ["/UrlService/CheckMasterUpdate"] = oMaster.CheckMasterUpdate,
    ["/UrlService/UpdateUrlDownload"] = oMaster.UpdateUrlDownload,
    ["/Branch"] = oMaster.Branch,
    ["/Company/AgencyByCst"] = oMaster.AgencyByCst,
    ["/Product/Check"] = oMaster.ProductCheck,
    ["/Product/SeachPdt"] = oMaster.SearchProduct,
    ["/Product/Upload/AddProduct"] = oMaster.AddProduct,
    ["/Product/Unit/AddUnit"] = oMaster.AddUnit,
    ["/Service/Upload/File"] = oDocs.UploadFile,
    // Documents, cards, coupons, wallet payments.
    ["/Tax/Download"] = oDocs.TaxDownload,
    ["/SaleDocRefer/Data"] = oDocs.SaleDocRefer,
    ["/Quotation/Download"] = oDocs.QuotationDownload,
    ["/WhTax/Download"] = oDocs.WhTaxDownload,
    ["/RcvPayment/Download"] = oDocs.RcvPaymentDownload,
    ["/RcvDeposit/Download"] = oDocs.RcvDepositDownload,
    ["/SaleOrder/OrdersByList"] = oDocs.OrdersByList,
    ["/SaleOrder/OrdersByDoc"] = oDocs.OrdersByDoc,
    ["/SaleOrder/OrdersReserve"] = r => oDocs.OrdersSetStatus(r, true),
    ["/SaleOrder/OrdersCancel"] = r => oDocs.OrdersSetStatus(r, false),
    ["/Card/CardInfo"] = oDocs.CardInfo,
    ["/Card/CardSpotCheck"] = oDocs.CardSpotCheck,
    ["/TopUp/CardTopUp"] = r => oDocs.TopUp(r, "1"),
    ["/TopUp/VoidTopUp"] = r => oDocs.TopUp(r, "2"),
    ["/TopUp/Checkout"] = r => oDocs.TopUp(r, "5"),
    ["/Pay/PayTxn"] = oDocs.PayTxn,
    ["/Pay/VoidPayTxn"] = oDocs.VoidPayTxn,
    ["/Coupon/CheckCouponHD"] = oDocs.CheckCoupon,
    ["/Coupon/PayCoupon"] = oDocs.PayCoupon,
};
var aoEnds = oRoutes.Keys.OrderByDescending(k => k.Length).ToList();

app.Run(async ctx =>
{
    string tPath = (ctx.Request.Path.Value ?? "/").TrimEnd('/');
    string tLow = tPath.ToLowerInvariant();
    string tBody = "";
    if (ctx.Request.ContentLength != 0 && (HttpMethods.IsPost(ctx.Request.Method) || HttpMethods.IsPut(ctx.Request.Method)))
        using (var oRd = new StreamReader(ctx.Request.Body, Encoding.UTF8)) tBody = await oRd.ReadToEndAsync();
    var oReq = new Req(ctx, tPath, tBody);

    // The zip of a prepared master download and the uploaded files are the only answers that are not JSON.
    int nUp = tLow.IndexOf("/files/");
    if (nUp >= 0 && HttpMethods.IsGet(ctx.Request.Method))
    {
        var atPart = tPath.Substring(nUp + "/files/".Length).Split('/');
        string tFile = atPart.Length == 2 ? oDocs.UploadedFile(atPart[0], atPart[1]) : null;
        Console.WriteLine($"GET {tPath} -> {(tFile == null ? "404" : "file")}");
        if (tFile == null) { ctx.Response.StatusCode = 404; return; }
        ctx.Response.ContentType = new Microsoft.AspNetCore.StaticFiles.FileExtensionContentTypeProvider().TryGetContentType(tFile, out var tType) ? tType : "application/octet-stream";
        await ctx.Response.SendFileAsync(tFile);
        return;
    }
    int nFile = tLow.IndexOf("/urlservice/file/");
    if (nFile >= 0)
    {
        byte[] aZip = oMaster.PackageZip(tPath.Substring(nFile + "/urlservice/file/".Length));
        if (aZip == null) { ctx.Response.StatusCode = 404; return; }
        ctx.Response.ContentType = "application/zip";
        await ctx.Response.Body.WriteAsync(aZip);
        Console.WriteLine($"{ctx.Request.Method} {tPath}{ctx.Request.QueryString} -> zip");
        return;
    }

    Func<Req, JsonNode> oHandler = null;
    if (tLow.Contains("/customer/rg_") || tLow.Contains("/customer/v2/rg_") || tLow.Contains("/license/"))
        oHandler = Licence.Refuse;
    else if (tLow.Contains("/master/download/"))
        oHandler = oMaster.Download;
    else
    {
        string tEnd = aoEnds.FirstOrDefault(k => tLow.EndsWith(k.ToLowerInvariant()));
        if (tEnd != null) oHandler = oRoutes[tEnd];
        else if (tLow.Contains("/upload/")) oHandler = oDocs.Upload;
    }

    JsonNode oAns;
    if (oHandler == null)
    {
        ctx.Response.StatusCode = 404;
        oAns = J.Res("404", "No such service in the back-office stand-in: " + tPath);
    }
    else
    {
        try { oAns = oHandler(oReq); }
        catch (Exception oEx)
        {
            ctx.Response.StatusCode = 500;
            oAns = J.Res("500", oEx.Message);
            Console.WriteLine(oEx);
        }
    }
    Console.WriteLine($"{ctx.Request.Method} {tPath}{ctx.Request.QueryString} -> {ctx.Response.StatusCode} {oAns.S("rtCode")}");
    ctx.Response.ContentType = "application/json; charset=utf-8";
    await ctx.Response.WriteAsync(oAns.ToJsonString(Store.oOut));
});

app.Run();

static string ArgValue(List<string> paoArgs, string ptName)
{
    int n = paoArgs.IndexOf(ptName);
    if (n >= 0 && n + 1 < paoArgs.Count) return paoArgs[n + 1];
    var t = paoArgs.FirstOrDefault(a => a.StartsWith(ptName + "="));
    return t?.Substring(ptName.Length + 1);
}

static string FindDataDir()
{
    // The data folder sits beside the project file; walk up from the build output or the
    // current directory to find it.
    foreach (var tStart in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
    {
        for (var oDir = new DirectoryInfo(tStart); oDir != null; oDir = oDir.Parent)
        {
            if (File.Exists(Path.Combine(oDir.FullName, "data", "tasks.json"))) return Path.Combine(oDir.FullName, "data");
            var tSub = Path.Combine(oDir.FullName, "stubs", "BackOffice", "data");
            if (File.Exists(Path.Combine(tSub, "tasks.json"))) return tSub;
        }
    }
    throw new DirectoryNotFoundException("stubs/BackOffice/data not found; pass --data DIR");
}

/// <summary>One request: its path, query string and JSON body, merged for lookups.</summary>
public sealed class Req
{
    public HttpContext Ctx { get; }
    public string Path { get; }
    public JsonNode Body { get; }
    /// <summary>Query parameters and body fields together (body wins), looked up case-insensitive.</summary>
    public JsonObject Args { get; } = new();

    public Req(HttpContext poCtx, string ptPath, string ptBody)
    {
        Ctx = poCtx;
        Path = ptPath;
        foreach (var kv in poCtx.Request.Query) Args[kv.Key] = kv.Value.ToString();
        if (!string.IsNullOrWhiteSpace(ptBody))
        {
            try { Body = JsonNode.Parse(ptBody); } catch { Body = JsonValue.Create(ptBody); }
        }
        if (Body is JsonObject o) foreach (var kv in o) Args[kv.Key] = kv.Value?.DeepClone();
    }

    public string S(string ptName) => Args.S(ptName);
    public string BaseUrl => Ctx.Request.Scheme + "://" + Ctx.Request.Host;
}

/// <summary>
/// Licence / registration server: refuses every request. The answer has HTTP 200 (so the program
/// reads it; /License/CheckActive would count a failed call as active), a code that none of the
/// program's checks accept ("001" for the registration server, "1" for CheckActive, "801" is the
/// register form's "duplicate"), and no item: no licence, key, package or expiry date.
/// </summary>
static class Licence
{
    public static JsonNode Refuse(Req r) =>
        new JsonObject
        {
            ["rtCode"] = "900",
            ["rtDesc"] = "Licence server stand-in: registration and activation are refused (" + r.Path + ")",
            ["roItem"] = null,
            ["raItems"] = null,
        };
}
