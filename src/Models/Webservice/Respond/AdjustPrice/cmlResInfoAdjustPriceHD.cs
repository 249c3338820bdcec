/*
 * One reply header row held as nullable auto-properties with no logic. Its fields are listed
 * alphabetically by name, not grouped by meaning.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.AdjustPrice
{
    /// <summary>
    /// One AdjustPriceHD row of the download reply.
    /// </summary>
    public class cmlResInfoAdjustPriceHD
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdXphDocDate { get; set; }
        /// <summary>
        /// The start and stop dates are DateTime? values here, but the matching times rtXphTStart
        /// and rtXphTStop are separate strings. The date and time parts are not combined in this
        /// class.
        /// </summary>
        public DateTime? rdXphDStart { get; set; }
        public DateTime? rdXphDStop { get; set; }
        public DateTime? rdXphRefIntDate { get; set; }
        public int? rnXphStaDocAct { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPplCode { get; set; }
        public string rtUsrCode { get; set; }
        public string rtXphDocNo { get; set; }
        /// <summary>
        /// rtXphDocTime is a string next to the DateTime? rdXphDocDate, and no parsing happens in
        /// this class.
        /// </summary>
        public string rtXphDocTime { get; set; }
        public string rtXphDocType { get; set; }
        public string rtXphName { get; set; }
        public string rtXphPriType { get; set; }
        public string rtXphRefInt { get; set; }
        public string rtXphRmk { get; set; }
        public string rtXphStaAdj { get; set; }
        public string rtXphStaApv { get; set; }
        public string rtXphStaDelMQ { get; set; }
        public string rtXphStaDoc { get; set; }
        public string rtXphStaPrcDoc { get; set; }
        public string rtXphTStart { get; set; }
        public string rtXphTStop { get; set; }
        public string rtXphUsrApv { get; set; }
    }
}
