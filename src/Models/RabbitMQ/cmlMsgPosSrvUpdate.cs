/*
 * cmlMsgPosSrvUpdate bundles three message parts into one object: a header, a detail list and a
 * target list. cmlMsgMQtoPos is a separate flat message with agency, branch and POS codes plus
 * JSON and zip URLs.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgPosSrvUpdate
    {
        public cmlMsgDataDocHD aDataDocHD { get; set; }
        public cmlMsgDataDocDT aDataDocDT { get; set; }
        public cmlMsgDataDocHDBch aDataDocHDBch { get; set; }
    }

    public class cmlMsgMQtoPos
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptPosCode { get; set; }
        public string ptXdhJsonUrl { get; set; }
        public string ptXdhZipUrl { get; set; }
    }
}
