/*
 * Internal, so it can be used only inside this assembly, and FNLngID is typed as a string, not a
 * number.
 */
namespace TeldeVan.Models.Database
{
    internal class cmlTCNMCst_L
    {
        public string FTCstCode { get; set; }
        public string FNLngID { get; set; }
        public string FTCstName { get; set; }
        public string FTCstNameOth { get; set; }
        public string FTCstRmk { get; set; }
    }
}
