/*
 * Groups ten lists of row classes under one object, one list per row type, and serves as roItem in
 * cmlResABB. Every list is null until assigned and may be null or empty independently of the
 * others.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResABBDwn
    {
        public List<cmlResAbbHD> aoTPSTSalHD { get; set; }
        public List<cmlResAbbHDCst> aoTPSTSalHDCst { get; set; }
        public List<cmlResAbbHDDis> aoTPSTSalHDDis { get; set; }
        public List<cmlResAbbDT> aoTPSTSalDT { get; set; }
        public List<cmlResAbbDTDis> aoTPSTSalDTDis { get; set; }
        public List<cmlResAbbDTSN> aoTPSTSalDTSN { get; set; }
        public List<cmlResAbbRC> aoTPSTSalRC { get; set; }
        public List<cmlResAbbRD> aoTPSTSalRD { get; set; }
        public List<cmlResAbbPD> aoTPSTSalPD { get; set; }
        public List<cmlResTaxHDAddress> aoTPSTTaxHDAddress { get; set; }

    }
}
