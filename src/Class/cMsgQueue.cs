using System;

namespace TeldeVan.Class
{
    /// <summary>
    /// Member message taken from the queue for the bill in progress (cVB.tVB_QMemMsgID)
    /// </summary>
    public class cMsgQueue
    {
        /// <summary>
        /// Mark the member message of the bill as processed once the bill completes, so it is not
        /// taken again for the next bill.
        /// </summary>
        public void C_UPDxPrcMsg()
        {
            try
            {
                new cLog().C_WRTxLog("cMsgQueue", "C_UPDxPrcMsg : message " + cVB.tVB_QMemMsgID + " processed with bill " + cVB.tVB_DocNoPrn, cVB.bVB_AlwPrnLog);
                cVB.tVB_QMemMsgID = "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cMsgQueue", "C_UPDxPrcMsg : " + oEx.Message, true);
            }
        }
    }
}
