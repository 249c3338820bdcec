using System;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Forms
{
    /// <summary>
    /// Card top-up screen (cVB.oVB_TopUp)
    /// </summary>
    public partial class wTopUp : Form
    {
        /// <summary>
        /// Begin a new document (after a bill completes)
        /// </summary>
        public void W_SETxNewDoc()
        {
            try
            {
                cCard.C_DATxGenNewDoc();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "W_SETxNewDoc : " + oEx.Message, true);
            }
        }
    }
}
