/*
 * Holds one row under FTBchCode and FTXshDocNo, with the nullable FNXsdSeqNo and FNPstSeqNo.
 * FCXsdQtySet and FCXsdSalePrice are nullable decimals, and the class does not tie them to each
 * other.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTPSTSalDTSet
    {
        public string FTBchCode	    { get; set; }
        public string FTXshDocNo	{ get; set; }
        public int? FNXsdSeqNo	    { get; set; }
        public int? FNPstSeqNo	    { get; set; }
        public string FTPdtCode	    { get; set; }
        public string FTXsdPdtName	{ get; set; }
        public string FTPunCode	    { get; set; }
        public decimal? FCXsdQtySet { get; set; }
        public decimal? FCXsdSalePrice	{ get; set; }
        public string FTAgnCode	    { get; set; }
    }
}
