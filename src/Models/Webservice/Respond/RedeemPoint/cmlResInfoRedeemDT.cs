/*
 * Holds one RedeemDT row. Every field is a string that may be null except rnRddSeq, which is an
 * int?, and rtRdhDocNo matches the name used on cmlResInfoRedeemHD.
 */
namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    /// <summary>
    /// One RedeemDT row of the download reply.
    /// </summary>
    public class cmlResInfoRedeemDT
    {
        public int? rnRddSeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPunCode { get; set; }
        public string rtRddBarCode { get; set; }
        public string rtRddGrpName { get; set; }
        public string rtRddStaType { get; set; }
        public string rtRdhDocNo { get; set; }
    }
}
