/*
 * Empty promotion section; a non-null instance serializes as an empty JSON object.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSPromotion
    {
    }
}
