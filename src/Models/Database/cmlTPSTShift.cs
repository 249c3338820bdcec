/*
 * Groups one shift's data as one row list per table plus a nullable coordinate pair. No property
 * has an initializer, so every list starts null and a caller must assign a list before adding rows
 * to it.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTShift; property names are the column names.
    /// </summary>
    public class cmlTPSTShift
    {
        public List<cmlTPSTShiftDT> aoTPSTShiftDT { get; set; }
        public List<cmlTPSTShiftEvent> aoTPSTShiftEvent { get; set; }
        public List<cmlTPSTShiftHD> aoTPSTShiftHD { get; set; }
        public List<cmlTPSTShiftSKeyBN> aoTPSTShiftSKeyBN { get; set; }
        public List<cmlTPSTShiftSKeyRcv> aoTPSTShiftSKeyRcv { get; set; }
        public List<cmlTPSTShiftSLastDoc> aoTPSTShiftSLastDoc { get; set; }
        public List<cmlTPSTShiftSRatePdt> aoTPSTShiftSRatePdt { get; set; }
        public List<cmlTPSTShiftSSumRcv> aoTPSTShiftSSumRcv { get; set; }
        public decimal? cLatitude { get; set; }
        public decimal? cLongitude { get; set; }
    }
}
