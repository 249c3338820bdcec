/*
 * Bundles one TPSTTax document as nine row lists, one per table, and each list is null until it is
 * assigned. The lists hold no references to each other, so rows are paired only through shared
 * values such as the FTBchCode and FTXshDocNo on cmlTPSTTaxHD, cmlTPSTTaxDT and cmlTPSTTaxRC.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// One TPSTTax document: one list of rows per table.
    /// </summary>
    public class cmlTPSTTax
    {
        public List<cmlTCNMTaxAddress> aoTCNMTaxAddress { get; set; }
        public List<cmlTPSTTaxDT> aoTPSTTaxDT { get; set; }
        public List<cmlTPSTTaxDTDis> aoTPSTTaxDTDis { get; set; }
        public List<cmlTPSTTaxHD> aoTPSTTaxHD { get; set; }
        public List<cmlTPSTTaxHDAddress> aoTPSTTaxHDAddress { get; set; }
        public List<cmlTPSTTaxHDCst> aoTPSTTaxHDCst { get; set; }
        public List<cmlTPSTTaxHDDis> aoTPSTTaxHDDis { get; set; }
        public List<cmlTPSTTaxHDDocRef> aoTPSTTaxHDDocRef { get; set; }
        public List<cmlTPSTTaxRC> aoTPSTTaxRC { get; set; }
    }
}
