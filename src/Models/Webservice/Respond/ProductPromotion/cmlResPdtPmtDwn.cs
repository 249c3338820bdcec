/*
 * Groups the promotion download reply into one list per row type; it holds data only and does not
 * relate the lists to each other.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    public class cmlResPdtPmtDwn
    {
        /// <summary>
        /// No list has an initializer, so each one stays null until it is assigned. Check for null
        /// before enumerating, because a foreach over a null list throws NullReferenceException.
        /// </summary>
        public List<cmlResInfoPdtPmtCB> raPdtPmtCB { get; set; }
        public List<cmlResInfoPdtPmtCG> raPdtPmtCG { get; set; }
        public List<cmlResInfoPdtPmtDT> raPdtPmtDT { get; set; }
        public List<cmlResInfoPdtPmtHD> raPdtPmtHD { get; set; }
        public List<cmlResInfoPdtPmtHD_L> raPdtPmtHD_L { get; set; }
        public List<cmlResInfoPdtPmtHDBch> raPdtPmtHDBch { get; set; }
        public List<cmlResInfoPdtPmtHDChn> raPdtPmtHDChn { get; set; }
        public List<cmlResInfoPdtPmtHDCst> raPdtPmtHDCst { get; set; }
        public List<cmlResInfoPdtPmtHDCstLev> raPdtPmtHDCstLev { get; set; }
        public List<cmlResInfoPdtPmtHDCstPri> raPdtPmtHDCstPri { get; set; }
        public List<cmlResInfoPdtPmtHDPay> raPdtPmtHDPay { get; set; }
    }
}
