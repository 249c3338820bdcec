/*
 * cmlGetNoti holds one item whose scalar properties are all strings, including FDNotDate and
 * FNNotUrlType. It also holds three lists: branch entries in oBchCodeFrm and oBchCodeTo, both of
 * type cmlBchCode, and cmlNotiAction entries. The lists stay null until they are assigned. Because
 * the dates are kept as strings, ordering or comparing them depends on the text format used by the
 * code that fills them.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Noti
{
    public class cmlGetNoti
    {
        public string FTNotID               { get; set; }
        public string FTNotCode             { get; set; }
        public string FTNotTypeName         { get; set; }
        public string FNNotUrlType          { get; set; }
        public string FTNotUrlRef           { get; set; }
        public string FTNotUrlRefPos        { get; set; }
        public string FTNotUrlRef2Pos       { get; set; }
        public string FTAgnCode             { get; set; }
        public string FTNotBchRef           { get; set; }
        public string FTNotDocRef           { get; set; }

        public string FDNotDate             { get; set; }
        public string FTNotDesc1            { get; set; }
        public string FTNotDesc2            { get; set; }
        public string FTStaRead             { get; set; }

        /// <summary>
        /// Both branch lists use cmlBchCode, so the two groups are told apart by which list an
        /// entry sits in, not by any property of the entry.
        /// </summary>
        public List<cmlBchCode> oBchCodeFrm { get; set; }
        public List<cmlBchCode> oBchCodeTo { get; set; }
        public List<cmlNotiAction> oNotiAction { get; set; }
    }

    public class cmlBchCode
    { 
        public string FTBchCode { get; set; }
        public string FTNotType { get; set; }
        public string FTNotStaType { get; set; }
        public string FTAgnName { get; set; }
        public string FTBchName { get; set; }
    }

    public class cmlNotiAction
    {
        public string FDNoaDateInsert { get; set; }
        public string FTNoaDesc { get; set; }
        public string FNNoaUrlType { get; set; }
        public string FTNoaUrlRef { get; set; }
    }
}
