/*
 * One row of raAdjPriDT in cmlResAdjPriceDwn. It has three nullable price values and nullable
 * audit fields for update and creation, and it carries rtBchCode and rtXphDocNo, which relate it
 * to a document.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.AdjustPrice
{
    public class cmlResInfoAdjustPriceDT
    {
        public string rtBchCode { get; set; }           //--TAPTAdjPriDT
        public string rtXphDocNo { get; set; }          //--TAPTAdjPriDT
        /// <summary>
        /// Not nullable, unlike the other numbers here, so an unset sequence reads as 0 and cannot
        /// be told apart from a real 0.
        /// </summary>
        public long rnXpdSeq { get; set; }              //--TAPTAdjPriDT
        public string rtPdtCode { get; set; }           //--TAPTAdjPriDT
        public string rtPunCode { get; set; }           //--TAPTAdjPriDT
        public decimal? rcXpdPriceRet { get; set; }     //--TAPTAdjPriDT
        public decimal? rcXpdPriceWhs { get; set; }     //--TAPTAdjPriDT
        public decimal? rcXpdPriceNet { get; set; }     //--TAPTAdjPriDT
        public string rtXpdShpTo { get; set; }          //--TAPTAdjPriDT
        public string rtXpdBchTo { get; set; }          //--TAPTAdjPriDT
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
}
