/*
 * Holds one row of values under FTBchCode and FTXshDocNo, with two nullable sequence numbers,
 * FNXsdSeqNo and FNXsfSeqNo. The three quantities are separate nullable decimals, and the class
 * keeps no rule linking FCXsdQtyLef or FCXsdQtyRfn to FCXsdQty.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTPSTSalDTFhn
    {
        public string   FTBchCode	        { get; set; }
        public string   FTXshDocNo	        { get; set; }
        public int?     FNXsdSeqNo	        { get; set; }
        public int?     FNXsfSeqNo	        { get; set; }
        public string   FTPdtCode	        { get; set; }
        public string   FTFhnRefCode	    { get; set; }
        public decimal? FCXsdQty	        { get; set; }
        public decimal? FCXsdQtyLef	        { get; set; }
        public decimal? FCXsdQtyRfn	        { get; set; }
        public string   FTClrName	        { get; set; }
        public string   FTPszName	        { get; set; }
        public string   FTFabName	        { get; set; }
        public string   FTSeaName	        { get; set; }
        public string   FTAgnCode	        { get; set; }
    }
}
