/*
 * Promotion requests. The book variant adds a document number and date to the agency, branch,
 * customer and promotion list of the check variant.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Required.Promotion
{
    public class cmlReqBookPromotion
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptCstCode { get; set; }
        public string ptXshDocNo { get; set; }
        /// <summary>
        /// The document date is a string, not a DateTime, so its format is whatever the caller
        /// writes.
        /// </summary>
        public string ptXshDocDate { get; set; }
        public List<cmlReqDataPmtGet> paoPromotion { get; set; }
    }

    public class cmlReqChkPromotion
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptCstCode { get; set; }
        public List<cmlReqDataPmtGet> paoPromotion { get; set; }        
    }

    public class cmlReqDataPmtGet
    {
        public string ptPmhDocNo  { get; set; }
        public string ptPmhStaChkLimit  { get; set; }
        /// <summary>
        /// Not nullable, so an unset get quantity reads 0.
        /// </summary>
        public decimal pcPgtGetQty  { get; set; }        
    }
}
