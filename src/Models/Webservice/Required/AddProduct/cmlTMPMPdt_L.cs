/*
 * Name and remark texts for one FNLngID. It shares FTPdtCode and FNPdtID with cmlTMPMPdt, and its
 * int fields are nullable.
 */
namespace TeldeVan.Models.Webservice.Required.AddProduct
{
    public class cmlTMPMPdt_L
    {
        public string FTPdtCode { get; set; }
        public int? FNPdtID { get; set; }
        public int? FNLngID { get; set; }
        public string FTPdtName { get; set; }
        public string FTPdtNameOth { get; set; }
        public string FTPdtNameABB { get; set; }
        public string FTPdtRmk { get; set; }
    }
}
