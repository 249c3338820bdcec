/*
 * Holds promotion check results as a list of per-document rcPgtQtyUse amounts built on cmlResBase,
 * and a single rtResult string reply also built on cmlResBase.
 */
using System;
using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond.Base;

namespace TeldeVan.Models.Webservice.Respond.Promotion
{
    public class cmlResChkPromotion
    {
        public string rtPmhDocNo { get; set; }
        public decimal rcPgtQtyUse { get; set; }
    }

    public class cmlResListOfcmlResChkPromotion : cmlResBase
    {
        public List<cmlResChkPromotion> raItems { get; set; }
    }

    public class cmlResResult : cmlResBase
    {
        public String rtResult { get; set; }
    }
}
