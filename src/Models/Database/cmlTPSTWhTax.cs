/*
 * Bundles one TPSTWhTax document as six row lists. The address list is named aoTPSTWhTaxAddress
 * but holds cmlTPSTWhTaxAddress_L rows. Every list stays null until a caller assigns one.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// One TPSTWhTax document: one list of rows per table.
    /// </summary>
    public class cmlTPSTWhTax
    {
        public List<cmlTCNMTaxAddress> aoTCNMTaxAddress { get; set; }
        public List<cmlTPSTWhTaxAddress_L> aoTPSTWhTaxAddress { get; set; }
        public List<cmlTPSTWhTaxDT> aoTPSTWhTaxDT { get; set; }
        public List<cmlTPSTWhTaxHD> aoTPSTWhTaxHD { get; set; }
        public List<cmlTPSTWhTaxHDCst> aoTPSTWhTaxHDCst { get; set; }
        public List<cmlTPSTWhTaxHDDocRef> aoTPSTWhTaxHDDocRef { get; set; }
    }
}
