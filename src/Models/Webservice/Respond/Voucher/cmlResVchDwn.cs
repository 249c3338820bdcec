using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Voucher
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResVchDwn): the lists of records of each table
    /// </summary>
    public class cmlResVchDwn
    {
        public List<cmlResInfoVch> raVch { get; set; }
        public List<cmlResInfoVchLng> raVchLng { get; set; }
        public List<cmlResInfoVchType> raVchType { get; set; }
        public List<cmlResInfoVchTypeLng> raVchTypeLng { get; set; }
    }
}
