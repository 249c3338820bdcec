/*
 * Holds one TCNMPdt row as auto-properties with no logic or defaults. Seven decimal? members, four
 * DateTime? members and many string members each start null, and values are kept exactly as
 * assigned, so both empty strings and nulls pass through.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdt: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtTmp
    {
        public decimal? FCPdtCostDef { get; set; }
        public decimal? FCPdtCostOth { get; set; }
        public decimal? FCPdtCostStd { get; set; }
        /// <summary>
        /// FCPdtMax and FCPdtMin are independent, and nothing checks that FCPdtMin is not above
        /// FCPdtMax, so a row with a min of 10 and a max of 5 is held as given.
        /// </summary>
        public decimal? FCPdtMax { get; set; }
        public decimal? FCPdtMin { get; set; }
        public decimal? FCPdtPointTime { get; set; }
        public decimal? FCPdtQtyOrdBuy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// FDPdtSaleStart and FDPdtSaleStop can each be null on their own, and no ordering between
        /// them is enforced.
        /// </summary>
        public DateTime? FDPdtSaleStart { get; set; }
        public DateTime? FDPdtSaleStop { get; set; }
        public string FTCreateBy { get; set; }
        public string FTEvhCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPbnCode { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtCtrlRole { get; set; }
        public string FTPdtForSystem { get; set; }
        public string FTPdtGrpControl { get; set; }
        public string FTPdtPoint { get; set; }
        public string FTPdtSaleType { get; set; }
        public string FTPdtSetOrSN { get; set; }
        public string FTPdtStaActive { get; set; }
        public string FTPdtStaAlwDis { get; set; }
        public string FTPdtStaAlwReCalOpt { get; set; }
        public string FTPdtStaAlwReturn { get; set; }
        public string FTPdtStaCsm { get; set; }
        public string FTPdtStaSetPri { get; set; }
        public string FTPdtStaSetShwDT { get; set; }
        /// <summary>
        /// FTPdtStaVat and FTPdtStaVatBuy are separate strings next to FTVatCode; none of the three
        /// is derived from another.
        /// </summary>
        public string FTPdtStaVat { get; set; }
        public string FTPdtStaVatBuy { get; set; }
        public string FTPdtStkControl { get; set; }
        public string FTPdtType { get; set; }
        public string FTPgpChain { get; set; }
        public string FTPmoCode { get; set; }
        public string FTPtyCode { get; set; }
        public string FTTcgCode { get; set; }
        public string FTVatCode { get; set; }
    }
}
