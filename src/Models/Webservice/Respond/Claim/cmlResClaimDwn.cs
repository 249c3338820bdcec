using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Claim
{
    /// <summary>
    /// One claim download: the header rows plus the detail lists that hang off them. Any list can
    /// be null when absent. Every row carries rtPchDocNo to tie it to its header, and each detail
    /// row also carries rnPcdSeqNo for its product line.
    /// </summary>
    public class cmlResClaimDwn
    {
        /// <summary>
        /// Header rows. Each row's rtPchDocNo is the key the other lists refer to.
        /// </summary>
        public List<cmlResInfoPdtClaimHD> aoPdtClaimHD { get; set; }
        public List<cmlResInfoPdtClaimHDCst> aoPdtClaimHDCst { get; set; }
        public List<cmlResInfoPdtClaimHDDocRef> aoPdtClaimHDDocRef { get; set; }
        /// <summary>
        /// Product lines. rtPchDocNo plus rnPcdSeqNo picks out each one, and the receipt, return,
        /// supplier and warranty rows all carry the same pair.
        /// </summary>
        public List<cmlResInfoPdtClaimDT> aoPdtClaimDT { get; set; }
        /// <summary>
        /// Receipt rows. They share rnWrnSeq with the warranty rows of the same document.
        /// </summary>
        public List<cmlResInfoPdtClaimDTRcv> aoPdtClaimDTRcv { get; set; }
        /// <summary>
        /// Return rows. rnWrnSeq and rnRcvSeq name a warranty row and a receipt row, so resolving a
        /// return needs both of those lists.
        /// </summary>
        public List<cmlResInfoPdtClaimDTRet> aoPdtClaimDTRet { get; set; }
        /// <summary>
        /// Supplier rows, keyed by document number, product line and rtSplCode.
        /// </summary>
        public List<cmlResInfoPdtClaimDTSpl> aoPdtClaimDTSpl { get; set; }
        /// <summary>
        /// Warranty rows. rnWrnSeq is an int here, while the receipt and return rows hold it as
        /// long, so matches compare across types.
        /// </summary>
        public List<cmlResInfoPdtClaimDTWrn> aoPdtClaimDTWrn { get; set; }
    }

    /// <summary>
    /// One product line of a claim. rnPcdSeqNo is non-nullable, so an absent sequence reads as 0.
    /// Quantities, factor, distances and days are nullable and stay null when absent, so check them
    /// before any arithmetic.
    /// </summary>
    public class cmlResInfoPdtClaimDT
    {
        /// <summary>
        /// เลขที่เอกสารคำขอเคลม
        /// </summary>
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// ตำดับที่สินค้า
        /// </summary>
        public long rnPcdSeqNo { get; set; }
        /// <summary>
        /// รหัสสินค้า
        /// </summary>
        public string rtPdtCode { get; set; }
        /// <summary>
        /// ชื่อสินค้า
        /// </summary>
        public string rtPcdPdtName { get; set; }
        /// <summary>
        /// รหัส Unit
        /// </summary>
        public string rtPunCode { get; set; }
        /// <summary>
        /// ชื่อ Unit
        /// </summary>
        public string rtPunName { get; set; }
        /// <summary>
        /// อัตรา Factor
        /// </summary>
        public decimal? rcPcdFactor { get; set; }
        /// <summary>
        /// รหัสบาร์โค้ด
        /// </summary>
        public string rtPcdBarCode { get; set; }
        /// <summary>
        /// จำนวน
        /// </summary>
        public decimal? rcPcdQty { get; set; }
        /// <summary>
        /// จำนวนทั้งหมด
        /// </summary>
        public decimal? rcPcdQtyAll { get; set; }
        /// <summary>
        /// เลขที่เอกสารอ้งอิง
        /// </summary>
        public string rtPcdRefDoc { get; set; }
        /// <summary>
        /// วันที่เอกสาร Ref
        /// </summary>
        public DateTime? rdPcdRefDocDate { get; set; }
        /// <summary>
        /// รหัสคลัง
        /// </summary>
        public string rtWahCode { get; set; }
        /// <summary>
        /// ระยะทาง
        /// </summary>
        public decimal? rcPsvWaDistance { get; set; }
        /// <summary>
        /// ระยะเวลา
        /// </summary>
        public int? rnPsvWaQtyDay { get; set; }
        /// <summary>
        /// เงื่อนไข การเคลม
        /// </summary>
        public string rtPsvWaCond { get; set; }
        /// <summary>
        /// ระยะทางสุดท้าย
        /// </summary>
        public decimal? rcPcdLastDistance { get; set; }
        /// <summary>
        /// สถานะการเคลม
        /// </summary>
        public string rtPcdStaClaim { get; set; }
        /// <summary>
        /// พนักงานอนุมัติเคลม
        /// </summary>
        public string rtPcdUsrClaimApv { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtPcdRmk { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        /// รหัสบริษัท
        /// </summary>
        public string rtAgnCode { get; set; }
    }

    /// <summary>
    /// Receipt row. rnRcvSeq is an int here but a long in cmlResInfoPdtClaimDTRet, so a lookup from
    /// a return row needs a widening compare.
    /// </summary>
    public class cmlResInfoPdtClaimDTRcv
    {
        /// <summary>
        /// เลขที่เอกสารคำขอเคลม
        /// </summary>
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// ตำดับที่สินค้า
        /// </summary>
        public long rnPcdSeqNo { get; set; }
        /// <summary>
        /// Shares its name with cmlResInfoPdtClaimDTWrn.rnWrnSeq, which is an int; an absent value
        /// reads as 0.
        /// </summary>
        public long rnWrnSeq { get; set; }
        /// <summary>
        /// ตำดับที่สินค้า
        /// </summary>
        public int rnRcvSeq { get; set; }
        /// <summary>
        /// รหัส Supplier
        /// </summary>
        public string rtSplCode { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง TwO
        /// </summary>
        public string rtPcdRefTwo { get; set; }
        /// <summary>
        /// รหัสสินค้า
        /// </summary>
        public string rtRcvPdtCode { get; set; }
        /// <summary>
        /// จำนวนสินค้า
        /// </summary>
        public decimal? rcRcvPdtQty { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtRcvRmk { get; set; }
        /// <summary>
        /// วันที่เอกสาร
        /// </summary>
        public DateTime? rdRcvDate { get; set; }
        /// <summary>
        /// รหัสพนักงาน
        /// </summary>
        public string rtRcvUsrCode { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง Twi
        /// </summary>
        public string rtRcvRefTwi { get; set; }
        /// <summary>
        /// เอกสาร Twi วันที่
        /// </summary>
        public DateTime? rdRcvRefDate { get; set; }
        /// <summary>
        /// รหัสบริษัท
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
    }

    /// <summary>
    /// Return row. Its three sequence fields are non-nullable, so absent ones read as 0.
    /// rtRetStaGenCNDN is a text code, compared as "1" or "2".
    /// </summary>
    public class cmlResInfoPdtClaimDTRet
    {
        /// <summary>
        /// เลขที่เอกสารคำขอเคลม
        /// </summary>
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// รหัสอ้างอิงไปที่ Grid ด้านล่าง
        /// </summary>
        public long rnWrnSeq { get; set; }
        /// <summary>
        /// รหัสด้านล่าง grid
        /// </summary>
        public long rnRcvSeq { get; set; }
        /// <summary>
        /// ลำดับที่ 
        /// </summary>
        public int rnRetSeq { get; set; }
        /// <summary>
        /// รหัสผู้จำหน่าย
        /// </summary>
        public string rtCstCode { get; set; }
        /// <summary>
        /// จำนวนสินค้า
        /// </summary>
        public decimal? rcRetPdtQty { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtRetRmk { get; set; }
        /// <summary>
        /// พนักงาน
        /// </summary>
        public string rtRetUsrCode { get; set; }
        /// <summary>
        /// วันที่เอกสาร
        /// </summary>
        public DateTime? rdRetDate { get; set; }
        /// <summary>
        /// สถานะ Generate CNDN Claim  1 - CN , 2 - PN
        /// </summary>
        public string rtRetStaGenCNDN { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง
        /// </summary>
        public string rtRetRefDoc { get; set; }
        /// <summary>
        /// เอกสาร Ref วันที่
        /// </summary>
        public DateTime? rdRetRefDate { get; set; }
        /// <summary>
        /// รหัสบริษัท
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง 2
        /// </summary>
        public string rtRetRefDoc2 { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง 2 วันที่
        /// </summary>
        public DateTime? rdRetRefDate2 { get; set; }
        /// <summary>
        /// ลำดับที่
        /// </summary>
        public long rnPcdSeqNo { get; set; }
    }

    /// <summary>
    /// Supplier row for a product line. Pickup quantity and all dates are nullable and stay null
    /// when absent. Status and reference fields are text.
    /// </summary>
    public class cmlResInfoPdtClaimDTSpl
    {
        /// <summary>
        /// เลขที่เอกสารคำขอเคลม
        /// </summary>
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// ตำดับที่สินค้า
        /// </summary>
        public long rnPcdSeqNo { get; set; }
        /// <summary>
        /// รหัส Supplier
        /// </summary>
        public string rtSplCode { get; set; }
        /// <summary>
        /// วันที่ต้องการ
        /// </summary>
        public DateTime? rdPcdDateReq { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtPcdPdtRmk { get; set; }
        /// <summary>
        /// สถานะ Pickup
        /// </summary>
        public string rtPcdStaPick { get; set; }
        /// <summary>
        /// เอกสารอ้างอิงสำหรับ Pickup
        /// </summary>
        public string rtPcdPdtPick { get; set; }
        /// <summary>
        /// จำนวนที่ Pickup
        /// </summary>
        public decimal? rcPcdQtyPick { get; set; }
        /// <summary>
        /// รหัสคลัง
        /// </summary>
        public string rtWahCode { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง TwX
        /// </summary>
        public string rtPcdRefTwx { get; set; }
        /// <summary>
        /// เอกสาร TwX วันที่
        /// </summary>
        public DateTime? rdPcdRefTwxDate { get; set; }
        /// <summary>
        /// วันที่ ได้รับเอกสาร
        /// </summary>
        public DateTime? rdPcdSplGetDate { get; set; }
        /// <summary>
        /// พนักงานรับเอกสาร
        /// </summary>
        public string rtPctSplStaff { get; set; }
        /// <summary>
        /// หมายเหตุรับเอกสาร
        /// </summary>
        public string rtPcdSplRmk { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง Two
        /// </summary>
        public string rtPcdRefTwo { get; set; }
        /// <summary>
        /// เอกสาร Two วันที่
        /// </summary>
        public DateTime? rdPcdRefDate { get; set; }
        /// <summary>
        /// รหัสบริษัท
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }

    }

    /// <summary>
    /// Warranty row. rcWrnPercent, rcWrnDNCNAmt and rcWrnPdtQty are all nullable, so check each one
    /// before any calculation. rnWrnSeq is non-nullable and reads as 0 when absent.
    /// </summary>
    public class cmlResInfoPdtClaimDTWrn
    {
        /// <summary>
        /// เลขที่เอกสารคำขอเคลม
        /// </summary>
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// อ้างอิง นำไปใส่ในด้าน DTRET
        /// </summary>
        public long rnPcdSeqNo { get; set; }
        /// <summary>
        /// ลำดับที่
        /// </summary>
        public int rnWrnSeq { get; set; }
        /// <summary>
        /// รหัส Supplier
        /// </summary>
        public string rtSplCode { get; set; }
        /// <summary>
        /// เอกสารอ้างอิง Two
        /// </summary>
        public string rtPcdRefTwo { get; set; }
        /// <summary>
        /// เลขที่เอกสารที่ทำรายการ
        /// </summary>
        public string rtWrnRefDoc { get; set; }
        /// <summary>
        /// อัตราเปอร์เซน การ Clame
        /// </summary>
        public decimal? rcWrnPercent { get; set; }
        /// <summary>
        /// จำนวนเงินจาก ใบ DN, CN
        /// </summary>
        public decimal? rcWrnDNCNAmt { get; set; }
        /// <summary>
        /// รหัสสินค้า ที่ไม่ใช่ CN, DN
        /// </summary>
        public string rtWrnPdtCode { get; set; }
        /// <summary>
        /// จำนวนสินค้า ในส่วนมี สินค้าสลับ
        /// </summary>
        public decimal? rcWrnPdtQty { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtWrnRmk { get; set; }
        /// <summary>
        /// รหัส User
        /// </summary>
        public string rtWrnUsrCode { get; set; }
        /// <summary>
        /// วันที่เอกสาร
        /// </summary>
        public DateTime? rdWrnDate { get; set; }
        /// <summary>
        /// รหัสบริษัท
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
    }

    /// <summary>
    /// Claim header keyed by rtPchDocNo within an agency and branch. rtPchStaApv and rtPchStaDocAct
    /// may be null, so test for null before comparing them with text codes such as "1" or "4".
    /// rnPchDocPrint is nullable, so a missing print count is null, not 0.
    /// </summary>
    public class cmlResInfoPdtClaimHD
    {
        /// <summary>
        /// รหัสบริษัท
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// วันที่ เอกสาร
        /// </summary>
        public DateTime? rdPchDocDate { get; set; }
        /// <summary>
        /// รหัสผู้ขาย
        /// </summary>
        public string rtCstCode { get; set; }
        /// <summary>
        /// รหัสผู้ทำรายการ
        /// </summary>
        public string rtUsrcode { get; set; }
        /// <summary>
        /// รหัสพนักงานอนุมัติ
        /// </summary>
        public string rtPchUsrApv { get; set; }
        /// <summary>
        /// จำนวนพิมพ์เอกสาร
        /// </summary>
        public long? rnPchDocPrint { get; set; }
        /// <summary>
        /// ไมล์รถ
        /// </summary>
        public decimal? rcXshCarMileage { get; set; }
        /// <summary>
        /// ระดับน้ำมัน
        /// </summary>
        public string rtXshCarFuel { get; set; }
        /// <summary>
        /// รหับเหตุผล
        /// </summary>
        public string rtRsnCode { get; set; }
        /// <summary>
        /// สถานะเอกสาร (Default 1)
        /// </summary>
        public string rtPchStaDoc { get; set; }
        /// <summary>
        /// สถานะ ประมวลผล
        /// </summary>
        public string rtPchStaPrcDoc { get; set; }
        /// <summary>
        /// หมายเหต0ุ
        /// </summary>
        public string rtPchRmk { get; set; }
        /// <summary>
        /// สถานะอนุมัติ Null/1 (Default Null)
        /// </summary>
        public string rtPchStaApv { get; set; }
        /// <summary>
        /// สถานะเอกสาร  null/1/4 (Default null)
        /// </summary>
        public string rtPchStaDocAct { get; set; }
        /// <summary>
        /// Last Update
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// Last Update By
        /// </summary>
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// Last Create
        /// </summary>
        public DateTime? rdCreateOn { get; set; }
        /// <summary>
        /// Last Create By
        /// </summary>
        public string rtCreateBy { get; set; }
    }
}
