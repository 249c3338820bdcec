using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNTSpnGroup; property names are the column names.
    /// </summary>
    public class cmlTCNTSpnGroup
    {
        public DateTime? FDSpnStart { get; set; }
        public DateTime? FDSpnStop { get; set; }
        public string FTBchCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTSpnCode { get; set; }
        public string FTSpnStaShop { get; set; }
    }
}
