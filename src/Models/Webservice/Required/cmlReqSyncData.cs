/*
 * Sync request: sequence number, table name, optional last-sync time and agency code.
 */
using System;

namespace TeldeVan.Models.Webservice.Required
{
    public class cmlReqSyncData
    {
        public int pnSynSeqNo { get; set; }
        public string ptSynTable { get; set; }
        public DateTime? pdSynLast { get; set; }
        public string ptAgnCode { get; set; }
    }
    

}
