/*
 * Groups the eight per-table lists of a customer download reply, one list per row class. The
 * properties have no initializer, so a list never assigned stays null and needs a check before
 * use.
 */
using TeldeVan.Models.Webservice.Respond.TaxAddress;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    public class cmlResCstDwn
    {
        public List<cmlResInfoCst> raCst { get; set; }
        public List<cmlResInfoCstCard> raCstCard { get; set; }
        public List<cmlResInfoCstContactLng> raCstContactLng { get; set; }
        public List<cmlResInfoCstCredit> raCstCredit { get; set; }
        public List<cmlResInfoCstLng> raCstLng { get; set; }
        public List<cmlResInfoCstPoint> raCstPoint { get; set; }
        public List<cmlResInfoCstRFIDLng> raCstRFIDLng { get; set; }
        public List<cmlResInfoTaxAddr> raTaxAddr { get; set; }
    }
}
