/*
 * One target row for a document. Code fields such as FTXdhAgnTo, FTXdhBchTo and FTXdhPosTo each
 * have a matching name field, but the merchant and shop codes do not. Every value is a string,
 * including ID.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgDataItemHDBch
    {
        public string FTXdhDocNo { get; set; }
        public string ID { get; set; }
        public string FTXdhAgnTo { get; set; }
        public string FTAgnName { get; set; }
        public string FTXdhBchTo { get; set; }
        public string FTBchName { get; set; }
        public string FTXdhMerTo { get; set; }
        public string FTXdhShpTo { get; set; }
        public string FTXdhPosTo { get; set; }
        public string FTPosName { get; set; }
        public string FTXdhStaType { get; set; }
    }
}
