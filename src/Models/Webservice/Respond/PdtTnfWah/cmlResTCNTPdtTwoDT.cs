/*
 * Holds one PdtTwoDT row: string keys and names, an int? sequence, three decimal? amounts and
 * nullable dates, all with public setters.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.PdtTnfWah
{
    public class cmlResTCNTPdtTwoDT
    {
        public string rtBchCode { get; set; }
        public string rtXthDocNo { get; set; }
        public int? rnXtdSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtXtdPdtName { get; set; }
        public string rtPunCode { get; set; }
        public string rtPunName { get; set; }
        /// <summary>
        /// rcXtdFactor, rcXtdQty and rcXtdQtyAll are independent decimal? values; nothing here
        /// computes one from the others, so they are kept exactly as the reply sent them.
        /// </summary>
        public decimal? rcXtdFactor { get; set; }
        public string rtXtdBarCode { get; set; }
        public decimal? rcXtdQty { get; set; }
        public decimal? rcXtdQtyAll { get; set; }
        public string rtXtdRmk { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
}
