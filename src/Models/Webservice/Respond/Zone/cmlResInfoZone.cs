/*
 * Carries one Zone reply row. rtZneParent and rtZneChain are plain strings and rnZneLevel is a
 * nullable int. Nothing here checks that these three agree with each other.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Zone
{
    /// <summary>
    /// One Zone row of the download reply.
    /// </summary>
    public class cmlResInfoZone
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnZneLevel { get; set; }
        public string rtAreCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtZneChain { get; set; }
        public string rtZneCode { get; set; }
        public string rtZneParent { get; set; }
    }
}
