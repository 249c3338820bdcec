/*
 * Groups the sale download reply into seven lists, one per row type, each named with an aoTPST
 * prefix. Each list stays null until assigned, because none is initialized.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResSaleDwn
    {
        public List<cmlResInfoSalHD> aoTPSTSalHD { get; set; }
        public List<cmlResInfoSalHDDocRef> aoTPSTSalHDDocRef { get; set; }
        public List<cmlResInfoSalHDTag> aoTPSTSalHDTag { get; set; }
        public List<cmlResInfoSalDTSN> aoTPSTSalDTSN { get; set; }
        public List<cmlResInfoSalDTSet> aoTPSTSalDTSet { get; set; }
        public List<cmlResInfoSalDTFhn> aoTPSTSalDTFhn { get; set; }
        public List<cmlResInfoSalRCSpc> aoTPSTSalRCSpc { get; set; }
    }
}
