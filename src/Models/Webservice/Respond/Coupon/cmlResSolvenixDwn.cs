/*
 * Groups the nine per-table lists of one coupon download reply, each list typed by its row class.
 * The properties have no initializer, so a list that is never assigned stays null rather than
 * empty, and callers must check each one before iterating.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    public class cmlResSolvenixDwn
    {
        public List<cmlResInfoImgObj> raImage { get; set; }
        public List<cmlResInfoSolvenixDT> raSolvenixDT { get; set; }
        public List<cmlResInfoSolvenixHD> raSolvenixHD { get; set; }
        public List<cmlResInfoSolvenixHD_L> raSolvenixHD_L { get; set; }
        public List<cmlResInfoSolvenixHDBch> raSolvenixHDBch { get; set; }
        public List<cmlResInfoSolvenixHDCstPri> raSolvenixHDCstPri { get; set; }
        public List<cmlResInfoSolvenixHDPdt> raSolvenixHDPdt { get; set; }
        public List<cmlResInfoSolvenixType> raSolvenixType { get; set; }
        public List<cmlResInfoSolvenixType_L> raSolvenixType_L { get; set; }
    }
}
