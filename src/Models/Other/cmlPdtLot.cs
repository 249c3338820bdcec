using TeldeVan.Models.Database;
using System;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับเก็บ Lot Product
    /// </summary>
   public class cmlPdtLot
    {
        /// <summary>
        /// ของไฟล์คือ FTLotNo (Default เว้นว่างไว้)
        /// </summary>
        public string tLotNo { get; set; }
        /// <summary>
        /// ของไฟล์คือ FTLotBatchNo (ให้ผู้สร้างรายการเป็นคนใส่เอง)
        /// </summary>
        public string tBatchNo { get; set; }
        /// <summary>
        /// จำนวนสินค้า
        /// </summary>
        public decimal cQty { get; set; }
        /// <summary>
        /// ลำดับ Lot (Default เว้นว่างไว้ แล้วแต่ Controller จัดการ)
        /// </summary>
        public int nSeqNo { get; set; }

        #region  Return
        /// <summary>
        /// จำนวนที่รับ
        /// </summary>
        public decimal cQtyReturn { get; set; }
        /// <summary>
        /// สาขา 
        /// </summary>
        public string tBchCode { get; set; }
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string tDocNo { get; set; }
        /// <summary>
        /// Serial Product
        /// </summary>
        public string tSerial { get; set; }
        /// <summary>
        /// สถานะ Return
        /// </summary>
        public string tStaRet { get; set; }
        #endregion

        #region TCNMPdtLot
        /// <summary>
        /// รหัสสินค้าอ้างอิง
        /// </summary>
        public string FTLotNo { get; set; }

        /// <summary>
        /// รหัสรุ่นการผลิต
        /// </summary>
        public string FTLotBatchNo { get; set; }

        /// <summary>
        /// ต้นทุน
        /// </summary>
        public decimal FCPdtCost { get; set; }

        /// <summary>
        /// วันที่ผลิตสินค้า
        /// </summary>
        public DateTime FDPdtDateMFG { get; set; }

        /// <summary>
        /// วันที่หมดอายุสินค้า
        /// </summary>
        public DateTime FDPdtDateEXP { get; set; }

        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string FTLotRemark { get; set; }


        /// <summary>
        /// ปองสินค้า ปี ค.ศ.
        /// </summary>
        public string FTLotYear { get; set; }
        #endregion
    }
}
