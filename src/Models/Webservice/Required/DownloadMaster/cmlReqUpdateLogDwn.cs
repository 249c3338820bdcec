/*
 * Pairs a list of cmlReqTLGTDownload log rows with one cmlDwnMasterInfo. Unlike the other members
 * in these models, these two are public fields rather than properties.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Required.DownloadMaster
{
    public class cmlReqUpdateLogDwn
    {
        public List<cmlReqTLGTDownload> paoTLGTDownloadInfo;
        public cmlDwnMasterInfo poDwnMasterInfo;
    }

    public class cmlDwnMasterInfo
    {
        public long? pnDwnID { get; set; }
        public string ptLastUpdBy { get; set; }
    }
}
