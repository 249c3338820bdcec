namespace TeldeVan.Models.Webservice.Respond.SlipMsg
{
    /// <summary>
    /// One SlipMsgDTLng row of the download reply.
    /// </summary>
    public class cmlResInfoSlipMsgDTLng
    {
        public int? rnLngID { get; set; }
        public int? rnSmgSeq { get; set; }
        public string rtSmgCode { get; set; }
        public string rtSmgName { get; set; }
        public string rtSmgType { get; set; }
    }
}
