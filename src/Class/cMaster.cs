namespace TeldeVan.Class
{
    /// <summary>
    /// Master-data constants shared by the screens.
    /// </summary>
    public partial class cMaster
    {
        /// <summary>
        /// Customer type (TCNMCst.FTCstType as a number): a normal customer or a branch of the
        /// company buying from another branch.
        /// </summary>
        public enum eCstType
        {
            eCustomer = 1,
            eBranch = 2
        }
    }
}
