/*
 * Two thin wrappers send a download request to the API2ARDoc service through the shared C_DWNtDoc.
 * Each one checks the base URL first and logs and returns null when it is missing. Otherwise it
 * serializes the request, using an empty request when none is given, and passes on the endpoint,
 * the table prefix that names the target Tmp tables, and its own name for log entries.
 */
using System;
using Newtonsoft.Json;
using TeldeVan.Models.Webservice.Required.RcvPayment;
using TeldeVan.Models.Webservice.Required.WithHoldingTax;

namespace TeldeVan.Class
{
    public partial class cSyncDoc
    {
        /// <summary>
        /// Function: ดาวน์โหลดเอกสารภาษีหัก ณ ที่จ่าย (/WhTax/Download) ลงตาราง TPSTWhTax...Tmp
        /// </summary>
        public string C_DWNtWhTax(cmlReqWhTax poReq)
        {
            if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
            {
                new cLog().C_WRTxLog("cSyncDoc", "C_DWNtWhTax : URL API2ARDoc is null or empty ...", true);
                return null;
            }
            return C_DWNtDoc(cVB.tVB_API2ARDoc + "/WhTax/Download", JsonConvert.SerializeObject(poReq ?? new cmlReqWhTax()), "TPSTWhTax", "C_DWNtWhTax");
        }

        /// <summary>
        /// Function: ดาวน์โหลดเอกสารรับชำระ (/RcvPayment/Download) ลงตาราง TARTSp...Tmp
        /// </summary>
        public string C_DWNtRcvPayment(cmlReqRcvPayment poReq)
        {
            if (string.IsNullOrEmpty(cVB.tVB_API2ARDoc))
            {
                new cLog().C_WRTxLog("cSyncDoc", "C_DWNtRcvPayment : URL API2ARDoc is null or empty ...", true);
                return null;
            }
            return C_DWNtDoc(cVB.tVB_API2ARDoc + "/RcvPayment/Download", JsonConvert.SerializeObject(poReq ?? new cmlReqRcvPayment()), "TARTSp", "C_DWNtRcvPayment");
        }
    }
}
