/*
 * Has the same properties as cmlTPSTSalDTSN except FTAgnCode, so copying from that class to this
 * one drops that value.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTPSTTaxDTSN
    {
        public string FTBchCode     { get; set; }
        public string FTXshDocNo    { get; set; }
        public int? FNXsdSeqNo      { get; set; }
        public string FTPdtSerial   { get; set; }
        public string FTXsdStaRet   { get; set; }
        public string FTPdtBatchID  { get; set; }
    }
}
