/*
 * Holds four strings, rtBchCode, rtRdhDocNo, rtClvCode and rtRdhStaType, with no logic or
 * defaults.
 */
using TeldeVan.Models.Webservice.Respond.Register;

namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    public class cmlResInfoRedeemHDCstLev
    {
        public string rtBchCode { get; set; }
        public string rtRdhDocNo { get; set; }
        public string rtClvCode { get; set; }
        public string rtRdhStaType { get; set; }
    }
}
