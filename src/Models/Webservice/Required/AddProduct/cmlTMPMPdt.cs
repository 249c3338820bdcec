/*
 * Product record for the AddProduct request, with no behaviour; every field is a settable
 * auto-property. All value-type fields are nullable, so anything the caller leaves unset stays
 * null instead of defaulting to 0 or DateTime.MinValue. Field prefixes follow the type throughout:
 * FT for string, FC for decimal, FD for DateTime and FN for int. cmlTMPMPdt_L in the same
 * namespace repeats FTPdtCode and FNPdtID, the only fields the two classes share.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.AddProduct
{
    public class cmlTMPMPdt
    {
        public string FTTcgCode { get; set; }
        public int? FNPdtID { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtStkControl { get; set; }
        public string FTPdtGrpControl { get; set; }
        public string FTPdtForSystem { get; set; }
        public decimal? FCPdtQtyOrdBuy { get; set; }
        public decimal? FCPdtCostDef { get; set; }
        public decimal? FCPdtCostOth { get; set; }
        public decimal? FCPdtCostStd { get; set; }
        public decimal? FCPdtMax { get; set; }
        public string FTPdtPoint { get; set; }
        public decimal? FCPdtPointTime { get; set; }
        public string FTPdtType { get; set; }
        public string FTPdtSaleType { get; set; }
        public string FTPdtSetOrSN { get; set; }
        public string FTPdtStaSetPri { get; set; }
        public string FTPdtStaSetShwDT { get; set; }
        public string FTPdtStaAlwDis { get; set; }
        public string FTPdtStaAlwReturn { get; set; }
        public string FTPdtStaVatBuy { get; set; }
        public string FTPdtStaVat { get; set; }
        public string FTPdtStaActive { get; set; }
        public string FTPdtStaAlwReCalOpt { get; set; }
        public string FTPdtStaCsm { get; set; }
        public string FTPgpChain { get; set; }
        public string FTPtyCode { get; set; }
        public string FTPbnCode { get; set; }
        public string FTPmoCode { get; set; }
        public string FTVatCode { get; set; }
        public string FTEvhCode { get; set; }
        /// <summary>
        /// FDPdtSaleStart and FDPdtSaleStop are independent nullable values, and nothing here
        /// checks that the start falls before the stop.
        /// </summary>
        public DateTime? FDPdtSaleStart { get; set; }
        public DateTime? FDPdtSaleStop { get; set; }
        public string FTPdtStaSetPrcStk { get; set; }
        public string FTPdtCtrlRole { get; set; }
        public string FTPdtStaUpd { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
