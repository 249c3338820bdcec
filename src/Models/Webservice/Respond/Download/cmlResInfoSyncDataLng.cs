/*
 * Holds one language-specific row of sync data: a sequence number, a language ID, a name and a
 * remark.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Download
{
    public class cmlResInfoSyncDataLng
    {
        public int rnSynSeqNo { get; set; }
        public int rnLngID { get; set; }
        public String rtSynName { get; set; }
        public String rtSynRmk { get; set; }
    }
}
