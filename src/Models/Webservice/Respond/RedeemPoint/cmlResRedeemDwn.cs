/*
 * Groups the redeem download reply into seven lists, one per row type.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    public class cmlResRedeemDwn
    {
        /// <summary>
        /// None of the lists is initialized, so any list that is never assigned stays null; check
        /// it before enumerating.
        /// </summary>
        public List<cmlResInfoRedeemCD> raRedeemCD { get; set; }
        public List<cmlResInfoRedeemDT> raRedeemDT { get; set; }
        public List<cmlResInfoRedeemHD> raRedeemHD { get; set; }
        public List<cmlResInfoRedeemHDBch> raRedeemHDBch { get; set; }
        public List<cmlResInfoRedeemHDCstLev> raRedeemHDCstLev { get; set; }
        public List<cmlResInfoRedeemHDCstPri> raRedeemHDCstPri { get; set; }
        public List<cmlResInfoRedeemHDLng> raRedeemHDLng { get; set; }
    }
}
