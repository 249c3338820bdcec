using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTWhTaxHDDocRef; property names are the column names.
    /// </summary>
    public class cmlTPSTWhTaxHDDocRef
    {
        public DateTime? FDXshRefDocDate { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public string FTXshRefDocNo { get; set; }
        public string FTXshRefKey { get; set; }
        public string FTXshRefType { get; set; }
    }
}
