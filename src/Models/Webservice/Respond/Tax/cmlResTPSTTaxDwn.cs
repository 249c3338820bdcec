/*
 * Bundles the ten table lists of a tax download: header, detail, detail Dis, header Cst, header
 * Dis, RC, document references, addresses, serial rows and sale headers. No list is initialised,
 * so any table the response leaves out stays null, and every list must be null-checked before use.
 */
using TeldeVan.Models.Webservice.Respond.SaleDocRefer;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxDwn
    {
        
        public List<cmlResTPSTTaxHD> aoTPSTTaxHD { get; set; }
        public List<cmlResTPSTTaxDT> aoTPSTTaxDT { get; set; }
        public List<cmlResTPSTTaxDTDis> aoTPSTTaxDTDis { get; set; }
        public List<cmlResTPSTTaxHDCst> aoTPSTTaxHDCst { get; set; }
        public List<cmlResTPSTTaxHDDis> aoTPSTTaxHDDis { get; set; }
        public List<cmlResTPSTTaxRC> aoTPSTTaxRC { get; set; }
        public List<cmlResTPSTTaxHDDocRef> aoTPSTTaxHDDocRef { get; set; }
        public List<cmlResTPSTTaxHDAddress> aoTPSTTaxHDAddress { get; set; }
        public List<cmlResTPSTTaxDTSN> aoTPSTTaxDTSN { get; set; }
        /// <summary>
        /// The only list here typed with a SalHD model instead of a TPSTTax model.
        /// </summary>
        public List<cmlResInfoSalHD> aoTPSTSalHD { get; set; }

    }
}
