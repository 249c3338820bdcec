/*
 * Describes product scale settings and a list wrapper that returns them with rtCode and rtDesc.
 * Each setting gives length, start and decimal values for the Pdt, Pri and Weight parts, all as
 * nullable longs. It also holds rtPdsMatchStr and two status strings.
 */
using System;
using TeldeVan.Models.Webservice.Respond.Base;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductScale
{
    public class cmlResInfoPdtScale
    {
        public string rtAgnCode { get; set; }

        public string rtPdsCode { get; set; }

        public string rtPdsMatchStr { get; set; }

        /// <summary>
        /// Every numeric field here is long?, so an absent value stays null instead of 0, and
        /// consumers must check HasValue before using it.
        /// </summary>
        public long? rnPdsLenBar { get; set; }

        public long? rnPdsLenPdt { get; set; }

        public long? rnPdsPdtStart { get; set; }

        public long? rnPdsLenPri { get; set; }

        public long? rnPdsPriStart { get; set; }

        public long? rnPdsPriDec { get; set; }

        public long? rnPdsLenWeight { get; set; }

        public long? rnPdsWeightStart { get; set; }

        public long? rnPdsWeightDec { get; set; }

        public string rtPdsStaChkDigit { get; set; }

        public string rtPdsStaUse { get; set; }

        public DateTime? rdLastUpdOn { get; set; }

        public string rtLastUpdBy { get; set; }

        public DateTime? rdCreateOn { get; set; }

        public string rtCreateBy { get; set; }
    }

    public class cmlResListOfcmlResPdtScale
    {
        public List<cmlResInfoPdtScale> raItems { get; set; }

        public string rtCode { get; set; }

        public string rtDesc { get; set; }
    }
}
