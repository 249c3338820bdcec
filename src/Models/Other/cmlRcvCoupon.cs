using TeldeVan.Class;
using System;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Coupon tender settings row. FCRcvPayMin and FCRcvPayMax are nullable, so either bound may be
    /// absent.
    /// </summary>
    public class cmlRcvCoupon
    {
        /// <summary>
        /// Sequence ตามการอนุโลม
        /// </summary>
        public int FNGdtUsrSeq { get; set; }

        /// <summary>
        /// รหัสรายการ
        /// </summary>
        public string FTRcvCode { get; set; }

        /// <summary>
        /// รูปแบบ อ้างอิง
        /// </summary>
        public string FTFmtCode { get; set; }

        /// <summary>
        /// สถานะ อนุญาต คืน
        /// </summary>
        public string FTAppStaAlwRet { get; set; }

        /// <summary>
        /// สถานะ อนุญาติ รายการล่าสุด
        /// </summary>
        public string FTAppStaAlwCancel { get; set; }

        /// <summary>
        /// สถานะ ให้ Key บังคับจ่าย ใบสุดท้าย
        /// </summary>
        public string FTAppStaPayLast { get; set; }


        public string FTSysCode { get; set; }

        /// <summary>
        /// ชื่อ Prometion
        /// </summary>
        public string FTGdtCallByName { get; set; }

        /// <summary>
        /// ชื่อ ปุ่ม
        /// </summary>
        public string FTGdtName { get; set; }

        /// <summary>
        /// ปุ่ม System Use
        /// </summary>
        public string FTGdtSysUse { get; set; }

        /// <summary>
        /// หน้า ปุ่มการทำงาน
        /// </summary>
        public string FTKbdScreen { get; set; }

        /// <summary>
        /// ฟังก์ การทำงาน
        /// </summary>
        public string FTSysKeyFunc { get; set; }


        /// <summary>
        /// รุปภาพ หรือ Logo
        /// </summary>
        public string FTImgObj { get; set; }

        /// <summary>
        /// การตรวจสอบวันหมดอายุชองรางวัล
        /// </summary>
        private string tC_LicStartFinish;
        /// <summary>
        /// The setter expects the encrypted text. The backing field and the getter hold the
        /// decrypted text. Copying this property from one instance to another therefore passes
        /// plaintext into the decryptor.
        /// </summary>
        public string FTLicStartFinish
        {
            get { return tC_LicStartFinish; }
            set
            {
                // Null and empty values skip decryption and are stored as given.
                if (!String.IsNullOrEmpty(value))
                {
                    // Decrypts with CBC mode and PKCS7 padding on every assignment. Only the
                    // result is kept, and the encrypted input is not retained.
                    tC_LicStartFinish = new cEncryptDecrypt("2").C_CALtDecrypt(value, 128, 128, System.Security.Cryptography.CipherMode.CBC, System.Security.Cryptography.PaddingMode.PKCS7);
                }
                else
                {
                    tC_LicStartFinish = value;
                }
            }
        }

        /// <summary>
        /// อักษรนำหน้าคูปอง
        /// </summary>
        public string FTCphFmtPrefix { get; set; }

        /// <summary>
        /// ความยาวคูปอง
        /// </summary>
        public int FNCphFmtLen { get; set; }

        /// <summary>
        /// เลขอ้างอิง ภายนอก
        /// </summary>
        public string FTRcvRefExt { get; set; }

        /// <summary>
        /// เลขอ้างอิง เอกสาร
        /// </summary>
        public string FTRcvRefDoc { get; set; }

        /// <summary>
        /// เลขอ้างอิง รหัสพิมพ์ภาษี
        /// </summary>
        public string FTRcvRefEdc { get; set; }

        /// <summary>
        /// ประเภท เงินสด เครดิต
        /// </summary>
        public string FTRcvStaCshOrCrd { get; set; }


        /// <summary>
        /// ระหัสตัว POST API
        /// </summary>
        public string FTObjCode { get; set; }

        /// <summary>
        /// ยอดรับการจ่ายเงิน
        /// </summary>
        public Decimal? FCRcvPayMin { get; set; }

        /// <summary>
        /// ยอดจ่าบการจ่ายเงิน
        /// </summary>
        public decimal? FCRcvPayMax { get; set; }
    }
}
