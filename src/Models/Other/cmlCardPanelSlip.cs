using TeldeVan.Models.Database;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model ของ Header ใบเสร็จ
    /// </summary>
    public class cmlCfgSlipHD
    {
        /// <summary>
        /// รหัสตัวแทน
        /// </summary>
        public string tAgnCode { get; set; }
        /// <summary>
        /// Header Code
        /// </summary>
        public string tGshCode { get; set; }
        /// <summary>
        /// Header Name
        /// </summary>
        public string tGshName { get; set; }
        /// <summary>
        /// ลำดับการเรียงก่อน -> หลัง
        /// </summary>
        public long? nSeq { get; set; }
    }

    /// <summary>
    /// Model ของ Item
    /// </summary>
    public class cmlCfgSlipDT
    {
        /// <summary>
        /// รหัสตัวแทน
        /// </summary>
        public string tAgnCode { get; set; }
        /// <summary>
        /// Header Code
        /// </summary>
        public string tGshCode { get; set; }
        /// <summary>
        /// Header Name
        /// </summary>
        public string tGshName { get; set; }
        /// <summary>
        /// ลำดับการเรียง
        /// </summary>
        public long? nSeq { get; set; }
        /// <summary>
        /// Item Code
        /// </summary>
        public string tSubCode { get; set; }
        /// <summary>
        /// ความกว้าง
        /// </summary>
        public long? nLine { get; set; }
        /// <summary>
        /// ลำดับการเรียง Item
        /// </summary>
        public long? nDTSeq { get; set; }
    }
}
