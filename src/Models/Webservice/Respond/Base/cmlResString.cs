/*
 * Adds a single string rtData next to the inherited rtCode and rtDesc fields.
 */
namespace TeldeVan.Models.Webservice.Respond.Base
{
    public class cmlResString : cmlResBase
    {
        public string rtData;
    }
}
