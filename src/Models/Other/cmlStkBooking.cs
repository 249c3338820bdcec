using System.Collections.Generic;

using TeldeVan.Models.Database;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model ที่จะเก็บค่าของ STKBooking
    /// </summary>
    public class cmlStkBooking
    {
        /// <summary>
        /// ค่าที่ต้องการบันทึกใน STKBooking
        /// </summary>
        public List<cmlTSVTStkBooking> aoTSVTStkBooking { get; set; }
        /// <summary>
        /// ค่าของ STKBooking ที่ต้องการ update
        /// </summary>
        public List<string> atRefDocNo { get; set; }
    }
}
