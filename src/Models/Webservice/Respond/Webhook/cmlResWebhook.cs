/*
 * Holds a webhook's ptID and ptContent as two plain strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Webhook
{
    public class cmlResWebhook
    {
        public string ptID { get; set; }
        public string ptContent { get; set; }
    
    }
}
