/*
 * Plain record of three strings and an int; FNLngID is non-nullable, so it defaults to 0.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTSysRsnGrp_L
    {
        public string FTRsgCode { get; set; }
        public int FNLngID { get; set; }
        public string FTRsgName { get; set; }
        public string FTRsgRmk { get; set; }
    }
}
