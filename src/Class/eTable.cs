namespace TeldeVan.Class
{
    /// <summary>
    /// Upload tasks of the change log (TCNTTmpLogChg.FNLogType = TSysSyncData.FNSynSeqNo):
    /// TCNMFleObj 121 file attachments, TMPvPSaleWhtTax 122 withholding-tax certificates.
    /// </summary>
    public enum eTable
    {
        TCNMFleObj = 121,
        TMPvPSaleWhtTax = 122
    }
}
