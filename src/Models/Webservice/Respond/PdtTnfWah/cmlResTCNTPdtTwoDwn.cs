/*
 * Bundles three row lists with no logic of its own; none is initialised, so each list is null
 * until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.PdtTnfWah
{
    public class cmlResTCNTPdtTwoDwn
    {
        public List<cmlResTCNTPdtTwoHD> aoTCNTPdtTwoHD { get; set; }
        public List<cmlResTCNTPdtTwoHDRef> aoTCNTPdtTwoHDRef { get; set; }
        public List<cmlResTCNTPdtTwoDT> aoTCNTPdtTwoDT { get; set; }
    }
}
