/*
 * Holds one branch's name and remark in one language, with the branch code and a numeric rnLngID
 * beside them.
 */
namespace TeldeVan.Models.Webservice.Respond.Branch
{
    public class cmlResInfoBchLng
    {
        public string rtBchCode { get; set; }
        public int rnLngID { get; set; }
        public string rtBchName { get; set; }
        public string rtBchRmk { get; set; }
    }
}
