/*
 * Holds one row of response data that pairs rtXshDocNo with rtXshRefDocNo; the System import is
 * there for the nullable DateTime.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResInfoSalHDDocRef
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshRefDocNo { get; set; }
        public string rtXshRefType { get; set; }
        public string rtXshRefKey { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }

    }
}
