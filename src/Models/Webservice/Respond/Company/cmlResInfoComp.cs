/*
 * Reply row of nullable auto-properties in name order, with no logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Company
{
    /// <summary>
    /// One Comp row of the download reply.
    /// </summary>
    public class cmlResInfoComp
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtBchcode { get; set; }
        public string rtCmpCode { get; set; }
        public string rtCmpEmail { get; set; }
        public string rtCmpFax { get; set; }
        /// <summary>
        /// rtCmpRetInOrEx and rtCmpWhsInOrEx are plain strings, so the type does not restrict which
        /// values they hold.
        /// </summary>
        public string rtCmpRetInOrEx { get; set; }
        public string rtCmpTel { get; set; }
        public string rtCmpWhsInOrEx { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCtyCode { get; set; }
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// rtRteCode and rtVatCode hold codes only, and no rate value sits on this row.
        /// </summary>
        public string rtRteCode { get; set; }
        public string rtVatCode { get; set; }
    }
}
