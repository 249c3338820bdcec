namespace TeldeVan.Models.Webservice.Respond.Voucher
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResVchDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResVchDwn
    {
        public cmlResVchDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
