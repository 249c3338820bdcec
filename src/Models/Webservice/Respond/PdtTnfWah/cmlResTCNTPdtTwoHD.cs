using System;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.PdtTnfWah
{
    /// <summary>
    /// ข้อมูลปราการใบโอนสินค้าระหว่างคลัง TCNTPdtTwoHD
    /// </summary>
    public class cmlResTCNTPdtTwoHD
    {
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }

        /// <summary>
        /// รหัสเอกสาร IVT
        /// </summary>
        public string rtXthDocNo { get; set; }

        /// <summary>
        /// ประเภทเอกสาร >> เพิ่ม = 1,คืน = 6 >> ลบ = 9,เบิก = 10,สลับ = 11
        /// </summary>
        public int? rnXthDocType { get; set; }

        /// <summary>
        /// เหตุผล (รหัสเหตุผลการปรับสต๊อก)
        /// </summary>
        public string rtXthRsnType { get; set; }

        /// <summary>
        /// วันที่เอกสาร
        /// </summary>
        public DateTime? rdXthDocDate { get; set; }

        /// <summary>
        /// VAT (รวมใน=1,แยกนอก=2,นอก VAT=3)
        /// </summary>
        public string rtXthVATInOrEx { get; set; }

        /// <summary>
        /// รหัสส่วนลดท้ายบิล
        /// </summary>
        public string rtDptCode { get; set; }

        /// <summary>
        /// รหัสผู้ขาย
        /// </summary>
        public string rtXthMerCode { get; set; }

        /// <summary>
        /// รหัสสาขา(จาก)
        /// </summary>
        public string rtXthShopFrm { get; set; }

        /// <summary>
        /// รหัสสาขา(ไป)
        /// </summary>
        public string rtXthShopTo { get; set; }

        /// <summary>
        /// รหัสคลังที่(จาก)
        /// </summary>
        public string rtXthWhFrm { get; set; }

        /// <summary>
        /// รหัสคลังที่(ไป)
        /// </summary>
        public string rtXthWhTo { get; set; }

        /// <summary>
        /// รหัสเครื่อะที่(จาก)
        /// </summary>
        public string rtXthPosFrm { get; set; }

        /// <summary>
        /// รหัสเครื่อะที่(ไป)
        /// </summary>
        public string rtXthPosTo { get; set; }

        /// <summary>
        /// รหัสผู้จำหน่าย
        /// </summary>
        public string rtSplCode { get; set; }

        /// <summary>
        /// อื่นๆ
        /// </summary>
        public string rtXthOther { get; set; }

        /// <summary>
        /// ผู้สร้างเอกสาร
        /// </summary>
        public string rtUsrCode { get; set; }

        /// <summary>
        /// ผู้ขาย
        /// </summary>
        public string rtSpnCode { get; set; }

        /// <summary>
        /// ผู้อนุมัติ
        /// </summary>
        public string rtXthApvCode { get; set; }

        /// <summary>
        /// เลขที่อ้างอิงภายนอก
        /// </summary>
        public string rtXthRefExt { get; set; }

        /// <summary>
        /// วันที่ของเลขที่อ้างอิงภายนอก
        /// </summary>
        public DateTime? rdXthRefExtDate { get; set; }

        /// <summary>
        /// เลขที่อ้างอิงภายใน
        /// </summary>
        public string rtXthRefInt { get; set; }

        /// <summary>
        /// วันที่ของเลขที่อ้างอิงภายใน
        /// </summary>
        public DateTime? rdXthRefIntDate { get; set; }

        /// <summary>
        /// การพิมพ์เอกสาร
        /// </summary>
        public int? rnXthDocPrint { get; set; }

        /// <summary>
        /// ยอดรวมสุทธิ
        /// </summary>
        public decimal? rcXthTotal { get; set; }

        /// <summary>
        /// ภาษีมูลค่าเพิ่ม
        /// </summary>
        public decimal? rcXthVat { get; set; }

        /// <summary>
        /// ยอดที่คิดภาษี
        /// </summary>
        public decimal? rcXthVatable { get; set; }

        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtXthRmk { get; set; }

        /// <summary>
        /// สถานะเอกสาร
        /// </summary>
        public string rtXthStaDoc { get; set; }

        /// <summary>
        /// สถาณะอนุมัติ
        /// </summary>
        public string rtXthStaApv { get; set; }

        /// <summary>
        /// สถานะการปรับปรุงสต๊อก
        /// </summary>
        public string rtXthStaPrcStk { get; set; }

        /// <summary>
        /// สถานะลบใน MQ
        /// </summary>
        public string rtXthStaDelMQ { get; set; }

        /// <summary>
        /// สถานะการใช้งานของเอกสาร
        /// </summary>
        public int? rnXthStaDocAct { get; set; }

        /// <summary>
        /// สถานะอ้างอิง
        /// </summary>
        public int? rnXthStaRef { get; set; }

        /// <summary>
        /// เหตุผลในการอ้างอิง
        /// </summary>
        public string rtRsnCode { get; set; }

        /// <summary>
        /// Service Insert Update date/time
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }

        /// <summary>
        /// Service Insert Update name
        /// </summary>
        public string rtLastUpdBy { get; set; }

        /// <summary>
        /// Service create data date/time
        /// </summary>
        public DateTime? rdCreateOn { get; set; }

        /// <summary>
        /// Service create data name
        /// </summary>
        public string rtCreateBy { get; set; }
    }

    /// <summary>
    /// ข้อมูลปราการใบโอนสินค้าระหว่างคลัง อ้างอิง TCNTPdtTwoHDRef
    /// </summary>
    public class cmlResTCNTPdtTwoHDRef
    {
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }

        /// <summary>
        /// รหัสเอกสาร IVT
        /// </summary>
        public string rtXthDocNo { get; set; }

        /// <summary>
        /// ชื่อผู้รับ
        /// </summary>
        public string rtXthCtrName { get; set; }

        /// <summary>
        /// วันที่รับสินค้า
        /// </summary>
        public DateTime? rdXthTnfDate { get; set; }

        /// <summary>
        /// เลขทะเบียนรถ
        /// </summary>
        public string rtXthRefTnfID { get; set; }

        /// <summary>
        /// รหัสรถ
        /// </summary>
        public string rtXthRefVehID { get; set; }

        /// <summary>
        /// จำนวน
        /// </summary>
        public string rtXthQtyAndTypeUnit { get; set; }

        /// <summary>
        /// ที่อยู่จัดส่ง
        /// </summary>
        public int? rnXthShipAdd { get; set; }

        /// <summary>
        /// รหัสบริษัทขนส่ง
        /// </summary>
        public string rtViaCode { get; set; }
    }
}
