/*
 * An internal holder, visible only inside this assembly, for one entry: four code strings, a
 * nullable FDAotLogDate and three more strings, none of them validated.
 */
using System;
namespace TeldeVan.Models.Database
{
    internal class cmlTLKTAotLog
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShfCode { get; set; }
        public DateTime? FDAotLogDate { get; set; }
        public string FTAotfunction { get; set; }
        public string FTAotStaReq { get; set; }
        public string FTAotDesc { get; set; }
    }
}
