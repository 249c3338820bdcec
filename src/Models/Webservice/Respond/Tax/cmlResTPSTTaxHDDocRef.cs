/*
 * A reference from a tax document header (`rtBchCode`, `rtXshDocNo`) to another document. The
 * reference type and key are kept as strings, and the referenced document's date is nullable.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxHDDocRef
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshRefDocNo { get; set; }
        public string rtXshRefType { get; set; }
        public string rtXshRefKey { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }
    }
}
