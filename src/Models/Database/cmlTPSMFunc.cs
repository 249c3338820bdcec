/*
 * Holds one TPSMFunc row as nullable auto-properties with no logic. FNGdtBtnSizeX, FNGdtBtnSizeY
 * and FNGdtPage have no range check, so zero, negative or null values reach any consumer
 * unchanged. FNLngID is int? here but long? in cmlTCNMTaxAddress.
 */
namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSMFunc; property names are the column names.
    /// </summary>
    public class cmlTPSMFunc
    {
        public int? FNGdtBtnSizeX { get; set; }
        public int? FNGdtBtnSizeY { get; set; }
        public int? FNGdtPage { get; set; }
        public int? FNGdtUsrSeq { get; set; }
        public int? FNLngID { get; set; }
        public string FTGdtCallByName { get; set; }
        public string FTGdtName { get; set; }
        public string FTGdtSysUse { get; set; }
        public string FTImgObj { get; set; }
        public string FTLicStartFinish { get; set; }
        public string FTObjCode { get; set; }
        public string FTSysCode { get; set; }
    }
}
