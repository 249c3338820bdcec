/*
 * A flat header record for a document in which every field is a string, including the date-named
 * fields FDXdhDocDate, FDLastUpdOn and FDCreateOn.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgDataItemHD
    {
        public string FTXdhDocNo { get; set; }
        public string FTXdhDepName { get; set; }
        public string FTXdhDepRmk { get; set; }
        /// <summary>
        /// This is text rather than a DateTime, so its format is whatever the sender wrote, and any
        /// code that reads it must parse it.
        /// </summary>
        public string FDXdhDocDate { get; set; }
        public string FTXdhStaDoc { get; set; }
        public string FTXdhStaDep { get; set; }
        public string FTXdhStaPreDep { get; set; }
        public string FTXdhUsrApv { get; set; }
        public string FTXdhUsrApvName { get; set; }
        public string FTXdhUsrApvPreDep { get; set; }
        public string FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCreateByName { get; set; }

        public string FTXdhZipUrl { get; set; }
        public string FTXdhJsonUrl { get; set; }
        public string FTXdhStaForce { get; set; }
    }
}
