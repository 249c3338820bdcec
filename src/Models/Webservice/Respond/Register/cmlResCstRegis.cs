/*
 * Holds a registered customer's ID, key, business and contact fields, and cmlResRegister carries
 * it as roItem. It lacks the license group, name, image, API master and branch list found in
 * cmlResCstProfile.
 */
namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResCstRegis
    {
        public int rnRegID { get; set; }
        public string rtCstKey { get; set; }
        public string rtRegBusName { get; set; }
        public int rnRegQtyBch { get; set; }
        public string rtRegLicType { get; set; }
        public string rtRegBusType { get; set; }
        public string rtRegBusOth { get; set; }
        public string rtCstMail { get; set; }
        public string rtCstTel { get; set; }
    }
}
