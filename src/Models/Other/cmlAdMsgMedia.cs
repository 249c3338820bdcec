using System;

using TeldeVan.Class;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับเก็บข้อมูล Ad, Msg, Media
    /// </summary>
    public class cmlAdMsgMedia
    {
        /// <summary>
        /// รหัส Ad (อ้างอิง)
        /// </summary>
        public string tAdvCode { get; set; }
        /// <summary>
        /// ประเภท Ad.
        /// </summary>
        public string tAdvType { get; set; }
        /// <summary>
        /// ชื่อ Ad.
        /// </summary>
        public string tAdvName { get; set; }
        /// <summary>
        /// ข้อความ Ad. (ไม่ได้ใช้ ต้องหาจากรหัส ตอนนี้ติดปัญหาความยาวที่ 16 Char.)
        /// </summary>
        public string tAdvMsg { get; set; }
        /// <summary>
        /// ประเภท Media. (1=Text, 2=Media, 3=Image)
        /// </summary>
        public int nMedType { get; set; }
        /// <summary>
        /// ประเภทไฟล์ Media. (1=Dir, 2=00.Ad, 3=jpg, 4=msg, 5=mp3, 6=mp4, 7=rar, 8=zip, 9=Web)
        /// </summary>
        public string tMedFileType { get; set; }
        /// <summary>
        /// Key ของ Ad. กำหนดการแสดงผล
        /// </summary>
        public string tMedKey { get; set; }
        /// <summary>
        /// ที่อยู่ Media ใน Server
        /// </summary>
        public string tFTMedPath { get; set; }
    }
}
