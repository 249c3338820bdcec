/*
 * Holds one TCNMPosAds row as nullable auto-properties with no logic. It uses the prefixes rd, rn
 * and rt where the other row classes use FD, FN and FT, following the same pattern: rd members are
 * DateTime?, rn members are int? and rt members are string. Nothing checks that rdPsdStart comes
 * before rdPsdStop.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNMPosAds; property names are the column names.
    /// </summary>
    public class cmlTCNMPosAds
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdPsdStart { get; set; }
        public DateTime? rdPsdStop { get; set; }
        public int? rnPsdHigh { get; set; }
        public int? rnPsdSeq { get; set; }
        public int? rnPsdWide { get; set; }
        public string rtAdvCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPosCode { get; set; }
        public string rtPsdPosition { get; set; }
        public string rtShpCode { get; set; }
    }
}
