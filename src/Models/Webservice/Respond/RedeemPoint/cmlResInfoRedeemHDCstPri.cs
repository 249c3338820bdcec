namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    /// <summary>
    /// One RedeemHDCstPri row of the download reply.
    /// </summary>
    public class cmlResInfoRedeemHDCstPri
    {
        public string rtBchCode { get; set; }
        public string rtPplCode { get; set; }
        public string rtRdhDocNo { get; set; }
        public string rtRdhStaType { get; set; }
    }
}
