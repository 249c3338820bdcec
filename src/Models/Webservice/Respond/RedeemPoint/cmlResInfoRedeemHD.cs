/*
 * Holds one RedeemHD row as settable properties: date and time bounds, counts, codes and status
 * strings, with no logic of its own.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    /// <summary>
    /// One RedeemHD row of the download reply.
    /// </summary>
    public class cmlResInfoRedeemHD
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdRdhDocDate { get; set; }
        /// <summary>
        /// rdRdhDStart and rdRdhDStop are independent and nullable. Nothing here checks that start
        /// comes before stop, and a lifted comparison against a null bound is false.
        /// </summary>
        public DateTime? rdRdhDStart { get; set; }
        public DateTime? rdRdhDStop { get; set; }
        public DateTime? rdRdhTStart { get; set; }
        public DateTime? rdRdhTStop { get; set; }
        /// <summary>
        /// rnRdhLimitQty is null when absent, and GetValueOrDefault() turns that into 0.
        /// </summary>
        public int? rnRdhLimitQty { get; set; }
        public int? rnRdhStaDocAct { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRdhCalType { get; set; }
        public string rtRdhDocNo { get; set; }
        public string rtRdhDocType { get; set; }
        public string rtRdhStaApv { get; set; }
        public string rtRdhStaClosed { get; set; }
        public string rtRdhStaDoc { get; set; }
        public string rtRdhStaOnTopPmt { get; set; }
        public string rtRdhStaPrcDoc { get; set; }
        public string rtRdhUsrApv { get; set; }
        public string rtUsrCode { get; set; }
    }
}
