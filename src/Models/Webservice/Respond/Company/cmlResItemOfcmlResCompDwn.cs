namespace TeldeVan.Models.Webservice.Respond.Company
{
    /// <summary>
    /// Wrapper for one company download; roItem is null when the reply has no detail.
    /// </summary>
    public class cmlResItemOfcmlResCompDwn
    {
        /// <summary>
        /// รายละเอียด company
        /// </summary>
        public cmlResCompDwn roItem { get; set; }

        /// <summary>
        /// acn code
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// acn name
        /// </summary>
        public string rtDesc { get; set; }
    }
}
