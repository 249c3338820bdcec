namespace TeldeVan.Models.Webservice.Respond.SlipMsg
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSlipMsgDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSlipMsgDwn
    {
        public cmlResSlipMsgDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
