using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Address of a full tax invoice as the slip prints it: the columns of TCNMAddress_L /
    /// TPSTTaxHDAddress plus the names of sub-district, district and province in the current
    /// language.
    /// </summary>
    public class cmlTCNMAddress
    {
        public string FTAddRefCode { get; set; }
        public string FTAddTaxNo { get; set; }
        public string FTAddName { get; set; }
        public string FTAddVersion { get; set; }
        public string FTAddV1No { get; set; }
        public string FTAddV1Soi { get; set; }
        public string FTAddV1Village { get; set; }
        public string FTAddV1Road { get; set; }
        public string FTAddV1SubDist { get; set; }
        public string FTAddV1DstCode { get; set; }
        public string FTAddV1PvnCode { get; set; }
        public string FTAddV1PostCode { get; set; }
        public string FTAddV2Desc1 { get; set; }
        public string FTAddV2Desc2 { get; set; }
        public string FTSudName { get; set; }
        public string FTDstName { get; set; }
        public string FTPvnName { get; set; }
        public string FTAddTel { get; set; }
        public string FTAddFax { get; set; }
        public string FTAddEmail { get; set; }
        public string FTAddPostCode { get; set; }
        public string FTAddCountry { get; set; }
    }
}
