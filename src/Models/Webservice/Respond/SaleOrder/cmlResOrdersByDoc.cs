using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SaleOrder
{
    /// <summary>
    /// Answer of /SaleOrder/OrdersByDoc: "001" with the order, "800" no data.
    /// </summary>
    public class cmlResOrdersByDoc
    {
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
        public cmlDataOrdersByDoc roItem { get; set; }
    }

    /// <summary>
    /// One sale order by document: its header rows (TARTSoHD).
    /// </summary>
    public class cmlDataOrdersByDoc
    {
        public List<cmlDataSoHD> aoTARTSoHD { get; set; }
    }

    /// <summary>
    /// Header of a sale order (TARTSoHD).
    /// </summary>
    public class cmlDataSoHD
    {
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string rtXshDocNo { get; set; }

        /// <summary>
        /// สถานะประมวลผลเอกสาร ("7" = ปิดแล้ว)
        /// </summary>
        public string rtXshStaPrcDoc { get; set; }
    }
}
