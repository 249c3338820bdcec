/*
 * One detail row of a document, identified by document number plus a 16-bit sequence, with app
 * code, version and path strings.
 */
using System;

namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgDataItemDT
    {
        public string FTXdhDocNo { get; set; }
        public Int16 FNXddSeq { get; set; }
        public string FTAppCode { get; set; }
        public string FTAppVersion { get; set; }
        public string FTXdhAppPath { get; set; }
    }
}
