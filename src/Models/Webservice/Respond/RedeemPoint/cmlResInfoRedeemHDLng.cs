namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    /// <summary>
    /// One RedeemHDLng row of the download reply.
    /// </summary>
    public class cmlResInfoRedeemHDLng
    {
        public int? rnLngID { get; set; }
        public string rtBchCode { get; set; }
        public string rtRdhDocNo { get; set; }
        public string rtRdhName { get; set; }
        public string rtRdhNameSlip { get; set; }
        public string rtRdhRmk { get; set; }
    }
}
