namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Sale line that a bill discount can be prorated over (read from the sale DT table).
    /// </summary>
    public class cmlProrateDT
    {
        public string FTBchCode { get; set; }
        public string FTSalDocNo { get; set; }
        public int FNSeqNo { get; set; }
        public string FTSalPdtCode { get; set; }
        public string FTSalPunCode { get; set; }
        public decimal FCXsdNetAfHD { get; set; }
    }
}
