/*
 * Holds one stock result with a requested and a stocked quantity, plus raoWahOthStock, whose
 * cmlStockOther rows repeat the warehouse, type, quantity and status fields.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Stock
{
    public class cmlResChkStockSTD
    {
        public string rtPdtCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtWahCode { get; set; }
        public string rtWahStaType { get; set; }
        /// <summary>
        /// Both quantities are non-nullable decimals and default to 0 when unset.
        /// </summary>
        public decimal rcReqQty { get; set; }
        public decimal rcStkQty { get; set; }
        public string rtStaPrcStock { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until filled.
        /// </summary>
        public List<cmlStockOther> raoWahOthStock { get; set; }
    }
    public class cmlStockOther
    {
        public string rtWahCode { get; set; }
        public string rtWahStaType { get; set; }
        public decimal rcStkQty { get; set; }
        public string rtStaPrcStock { get; set; }
    }
}
