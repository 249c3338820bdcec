namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// These names lack the rt/ro prefix used elsewhere; keep them unchanged if the reply binds by
    /// name.
    /// </summary>
    public class cmlResErrorGetPoint
    {
        /// <summary>
        ///id ของ request
        /// </summary>
        public string requestId { get; set; }

        /// <summary>
        /// รายละเอียด error
        /// </summary>
        public cmlResPointGetError error { get; set; }
    }
}
