/*
 * Registration requests. Activation sends a customer key, UUID, device mode and type, and a branch
 * reference; the license check sends only the key.
 */
namespace TeldeVan.Models.Webservice.Required.Register
{
    public class cmlReqActivate
    {
        public string ptCstKey { get; set; }
        public string ptUUID { get; set; }
        public string ptModeDevice { get; set; }
        public string ptModeType { get; set; }
        public string ptCbrRefBch { get; set; }
    }

    public class cmlReqChkLicActive
    {
        public string ptCstKey { get; set; }
    }
    /// <summary>
    /// Registration details; pnRegQtyBch is a non-nullable int, so it reads 0 when unset.
    /// </summary>
    public class cmlDataRegister
    {
        public string ptRegBusName { get; set; }
        public int pnRegQtyBch { get; set; }
        public string ptRegLicType { get; set; }
        public string ptRegBusType { get; set; }
        public string ptRegBusCode { get; set; }
        public string ptRegPackCode { get; set; }
        public string ptCstMail { get; set; }
        public string ptCstTel { get; set; }
    }
}
