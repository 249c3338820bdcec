namespace TeldeVan.Models.Webservice.Required.Customer
{
    /// <summary>
    /// Parameter for CstCreditAPI
    /// </summary>
    public class cmlReqCstCredit
    {
        /// <summary>
        /// CST Code
        /// </summary>
        public string ptCstCode { get; set; }
        /// <summary>
        /// Nullable, so the amount can be omitted as null instead of zero.
        /// </summary>
        public decimal? pcReqAmt { get; set; }
    }
}
