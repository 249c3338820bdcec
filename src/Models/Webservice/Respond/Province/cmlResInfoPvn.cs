/*
 * Holds one province row, with no behaviour.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Province
{
    /// <summary>
    /// One Pvn row of the download reply.
    /// </summary>
    public class cmlResInfoPvn
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPvnCode { get; set; }
        /// <summary>
        /// Latitude and longitude arrive as strings, so they must be parsed, for example with
        /// double.TryParse, before any numeric use.
        /// </summary>
        public string rtPvnLatitude { get; set; }
        public string rtPvnLongitude { get; set; }
        public string rtZneCode { get; set; }
    }
}
