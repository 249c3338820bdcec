
/*
 * Pairs an app code with a sync sequence number that may be null.
 */
namespace TeldeVan.Models.Webservice.Respond.Download
{
    public class cmlResInfoSyncModule
    {
        public string rtAppCode { get; set; }
        public int? rnSynSeqNo { get; set; }
    }
}
