namespace TeldeVan.Models.Webservice.Respond.Agency
{
    /// <summary>
    /// ความสัมพันธ์ระหว่างหน่วยงาน(สาขา) และภาษา
    /// TCNMAgn_L
    /// </summary>
    public class cmlResInfoAgencyLng
    {
        /// <summary>
        /// รหัสหน่วยงาน
        /// Common.Struct.gtAgnCode                         
        /// </summary>
        public string rtAgnCode { get; set; }

        /// <summary>
        /// local Ref คืออ้างอิงข้อมูลในเครื่อง
        /// TCNMLanguage
        /// </summary>
        public long rnLngID { get; set; }

        /// <summary>
        /// ชื่อหน่วยงาน(สาขา)
        /// </summary>
        public string rtAgnName { get; set; }

        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtAgnRmk { get; set; }
    }
}
