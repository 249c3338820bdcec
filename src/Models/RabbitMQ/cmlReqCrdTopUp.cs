using System;
using System.Collections.Generic;

namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// RabbitMQ Request Model of Topup
    /// </summary>
    public class cmlReqpaItem
    {
        /// <summary>
        /// รายการ Topup
        /// </summary>
        public List<cmlReqTopUpData> paItem { get; set; }
    }

    /// <summary>
    /// RabbitMQ Request Data of Topup
    /// </summary>
    public class cmlReqTopUpData
    {
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string ptBchCode { get; set; }
        /// <summary>
        /// เลขที่เอกสาร(TaxInvoice)
        /// </summary>
        public string ptTxnDocNoRef { get; set; }
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string ptTxnPmtDocNo { get; set; }
        /// <summary>
        /// รหัสบัตรสมาชิก
        /// </summary>
        public string ptCrdCode { get; set; }
        /// <summary>
        /// รหัสร้านค้า
        /// </summary>
        public string ptShpCode { get; set; }
        /// <summary>
        /// เครื่อง POS
        /// </summary>
        public string ptTxnPosCode { get; set; }
        /// <summary>
        /// ยอด Topup
        /// </summary>
        public decimal pcTxnCrdValue { get; set; }
        /// <summary>
        /// ยอดรายการก่อนหักส่วนลด
        /// </summary>
        public decimal pcTxnValue { get; set; }
        /// <summary>
        /// ยอดคงเหลือ
        /// </summary>
        public decimal pcAvailable { get; set; }
        /// <summary>
        /// ส่วนลด
        /// </summary>
        public decimal pcTxnPmt { get; set; }
        /// <summary>
        /// ส่วนลดตามเงื่อนไข
        /// </summary>
        public decimal pcTxnConditionPmt { get; set; }
        /// <summary>
        /// พนักงาน
        /// </summary>
        public string ptUsrCode { get; set; }
        /// <summary>
        /// รหัสภาษา
        /// </summary>
        public int pnLngID { get; set; }
        /// <summary>
        /// Plain string with no values defined in this model. It stays null unless set.
        /// </summary>
        public string ptAuto { get; set; }
        /// <summary>
        /// Decimal, so it is 0 rather than null when the sender leaves it out. A reader cannot tell
        /// a zero amount from an unset one.
        /// </summary>
        public decimal pcTxnNoRfn { get; set; }
    }

    /// <summary>
    /// Process log entry sent over the queue. Every field is a plain settable property with no
    /// defaults beyond the language ones.
    /// </summary>
    public class cmlReqLogPrc
    {
        /// <summary>
        /// Non-nullable long, so an unset code reads 0. pnLogRefCode is nullable, so an unset
        /// reference reads null.
        /// </summary>
        public long pnLogCode { get; set; }
        /// <summary>
        /// รหัสตัวแทนขาย
        /// </summary>
        public string ptAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string ptBchCode { get; set; }
        /// <summary>
        /// รหัสตู้เก็บเงิน
        /// </summary>
        public string ptPosCode { get; set; }
        /// <summary>
        /// รหัสเปิด/ปิดรอบการขาย
        /// </summary>
        public string ptShfCode { get; set; }
        /// <summary>
        /// รหัสรอบการขาย
        /// </summary>
        public string ptAppCode { get; set; }
        /// <summary>
        /// รหัสหน้าจอ
        /// </summary>
        public string ptMnuCodeRef { get; set; }
        /// <summary>
        /// ชื่อเมนู
        /// </summary>
        public string ptMnuName { get; set; }
        /// <summary>
        /// รหัส + ชื่อฟังก์ชัน
        /// </summary>
        public string ptPrcCodeRef { get; set; }
        /// <summary>
        /// ชื่อฟังก์ชัน
        /// </summary>
        public string ptPrcName { get; set; }
        /// <summary>
        /// ประเภท Log เช่น Information, Widwarning, Error
        /// </summary>
        public string ptLogType { get; set; }
        /// <summary>
        /// สถานะ Log เช่น Inforamtion, Debug, Aduit, Of
        /// </summary>
        public string ptLogLevel { get; set; }
        /// <summary>
        /// อ้างอิงระหว่าง Sale, Void, Return
        /// </summary>
        public long? pnLogRefCode { get; set; }
        /// <summary>
        /// รายละเอียด log
        /// </summary>
        public string ptLogDescription { get; set; }
        /// <summary>
        /// A string, not a DateTime. The text is carried exactly as the sender formats it, and no
        /// date format is enforced here.
        /// </summary>
        public string ptLogDate { get; set; }
        /// <summary>
        /// User who made the entry. ptUsrApvCode holds the approver, so the two can differ.
        /// </summary>
        public string ptUsrCode { get; set; }
        /// <summary>
        /// รหัสผู้อนุมัติ
        /// </summary>
        public string ptUsrApvCode { get; set; }
        /// <summary>
        /// สถานะ Sync
        /// </summary>
        public string ptLogStaSync { get; set; }
        /// <summary>
        /// รายละเอียดการ LOG
        /// </summary>
        public string ptObjCode { get; set; }
        /// <summary>
        /// ชื่อหน้า,ปุ่ม,ฟังก์ชัน
        /// </summary>
        public string ptObjName { get; set; }
        /// <summary>
        /// Kept beside ptMnuCodeRef. Nothing here keeps the two in step.
        /// </summary>
        public string ptMnuCode { get; set; }
        /// <summary>
        /// Kept beside ptLogDescription. Nothing here keeps the two in step.
        /// </summary>
        public string ptLogDesc { get; set; }
        /// <summary>
        /// String, unlike the numeric pnLogCode. Nothing here keeps the two in step.
        /// </summary>
        public string ptLogCode { get; set; }
        /// <summary>
        /// Kept beside ptUsrApvCode. Nothing here keeps the two in step.
        /// </summary>
        public string ptApvCode { get; set; }
    }

    /// <summary>
    /// Wraps pay requests under the same paItem key that cmlReqpaItem uses for top-ups.
    /// </summary>
    public class cmlReqListPayTxn
    {
        /// <summary>
        /// Not initialised, so it is null until assigned or deserialised.
        /// </summary>
        public List<cmlReqPayTxn> paItem { get; set; }
    }

    /// <summary>
    /// Wrapper for void-pay requests under a paItem list.
    /// </summary>
    public class cmlReqListVoidPayTxn
    {
        /// <summary>
        /// Not initialised, so it is null until assigned or deserialised.
        /// </summary>
        public List<cmlReqVoidPayTxn> paItem { get; set; }
    }

    /// <summary>
    /// Void request for a card payment. The nullable fields stay null when unset, but pnTxnID
    /// defaults to 0.
    /// </summary>
    public class cmlReqVoidPayTxn
    {
        public string ptBchCode { get; set; }
        public string ptCrdCode { get; set; }
        public string ptTxnPosCode { get; set; }
        public string ptTxnDocNoRef { get; set; }
        /// <summary>
        /// Nullable here, while cmlReqTopUpData.pnLngID is a plain int that defaults to 0.
        /// </summary>
        public int? pnLngID { get; set; }
        public decimal? pcTxnValue { get; set; }
        public string ptShpCode { get; set; }
        /// <summary>
        /// Nullable int. pnTxnID is required-shaped and defaults to 0.
        /// </summary>
        public int? pnTxnRef { get; set; }
        public string ptUsrCode { get; set; }
        /// <summary>
        /// Present alongside ptTxnPosCode. Both are set independently.
        /// </summary>
        public string ptPosCode { get; set; }
        /// <summary>
        /// Non-nullable, so a missing value reads 0 rather than null.
        /// </summary>
        public int pnTxnID { get; set; }
    }
}
