namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// This has the same wrapper shape as the other download replies; roItem is null when no detail
    /// comes back.
    /// </summary>
    public class cmlResItemOfcmlResCstDwn
    {
        /// <summary>
        /// รายละเอียดลูกค้า
        /// </summary>
        public cmlResCstDwn roItem { get; set; }

        /// <summary>
        /// cgp code
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// cgp name
        /// </summary>
        public string rtDesc { get; set; }
    }
}
