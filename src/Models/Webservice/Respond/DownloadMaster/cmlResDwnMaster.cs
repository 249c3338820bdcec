namespace TeldeVan.Models.Webservice.Respond.DownloadMaster
{
    /// <summary>
    /// This class has no access modifier, so it is internal and cannot be used outside this
    /// assembly, unlike cmlResDwnUrl.
    /// </summary>
    class cmlResDwnMaster
    {
        /// <summary>
        /// รายละเอียด link download
        /// </summary>
        public cmlResDwnUrl roItem { get; set; }

        /// <summary>
        /// code of master type
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// description of master type
        /// </summary>
        public string rtDesc { get; set; }
    }

    public class cmlResDwnUrl
    {
        public string rtDwnUrl { get; set; }
        public long? rnDwnID { get; set; }
    }
}
