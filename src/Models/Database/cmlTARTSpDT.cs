/*
 * Holds one row of values as public get/set auto-properties with no logic, so any checks on them
 * happen in the code that fills or reads an instance. It shares the FTAgnCode, FTBchCode and
 * FTXshDocNo string properties with cmlTARTSpHD, cmlTARTSpHDCst and cmlTARTSpRC.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTARTSpDT
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        /// <summary>
        /// Not nullable, so a new instance reads 0 here until it is set, unlike the nullable long
        /// properties below.
        /// </summary>
        public long FNXsdSeqNo { get; set; }
        public string FTXsdInvNo { get; set; }
        public long? FNXsdInvType { get; set; }
        public string FTXsdRefExt { get; set; }
        public DateTime? FDXsdInvDate { get; set; }
        public DateTime? FDXsdDueDate { get; set; }
        public decimal? FCXsdInvGrand { get; set; }
        public decimal? FCXsdInvPaid { get; set; }
        public decimal? FCXsdInvRem { get; set; }
        public decimal? FCXsdInvPay { get; set; }
        public string FTXsdCtrCode { get; set; }
        public string FTXsdStaInvB4 { get; set; }
        public string FTXsdStaInvNo { get; set; }
        public long? FNXsdLevel { get; set; }
        public string FTXsdRmk { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }

    }
}
