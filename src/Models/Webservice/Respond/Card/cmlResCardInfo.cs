/*
 * Carries five plain strings: function, filter, destination, source and data. ptData stays text,
 * so callers must parse any structure in it.
 */
namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary> สำหรับรับข้อมูล ตอน DwnCard ที่ร้านค้ากดดาวน์โหลดในเครื่อง AFC </summary>
    public class cmlResCardInfo
    {
        public string ptFunction { get; set; }
        public string ptFilter { get; set; }
        public string ptDest { get; set; }
        public string ptSource { get; set; }
        public string ptData { get; set; }
    }
}
