namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// roItem stays null when the reply carries no member detail, so check it before reading
    /// points.
    /// </summary>
    public class cmlResItemCstMember
    {
        /// <summary>
        /// รายละเอียดสมาชิก
        /// ของ method PntGetPoint
        /// </summary>
        public cmlResCstMember roItem { get; set; }

        /// <summary>
        /// cgm code / cst code
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// cgm name / cst name
        /// </summary>
        public string rtDesc { get; set; }
    }
}
