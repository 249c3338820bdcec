using System.Collections.Generic;

using TeldeVan.Models.Database;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model ที่จะเก็บค่าของ cTFNTCrdTopUp (Transaction Topup)
    /// </summary>
    public class cmlTFNTCrdTopUp
    {
        /// <summary>
        /// ค่าที่ต้องการบันทึกใน Transaction Topup HD
        /// </summary>
        public List<cmlTFNTCrdTopUpHD> aoTFNTCrdTopUpHD { get; set; }
        /// <summary>
        /// ค่าที่ต้องการบันทึกใน Transaction Topup DT
        /// </summary>
        public List<cmlTFNTCrdTopUpDT> aoTFNTCrdTopUpDT { get; set; }
        /// <summary>
        /// ค่าที่ต้องการบันทึกใน Transaction Topup RC
        /// </summary>
        public List<cmlTFNTCrdTopUpRC> aoTFNTCrdTopUpRC { get; set; }
        /// <summary>
        /// ค่าที่ต้องการบันทึกใน Transaction Topup PD
        /// </summary>
        public List<cmlTFNTCrdTopUpPD> aoTFNTCrdTopUpPD { get; set; }
        /// <summary>
        /// ค่าที่ต้องการบันทึกใน Transaction Topup Main
        /// </summary>
        public List<cmlTFNTCrdTopUp_> aoTFNTCrdTopUp { get; set; }
    }
}
