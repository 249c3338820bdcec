namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model Get URL
    /// </summary>
    public class cmlGetURL
    {
        /// <summary>
        /// URL Group
        /// </summary>
        public string tUrlGroup { get; set; }
        /// <summary>
        /// URL Url name
        /// </summary>
        public string tUrlName { get; set; }
        /// <summary>
        /// URL path
        /// </summary>
        public string tUrl { get; set; }
    }
}
