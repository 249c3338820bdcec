/*
 * Holds one record of nine string properties and no logic; even the FTShwStaAlw flags are strings,
 * so their values are not checked against any allowed set.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTSysPosHW
    {
        public string FTShwCode { get; set; }
        public string FTShwHWKey { get; set; }
        public string FTShwName { get; set; }
        public string FTShwNameEng { get; set; }
        public string FTShwSystem { get; set; }
        public string FTShwStaAlwPrinter { get; set; }
        public string FTShwStaAlwCom { get; set; }
        public string FTShwStaAlwTCP { get; set; }
        public string FTShwStaAlwBT { get; set; }
    }
}
