// The head office's answer to a POS's notice request (cRabbitMQNoti.C_PRCxReqToNoti, cmlReqNoti on the
// queue CN_ReqToNoti): the notices of data/notices.json of its agency and branch, dated after its
// pdUsrLastNoti and not yet sent to its user, go to the user's queue CN_GetToNoti_<user>_<pos> as
// cmlResNoti. The program never moves the user's last-notice date, so each notice goes to a user once
// (aUsrSent of the notice, run state: --reset forgets it).
using System.Text;
using System.Text.Json.Nodes;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace BackOffice;

public sealed class Notices
{
    const string tC_ReqQueue = "CN_ReqToNoti";
    readonly Store oStore;
    readonly ConnectionFactory oFactory;
    IConnection oConn;
    IModel oModel;

    public Notices(Store poStore, string ptMq)
    {
        oStore = poStore;
        oFactory = new ConnectionFactory { Uri = new Uri(ptMq), AutomaticRecoveryEnabled = true };
    }

    /// <summary>Consumes the request queue, declared as the POS declares it (durable); tried again until the broker is up.</summary>
    public void Start() => Task.Run(async () =>
    {
        while (oModel == null)
        {
            try
            {
                oConn = oFactory.CreateConnection("BackOffice stand-in notices");
                var oChannel = oConn.CreateModel();
                oChannel.QueueDeclare(tC_ReqQueue, true, false, false, null);
                var oConsumer = new EventingBasicConsumer(oChannel);
                oConsumer.Received += (s, e) => Answer(Encoding.UTF8.GetString(e.Body.ToArray()));
                oChannel.BasicConsume(tC_ReqQueue, true, oConsumer);
                oModel = oChannel;
            }
            catch (Exception oEx)
            {
                Console.WriteLine("MQ " + tC_ReqQueue + " not consumed yet: " + oEx.Message);
                oConn?.Dispose();
                await Task.Delay(2000);
            }
        }
    });

    void Answer(string ptReq)
    {
        try
        {
            var oReq = JsonNode.Parse(ptReq);
            string tUsr = oReq.S("ptUsrCode") ?? "", tAgn = oReq.S("ptAgnCode") ?? "";
            // the POS sends its branch in quotes ('00001')
            string tBch = (oReq.S("ptBchCode") ?? "").Replace("'", "");
            DateTime dLast = J.ParseDate(oReq.S("pdUsrLastNoti")) ?? DateTime.MinValue;
            string tQueue = "CN_GetToNoti_" + tUsr + "_" + oReq.S("ptPosCode");
            int nSent = oStore.Change("notices", oSet =>
            {
                var aoNew = ((JsonArray)oSet).Where(o => (!J.Has(o.S("FTAgnCode")) || o.S("FTAgnCode") == tAgn) && o.S("FTNotBchRef") == tBch
                    && (o.Dt("FDNotDate") ?? DateTime.MinValue) > dLast && !((o.P("aUsrSent") as JsonArray) ?? new JsonArray()).Any(u => (string)u == tUsr)).ToList();
                if (aoNew.Count == 0) return 0;
                var aoOut = new JsonArray();
                foreach (var o in aoNew)
                {
                    var oNot = (JsonObject)o.DeepClone();
                    oNot.Remove("aUsrSent");
                    aoOut.Add(oNot);
                }
                // a channel of its own: a queue declared otherwise closes it, not the consumer's
                using (var oPub = oConn.CreateModel())
                {
                    // as the POS declares its queue (cRabbitMQNoti: durable, auto-deleted), so notices sent before it listens wait there
                    oPub.QueueDeclare(tQueue, true, false, true, null);
                    oPub.BasicPublish("", tQueue, null, Encoding.UTF8.GetBytes(new JsonObject { ["oReqNoti"] = aoOut }.ToJsonString(Store.oOut)));
                }
                foreach (var o in aoNew)
                {
                    if (o.P("aUsrSent") is not JsonArray aSent) o["aUsrSent"] = aSent = new JsonArray();
                    aSent.Add(tUsr);
                }
                return aoNew.Count;
            });
            Console.WriteLine("MQ " + tC_ReqQueue + " " + tUsr + " of " + tBch + " since " + dLast.ToString("s") + " -> " + nSent + " to " + tQueue);
        }
        catch (Exception oEx) { Console.WriteLine("MQ " + tC_ReqQueue + " not answered: " + oEx.Message); }
    }
}
