using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TARTSpHDDocRef; property names are the column names.
    /// </summary>
    public class cmlTARTSpHDDocRef
    {
        public string FTXshRefDocNo { get; set; }
        public string FTXshRefKey { get; set; }
        public string FTXshRefType { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public DateTime? FDXshRefDocDate { get; set; }
    }
}
