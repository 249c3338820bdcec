using System;

namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// One PosLastNo row of the download reply.
    /// </summary>
    public class cmlResInfoPosLastNo
    {
        public DateTime? rdPosLastSale { get; set; }
        public int? rnPosDocType { get; set; }
        public int? rnPosLastNo { get; set; }
        public string rtPosCode { get; set; }
        public string rtPosComName { get; set; }
    }
}
