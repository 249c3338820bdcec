/*
 * Flat row of nullable fields. rdAdvStart and rdAdvStop are independent values with no check that
 * one comes first, and an omitted rnAdvSeqNo stays null.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.AdMsg
{
    /// <summary>
    /// One AdvMsg row of the download reply.
    /// </summary>
    public class cmlResInfoAdvMsg
    {
        public DateTime? rdAdvStart { get; set; }
        public DateTime? rdAdvStop { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnAdvSeqNo { get; set; }
        public string rtAdvCode { get; set; }
        public string rtAdvStaUse { get; set; }
        public string rtAdvType { get; set; }
        public string rtAgnCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
