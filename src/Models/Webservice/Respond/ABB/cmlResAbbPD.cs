/*
 * Reply row without behaviour that carries rtAgnCode, rtBchCode, rtXshDocNo and rnXsdSeqNo like
 * cmlResAbbDT, plus rtPmhDocNo as a further code. Every numeric field is nullable and stays null
 * when omitted.
 */
namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbPD
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtPmhDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public string rtPmdGrpName { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPunCode { get; set; }
        public decimal? rcXsdQty { get; set; }
        public decimal? rcXsdQtyAll { get; set; }
        public decimal? rcXsdSetPrice { get; set; }
        public decimal? rcXsdNet { get; set; }
        /// <summary>
        /// rcXpdGetQtyDiv, rcXpdGetValue and rcXpdDis are stored as given. The class computes none
        /// of them from rtXpdGetType.
        /// </summary>
        public decimal? rcXpdGetQtyDiv { get; set; }
        public string rtXpdGetType { get; set; }
        public decimal? rcXpdGetValue { get; set; }
        public decimal? rcXpdDis { get; set; }
        public decimal? rcXpdPerDisAvg { get; set; }
        public decimal? rcXpdDisAvg { get; set; }
        public decimal? rcXpdPoint { get; set; }
        public string rtXpdStaRcv { get; set; }
        public string rtPplCode { get; set; }
        public string rtXpdSolvenixText { get; set; }
        public string rtCpdBarSolvenix { get; set; }
        public string rtPmhStaGrpPriority { get; set; }
    }
}
