using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtRental: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtRentalTmp
    {
        public decimal? FCPdtDeposit { get; set; }
        public decimal? FCPdtFee { get; set; }
        public decimal? FCPdtQtyAvai { get; set; }
        public decimal? FCPdtRent { get; set; }
        public decimal? FCPdtRentTimeQty { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtRentType { get; set; }
        public string FTPdtStaReqRet { get; set; }
    }
}
