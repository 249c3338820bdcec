/*
 * Holds an activation result: customer key, API master, POS license data and the POS and branch
 * codes.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResActivate
    {
        public string rtCstKey { get; set; }
        public string rtAPIMaster { get; set; }
        public int rnLicPosSeq { get; set; }
        public string rtLicensePos { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset start or finish date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime rdLicStart { get; set; }
        public DateTime rdLicFinish { get; set; }
        public string rtPosCode { get; set; }
        public string rtBchCode { get; set; }
    }
}
