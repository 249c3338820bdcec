/*
 * Image upload request with base64 image text, a checksum and two references; cmlReqUplFile
 * declares no members.
 */
namespace TeldeVan.Models.Webservice.Required.Upload
{
    public class cmlReqUplFile
    {
    }
    public class cmlReqUplImage
    {
        public string ptRef1 { get; set; }
        public string ptRef2 { get; set; }
        public string ptImgBase64 { get; set; }
        public string ptCheckSum { get; set; }
    }
}
