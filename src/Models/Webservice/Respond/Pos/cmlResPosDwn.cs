/*
 * Groups the thirteen per-table lists of a Pos download reply, one list per row class; the Branch
 * using lets row types from that namespace be named directly.
 */
using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond.Branch;

namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResPosDwn): the lists of records of each table
    /// </summary>
    public class cmlResPosDwn
    {
        /// <summary>
        /// None of these lists has an initializer, so a list never assigned stays null rather than
        /// empty; callers must check each one before iterating, and an empty list and a missing one
        /// are different states.
        /// </summary>
        public List<cmlResInfoPos> raPos { get; set; }
        public List<cmlResInfoPosLng> raPosLng { get; set; }
        public List<cmlResInfoPosHW> raPosHW { get; set; }
        public List<cmlResInfoPosLastNo> raPosLastNo { get; set; }
        public List<cmlResInfoEdc> raEdc { get; set; }
        public List<cmlResInfoEdcLng> raEdcLng { get; set; }
        public List<cmlResInfoPrinter> raPrinter { get; set; }
        public List<cmlResInfoPrinterLng> raPrinterLng { get; set; }
        public List<cmlResInfoGrpSlipHD> raGrpSlipHD { get; set; }
        public List<cmlResInfoGrpSlipDT> raGrpSlipDT { get; set; }
        public List<cmlResInfoUsrSlipHD> raUsrSlipHD { get; set; }
        public List<cmlResInfoUsrSlipDT> raUsrSlipDT { get; set; }
        public List<cmlResInfoPosAotConfig> raPosAotConfig { get; set; }
    }
}
