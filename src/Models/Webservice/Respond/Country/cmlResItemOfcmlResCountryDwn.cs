namespace TeldeVan.Models.Webservice.Respond.Country
{
    /// <summary>
    /// Wrapper for one country download; roItem is null when the reply has no detail.
    /// </summary>
    public class cmlResItemOfcmlResCountryDwn
    {
        /// <summary>
        /// รายละเอียดประเทศ
        /// </summary>
        public cmlResCountryDwn roItem { get; set; }

        /// <summary>
        /// ctyCode
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// ctyName
        /// </summary>
        public string rtDesc { get; set; }
    }
}
