/*
 * Holds one SubDist row, with no behaviour.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SubDistrict
{
    /// <summary>
    /// One SubDist row of the download reply.
    /// </summary>
    public class cmlResInfoSubDist
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtDstCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSudCode { get; set; }
        /// <summary>
        /// Latitude and longitude are kept as strings, as on cmlResInfoPvn, so any numeric use
        /// needs parsing, for example with double.TryParse, and a null value must be handled first.
        /// </summary>
        public string rtSudLatitude { get; set; }
        public string rtSudLongitude { get; set; }
    }
}
