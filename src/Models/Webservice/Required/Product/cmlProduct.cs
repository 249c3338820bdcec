/*
 * Two insert requests that share the agency code, language ID and updater fields. The first also
 * carries a name, remark and image; the second carries only a name.
 */
namespace TeldeVan.Models.Webservice.Required.Product
{
    public class cmlReqPdtTcgGrpInfIns
    {
        public string ptAgnCode { get; set; }
        public string ptTcgName { get; set; }
        public string ptTcgRmk { get; set; }
        /// <summary>
        /// Nullable, so an unset language ID stays null.
        /// </summary>
        public int? pnLngID { get; set; }
        public string ptTcgImg { get; set; }
        public string ptWhoUpd { get; set; }
    }

    public class cmlReqPdtUnitInfIns
    {
        public string ptAgnCode { get; set; }
        public string ptPunName { get; set; }
        public int? pnLngID { get; set; }
        public string ptWhoUpd { get; set; }
    }
}
