namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// rnLngID is a non-nullable int, so a missing language reads as 0, which matches none of the
    /// listed codes.
    /// </summary>
    public class cmlResInfoCstRFIDLng
    {
        /// <summary>
        /// รหัสลูกค้า
        /// </summary>
        public string rtCstCode { get; set; }

        /// <summary>
        /// Rfid
        /// </summary>
        public string rtCstID { get; set; }

        /// <summary>
        /// 1 - English
        /// 2 - ไทย
        /// 3 - พม่า
        /// </summary>
        public int rnLngID { get; set; }

        /// <summary>
        /// ชื่อ rfid
        /// </summary>
        public string rtCrfName { get; set; }
    }
}
