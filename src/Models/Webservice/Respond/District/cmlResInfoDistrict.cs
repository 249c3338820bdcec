/*
 * Holds one District row; rtDstLatitude, rtDstLongitude and rtDstPost are strings, so no numeric
 * parsing or range check happens here, and the two dates stay null when missing.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.District
{
    /// <summary>
    /// One District row of the download reply.
    /// </summary>
    public class cmlResInfoDistrict
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtDstCode { get; set; }
        public string rtDstLatitude { get; set; }
        public string rtDstLongitude { get; set; }
        public string rtDstPost { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPvnCode { get; set; }
    }
}
