using System;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model for insert receipt data to Axt Server
    /// Balences-101
    /// </summary>
    public class cmlAotReceipt
    {
        #region Header

        /// <summary>
        /// TeldeVan code (FTAgnCode)
        /// </summary>
        public string companyCode { get; set; }

        /// <summary>
        /// IP or address
        /// </summary>
        public string ipAddress { get; set; }

        /// <summary>
        /// POS Name (FTPosCode)
        /// </summary>
        public string posName { get; set; }

        /// <summary>
        /// ใบเสร็จ TeldeVan (FTRcpCode)
        /// </summary>
        public string rdId { get; set; }

        /// <summary>
        /// Shop Code (Branch -> Unit)
        /// </summary>
        public string shopId { get; set; }

        /// <summary>
        /// 5. เวลา Transaction datetime
        /// </summary>
        public DateTime transactionDatetime { get; set; }

        /// <summary>
        /// 6. เวลา ใบเสร็จ datetime
        /// </summary>
        public DateTime receiptDate { get; set; }

        /// <summary>
        /// Ref. Master File
        /// 1	Sale
        /// 2	Cancel Sale
        /// 3	Sale Return
        /// 4	Cancel Return
        /// 5	Refund
        /// 6	Cash In
        /// 7	Cash Out
        /// 8	Open Shift
        /// 9	Close Shift
        /// 10	Open Till
        /// - Error counting money
        /// 12	Authorized by
        /// 13	Credit Card VOID
        /// 14	Sale No Print
        /// 15	Promotion
        /// 16	Bill
        /// 17 Printer
        /// </summary>
        public string receiptType { get; set; }

        /// <summary>
        /// เปลี่ยนสถานะ ใบเสร็จ Sale, SaleReturn
        /// Ref. Master File
        /// 0 Documented (Deafult)
        /// 1 Donation
        /// 2 Cancelled
        /// </summary>
        public string receiptStatus { get; set; }

        /// <summary>
        /// ใบเสร็จ ภาษี ต่อท้าย (FTTxnDocNo -> FTTxnDocNoABB)
        /// </summary>
        public string taxInvoice { get; set; }

        /// <summary>
        /// Free-form text with no format rule in this model. It stays null unless the caller sets
        /// it, and nothing here ties it to rdId or taxInvoice.
        /// </summary>
        public string refNo { get; set; }

        /// <summary>
        /// 15. ราคารวมไม่รวม Vat (FCTxnValue)
        /// </summary>
        public double totalExcVat { get; set; }

        /// <summary>
        /// 16. ราคารวม Vat (FCTxnVat)
        /// </summary>
        public double totalVat { get; set; }

        /// <summary>
        /// 17. ราคารวมรวม Vat (FCTxnTotAfDisChg)
        /// </summary>
        public double totalIncVat { get; set; }

        /// <summary>
        /// 18. ส่วนลดพิเศษไม่รวม Vat (FCTxnDisChgRd)
        /// </summary>
        public double extraDiscountExcVat { get; set; }

        /// <summary>
        /// 19. ส่วนลดพิเศษ Vat (FCTxnDisChgVat)
        /// </summary>
        public double extraDiscountVat { get; set; }

        /// <summary>
        /// 20. ส่วนลดพิเศษรวม Vat (FCTxnDisChgFinal)
        /// </summary>
        public double extraDiscountIncVat { get; set; }

        /// <summary>
        /// 21. ส่วนลดไม่รวม Vat (FCTxnDisChg?)
        /// </summary>
        public double discountExcVat { get; set; }

        /// <summary>
        /// 22. ส่วนลด Vat (FCTxnDisChg?Vat)
        /// </summary>
        public double discountVat { get; set; }

        /// <summary>
        /// 23. ส่วนลดรวม Vat (FCTxnDisChg?Final)
        /// </summary>
        public double discountIncVat { get; set; }

        /// <summary>
        /// 26. ส่วนลดเฉลี่ย (%) (FCTxnDisChgAvg)
        /// </summary>
        public double discountAvgPercent { get; set; }

        /// <summary>
        /// 27. Service charge ไม่รวม Vat (-)
        /// </summary>
        public double serviceChargeExcVat { get; set; }

        /// <summary>
        /// 28. Service charge Vat (-)
        /// </summary>
        public double serviceChargeVat { get; set; }

        /// <summary>
        /// 29. Service charge รวม Vat (-)
        /// </summary>
        public double serviceChargeIncVat { get; set; }

        /// <summary>
        /// 30. ยอดเงินสุทธิ ไม่รวม Vat (FCTxnValue - FCTxnDisChgRd + -)
        /// </summary>
        public double netExcVat { get; set; }

        /// <summary>
        /// 31. ยอดเงินสุทธิ Vat (FCTxnVat - FCTxnDisChgVat + -)
        /// </summary>
        public double netVat { get; set; }

        /// <summary>
        /// 32. ยอดเงินสุทธิ รวม Vat (FCTxnNetAmt + -)
        /// </summary>
        public double netIncVat { get; set; }

        /// <summary>
        /// อัตราค่า Vat ปัจจุบัน (FCXsdVatRate)
        /// </summary>
        public double vatRate { get; set; }

        /// <summary>
        /// 16. Text  "สองร้อยหกสิบหกบาทสามสิบห้าสตางค์ (-)
        /// </summary>
        public string totalText { get; set; }

        /// <summary>
        /// 36. เงินที่รับ  (FCXshCash)
        /// </summary>
        public double received { get; set; }

        /// <summary>
        /// เงินทอน  (FCXshChg)
        /// </summary>
        public double change { get; set; }

        /// <summary>
        /// 10. พนักงานที่บันทึก(ประจำ pos)   (FTXshAprCode)
        /// </summary>
        public string cashierId { get; set; }

        /// <summary>
        /// 11. พนักงานขาย (FTXshShfCode)
        /// </summary>
        public string salesId { get; set; }

        /// <summary>
        /// 12. รอบ Shift (FTXshShfCode)
        /// </summary>
        public string shift { get; set; }

        /// <summary>
        /// (FTXshCstName)
        /// </summary>
        public string customerName { get; set; }

        /// <summary>
        /// (FTXshPassportNo)
        /// </summary>
        public string passportNo { get; set; }

        /// <summary>
        /// (FTXshFlightNo)
        /// </summary>
        public string flightNo { get; set; }

        /// <summary>
        /// (FTXshTourCardNo)
        /// </summary>
        public string tourCardNo { get; set; }

        /// <summary>
        /// (FTXshNationality)
        /// </summary>
        public string nationality { get; set; }

        /// <summary>
        /// (FDXshFlightDateTime)
        /// </summary>
        public DateTime? flightDatetime { get; set; }

        /// <summary>
        /// (FDXshBirthDate)
        /// </summary>
        public DateTime? birthDate { get; set; }

        /// <summary>
        /// (FTCstSex)
        /// </summary>
        public string sex { get; set; }

        /// <summary>
        /// code (FTPdtCode)
        /// product code
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// (footer remark - new field)
        /// </summary>
        public string remarkFooter { get; set; }
        /// <summary>
        /// MacAdress
        /// </summary>
        public string macAddress { get; set; }

        /// <summary>
        /// CPU Serial No.
        /// </summary>
        public string cpuSerialNo { get; set; }

        /// <summary>
        /// TeldeVan dll version and InterfacePOS version
        /// </summary>
        public string fileDllVersion { get; set; }

        /// <summary>
        /// Ref. TaxInvoice No.
        /// </summary>
        public string cancelTaxInvoice { get; set; }

        /// <summary>
        /// Goes with cancelTaxInvoice. transactionDatetime and receiptDate fall back to
        /// DateTime.MinValue (0001-01-01) when left unset. This field is nullable, so a receipt
        /// that cancels nothing can leave it null instead of carrying a placeholder date. Readers
        /// must handle null before using its value.
        /// </summary>
        public DateTime? cancelTaxInvoiceDate { get; set; }

        /// <summary>
        /// POS name that goes with cancelTaxInvoice, kept apart from posName. Nothing here checks
        /// that the two match, so one receipt can name one POS for itself and another for the
        /// cancelled invoice. Null when not set.
        /// </summary>
        public string cancelTaxInvoicePosName { get; set; }

        /// <summary>
        /// Refund Sale Reason
        /// </summary>
        public string voidReason { get; set; }

        /// <summary>
        /// Tax Type is VATI/VATE
        /// </summary>
        public string vatType { get; set; }

        /// <summary>
        /// เงินปัดเศษ  (FCXshRnd)
        /// </summary>
        public double round { get; set; }

        /// <summary>
        /// เลขที่ใบ Booking
        /// </summary>
        public string rsvnRefNo { get; set; }

        /// <summary>
        /// เครื่อง POS ที่ทำรายการ Booking (FTPosCode)
        /// </summary>
        public string rsvnPosName { get; set; }

        /// <summary>
        /// วันที่ ทำการ Pickup สินค้า
        /// </summary>
        public DateTime? pickupDatetime { get; set; }

        #endregion
    }
}
