/*
 * A single document number makes up the whole request body.
 */
namespace TeldeVan.Models.Webservice.Required.PdtTnfWah
{
    public class cmlReqPdtTwo
    {
        public string ptXthDocNo { get; set; }
    }
}
