/*
 * Bundles lists of the TPSTSal row classes with one string so that a whole set of rows can travel
 * as a single object; it does no linking or checking of its own.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSal; property names are the column names.
    /// </summary>
    public class cmlTPSTSal
    {
        /// <summary>
        /// No list has an initializer, so each one starts null. Code reading an instance that was
        /// only partly filled must check each list for null before iterating, and a null list and
        /// an empty list are different states.
        /// </summary>
        public List<cmlTPSTSalDT> aoTPSTSalDT { get; set; }
        public List<cmlTPSTSalDTDis> aoTPSTSalDTDis { get; set; }
        public List<cmlTPSTSalDTFhn> aoTPSTSalDTFhn { get; set; }
        public List<cmlTPSTSalDTSet> aoTPSTSalDTSet { get; set; }
        public List<cmlTPSTSalDTSN> aoTPSTSalDTSN { get; set; }
        /// <summary>
        /// aoTPSTSalHD is a list, so nothing here limits a bundle to one header or checks that the
        /// FTXshDocNo values in the other lists match a header's.
        /// </summary>
        public List<cmlTPSTSalHD> aoTPSTSalHD { get; set; }
        public List<cmlTPSTSalHDCst> aoTPSTSalHDCst { get; set; }
        public List<cmlTPSTSalHDDis> aoTPSTSalHDDis { get; set; }
        public List<cmlTPSTSalHDDocRef> aoTPSTSalHDDocRef { get; set; }
        public List<cmlTPSTSalHDTag> aoTPSTSalHDTag { get; set; }
        public List<cmlTPSTSalPD> aoTPSTSalPD { get; set; }
        public List<cmlTPSTSalRC> aoTPSTSalRC { get; set; }
        public List<cmlTPSTSalRD> aoTPSTSalRD { get; set; }
        public string ptWahStaPrcStk { get; set; }
    }
}
