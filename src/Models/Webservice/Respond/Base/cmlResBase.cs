/*
 * Common base that holds rtCode and rtDesc as public fields, not properties.
 */
namespace TeldeVan.Models.Webservice.Respond.Base
{
    public class cmlResBase
    {
        public string rtCode;
        public string rtDesc;
    }
}
