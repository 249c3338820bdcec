/*
 * Defines the shape of an AdvMsg download response as four lists: message rows, per-language text,
 * media records and image records. No list is initialised, so each one is null until it is
 * assigned and readers must check before iterating. The language rows share rtAdvCode with the
 * message rows, and each carries its own rnLngID.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.AdMsg
{
    public class cmlResAdvMsgDwn
    {
        public List<cmlResInfoAdvMsg> raAdvMsg { get; set; }
        public List<cmlResInfoAdvMsgLng> raAdvMsgLng { get; set; }
        public List<cmlTCNMMediaObj> raTCNMMediaObj { get; set; }
        public List<cmlResInfoImgObj> raTCNMImgObj { get; set; }

    }

    /// <summary>
    /// One language variant of an entry, keyed by rtAdvCode plus rnLngID. rnLngID is a plain int,
    /// so a missing value reads as 0 rather than null.
    /// </summary>
    public class cmlResInfoAdvMsgLng
    {
        public string rtAdvCode { get; set; }
        public int rnLngID { get; set; }
        public string rtAdvMsg { get; set; }
        public string rtAdvRmk { get; set; }
        public string rtAdvName { get; set; }

    }

  
    /// <summary>
    /// Media record where every number and date is nullable, so absent values stay null rather than
    /// becoming 0 or DateTime.MinValue.
    /// </summary>
    public class cmlTCNMMediaObj
    {
        public Int64? rnMedID { get; set; }
        public String rtMedRefID { get; set; }
        public Int32? rnMedSeq { get; set; }
        public Int32? rnMedType { get; set; }
        public String rtMedFileType { get; set; }
        public String rtMedTable { get; set; }
        public String rtMedKey { get; set; }
        public String rtMedPath { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public String rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public String rtCreateBy { get; set; }
    }
}
