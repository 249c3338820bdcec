namespace TeldeVan.Models.Webservice.Respond.Channel
{
    /// <summary> Class Information Channel Language for Respond </summary>
    public class cmlResInfoChannelLng
    {
        public string rtChnCode { get; set; }
        /// <summary>
        /// This is nullable here, unlike the int language IDs of the card and branch rows.
        /// </summary>
        public int? rnLngID { get; set; }
        public string rtChnName { get; set; }
        public string rtChnRmk { get; set; }
    }

}
