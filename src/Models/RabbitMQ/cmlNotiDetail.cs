/*
 * Ten string auto-properties with no logic, each null until it is set.
 */
namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// One notification of a cmlNotification message.
    /// </summary>
    public class cmlNotiDetail
    {
        public string ptNotID { get; set; }
        public string ptNotCode { get; set; }
        public string ptNotTypeName { get; set; }
        public string ptAgnCode { get; set; }
        public string ptNotBchRef { get; set; }
        public string ptNotDocRef { get; set; }
        /// <summary>
        /// Despite its pd prefix this is a string, so the date arrives unparsed and any conversion
        /// is left to the reader.
        /// </summary>
        public string pdNotDate { get; set; }
        public string ptNotDesc1 { get; set; }
        public string ptNotDesc2 { get; set; }
        public string ptNotUrlRef { get; set; }
    }
}
