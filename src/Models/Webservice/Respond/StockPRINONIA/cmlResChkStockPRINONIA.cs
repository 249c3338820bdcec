/*
 * Holds the same stock fields as cmlResChkStockSTD plus rtAgnCode, rtPunCode, rtDocNo and
 * rtRefDocNo.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.StockPRINONIA
{
    class cmlResChkStockPRINONIA
    {
        public string rtPdtCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtWahCode { get; set; }
        public string rtWahStaType { get; set; }
        public decimal rcReqQty { get; set; }
        public decimal rcStkQty { get; set; }
        public string rtStaPrcStock { get; set; }
        /// <summary>
        /// Holds cmlStockPRINONIAOther rows rather than cmlStockOther rows, and it stays null until
        /// filled.
        /// </summary>
        public List<cmlStockPRINONIAOther> raoWahOthStock { get; set; }
        public string rtAgnCode { get; set; }
        public string rtPunCode { get; set; }
        public string rtDocNo { get; set; }
        public string rtRefDocNo { get; set; }
    }
    /// <summary>
    /// Has the same four members as cmlStockOther, but as a separate type one cannot be assigned to
    /// the other.
    /// </summary>
    public class cmlStockPRINONIAOther
    {
        public string rtWahCode { get; set; }
        public string rtWahStaType { get; set; }
        public decimal rcStkQty { get; set; }
        public string rtStaPrcStock { get; set; }
    }
}
