/*
 * Holds one row under FTBchCode, FTXshDocNo and the nullable FNXsdSeqNo, along with the strings
 * FTPdtSerial, FTXsdStaRet, FTPdtBatchID and FTAgnCode.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTPSTSalDTSN
    {
        public string FTBchCode     { get; set; }
        public string FTXshDocNo    { get; set; }
        public int? FNXsdSeqNo      { get; set; }
        public string FTPdtSerial   { get; set; }
        public string FTXsdStaRet   { get; set; }
        public string FTPdtBatchID  { get; set; }
        public string FTAgnCode     { get; set; }
    }
}
