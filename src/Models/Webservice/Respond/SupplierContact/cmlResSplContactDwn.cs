/*
 * Holds one supplier contact row with no behaviour; rnCtrSeq and rnLngID are int? and may be null.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SupplierContact
{
    public class cmlResSplContactDwn
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnCtrSeq { get; set; }
        public int? rnLngID { get; set; }
        public string rtCreateBy { get; set; }
        /// <summary>
        /// The email, fax and phone fields are unchecked strings, and any of them may be null.
        /// </summary>
        public string rtCtrEmail { get; set; }
        public string rtCtrFax { get; set; }
        public string rtCtrName { get; set; }
        public string rtCtrRmk { get; set; }
        public string rtCtrTel { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSplCode { get; set; }
    }
}
