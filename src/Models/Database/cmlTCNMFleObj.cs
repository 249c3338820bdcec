/*
 * Holds one entry with the nullable ints FNFleID and FNFleSeq, reference strings and audit fields.
 * FTFleObj is a plain string, so whatever it carries must already be text when it is assigned.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTCNMFleObj
    {
        public int? FNFleID { get; set; }
        public string FTFleRefTable { get; set; }
        public string FTFleRefID1 { get; set; }
        public string FTFleRefID2 { get; set; }
        public int? FNFleSeq { get; set; }
        public string FTFleType { get; set; }
        public string FTFleObj { get; set; }
        public string FTFleName { get; set; }

        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
