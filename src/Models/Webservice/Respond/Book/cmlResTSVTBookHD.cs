/*
 * Flat header record with identifiers, destination codes, booking dates and times, many decimal
 * totals, status values and audit fields. Every value-type member is nullable, so any numeric or
 * date field may be null and must be checked before arithmetic or comparison.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Book
{
    public class cmlResTSVTBookHD
    {
        /// <summary>
        /// rtAgnCode, rtBchCode and rtXshDocNo also appear in cmlResTSVTBookHDDocRef, so reference
        /// rows can be matched to this header on those three fields.
        /// </summary>
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public DateTime? rdXshDocDate { get; set; }
        public long? rnXshRefBookKey { get; set; }
        public string rtXshToAgn { get; set; }
        public string rtXshToBch { get; set; }
        public string rtXshToShp { get; set; }
        public string rtXshToPos { get; set; }
        public string rtXshCstRef1 { get; set; }
        public string rtXshCstRef2 { get; set; }
        public DateTime? rdXshBookDate { get; set; }
        /// <summary>
        /// These are full DateTime values, not TimeSpan, so start and stop carry a date part as
        /// well as a time.
        /// </summary>
        public DateTime? rdXshTimeStart { get; set; }
        public DateTime? rdXshTimeStop { get; set; }
        public long? rnXshQtyNotiPrev { get; set; }
        public string rtXshVATInOrEx { get; set; }
        public string rtUsrCode { get; set; }
        public string rtXshApvCode { get; set; }
        public int? rnXshDocPrint { get; set; }
        public string rtRteCode { get; set; }
        public decimal? rcXshRteFac { get; set; }
        public decimal? rcXsdQty { get; set; }
        /// <summary>
        /// Amounts are decimal?, so a sum needs a null check such as ?? 0; otherwise a single null
        /// makes the whole sum null.
        /// </summary>
        public decimal? rcXshTotal { get; set; }
        public decimal? rcXshTotalNV { get; set; }
        public decimal? rcXshTotalNoDis { get; set; }
        public decimal? rcXshTotalB4DisChgV { get; set; }
        public decimal? rcXshTotalB4DisChgNV { get; set; }
        public string rtXshDisChgTxt { get; set; }
        public decimal? rcXshDis { get; set; }
        public decimal? rcXshChg { get; set; }
        public decimal? rcXshTotalAfDisChgV { get; set; }
        public decimal? rcXshTotalAfDisChgNV { get; set; }
        public decimal? rcXshAmtV { get; set; }
        public decimal? rcXshAmtNV { get; set; }
        public decimal? rcXshVat { get; set; }
        public decimal? rcXshVatable { get; set; }
        public decimal? rcXshWpTax { get; set; }
        public decimal? rcXshGrand { get; set; }
        public string rtXshTel { get; set; }
        public string rtXshEmail { get; set; }
        public string rtXshRmk { get; set; }
        public string rtRsnCode { get; set; }
        public string rtXshStaDoc { get; set; }
        public string rtXshStaApv { get; set; }
        /// <summary>
        /// An int?, while the other status fields around it are strings.
        /// </summary>
        public int? rnXshStaDocAct { get; set; }
        public string rtXshStaClosed { get; set; }
        public string rtXshAppVer { get; set; }
        public string rtAppCode { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtXshStaPrcDoc { get; set; }
    }
}
