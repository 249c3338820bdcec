/*
 * Declares plain data classes that have only public get/set properties, with no behaviour or
 * validation of their own. Across them, rt-prefixed members are strings, rd members are nullable
 * DateTime, and rn members are numeric. Most rd and rn members are nullable, so an unset value
 * reads as null rather than a default. Several classes repeat the same key fields: rtGshCode
 * appears on both slip group types and on cmlResInfoUsrSlipHD, and rtAgnCode with rnUshSeq appears
 * on both user slip types.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// rtLicStartFinish is held as a string rather than a DateTime, so no format is enforced on it
    /// here.
    /// </summary>
    public class cmlResFuncLic
    {
        public string rtLicPdtCode { get; set; }
        public string rtLicStartFinish { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }

    /// <summary>
    /// rnErcLenData and rtErcValue are independent properties, so nothing in this class ties the
    /// length value to the actual length of rtErcValue.
    /// </summary>
    public class cmlResInfoEdcRcv
    {
        public string rtFmtCode { get; set; }
        public string rtSedCode { get; set; }
        public string rtErcType { get; set; }
        public string rtErcKey { get; set; }
        public string rtErcTransCode { get; set; }
        public long? rnErcSeq { get; set; }
        public string rtErcFedType { get; set; }
        public string rtErcValType { get; set; }
        public long? rnErcLenData { get; set; }
        public string rtErcValue { get; set; }
    }
    /// <summary>
    /// rnGsdSeqNo and rnGsdLine are separate nullable longs, so either can be null on its own.
    /// </summary>
    public class cmlResInfoGrpSlipDT
    {
        public string rtGshCode { get; set; }
        public string rtGsdSubCode { get; set; }
        public long? rnGsdSeqNo { get; set; }
        public string rtGsdName { get; set; }
        public string rtGsdStaUse { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public long? rnGsdLine { get; set; }
    }
    public class cmlResInfoGrpSlipHD
    {
    public string rtGshCode { get; set; }
    public string rtGshName { get; set; }
    public string rtGshStaUse { get; set; }
    public DateTime? rdLastUpdOn { get; set; }
    public string rtLastUpdBy { get; set; }
    public DateTime? rdCreateOn { get; set; }
    public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// rtPdtCat1 to rtPdtCat5 are five independent string slots, and nothing here requires lower
    /// slots to be filled first. rnCatSeq is a nullable int, unlike the nullable long sequence
    /// fields in the other classes.
    /// </summary>
    public class cmlResInfoPosSpcCat
    {
        public string rtBchCode { get; set; }
        public string rtShpCode { get; set; }
        public string rtPosCode { get; set; }
        public int? rnCatSeq { get; set; }
        public string rtPdtCat1 { get; set; }
        public string rtPdtCat2 { get; set; }
        public string rtPdtCat3 { get; set; }
        public string rtPdtCat4 { get; set; }
        public string rtPdtCat5 { get; set; }
        public string rtPgpChain { get; set; }
        public string rtPtyCode { get; set; }
        public string rtPbnCode { get; set; }
        public string rtPmoCode { get; set; }
        public string rtTcgCode { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// rnUsdLine and rnUsdSeqNo are distinct nullable longs alongside the rnUshSeq shared with
    /// cmlResInfoUsrSlipHD.
    /// </summary>
    public class cmlResInfoUsrSlipDT
    {
        public string rtAgnCode { get; set; }
        public long? rnUshSeq { get; set; }
        public string rtUsdSubCode { get; set; }
        public string rtUsdStaShw { get; set; }
        public long? rnUsdLine { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public long? rnUsdSeqNo { get; set; }
    }
    public class cmlResInfoUsrSlipHD
    {
        public string rtAgnCode { get; set; }
        public long? rnUshSeq { get; set; }
        public string rtGshCode { get; set; }
        public string rtUshStaShw { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }

    }
    /// <summary>
    /// rnLngID is a non-nullable int, so an instance created without setting it reads 0, not null.
    /// </summary>
    public class cmlResInfoEdcLng
    {
        public string rtEdcCode { get; set; }
        public int rnLngID { get; set; }
        public string rtEdcName { get; set; }
        public string rtEdcRmk { get; set; }

    }
    /// <summary>
    /// Has the same shape as cmlResInfoEdcLng, with rtPrnCode in place of rtEdcCode.
    /// </summary>
    public class cmlResInfoPrinterLng
    {
        public string rtPrnCode { get; set; }
        public int rnLngID { get; set; }
        public string rtPrnName { get; set; }
        public string rtPrnRmk { get; set; }
    }
}
