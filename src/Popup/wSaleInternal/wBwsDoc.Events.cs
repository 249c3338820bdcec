using System;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSaleInternal
{
    /// <summary>
    /// Browse documents: the back and keyboard buttons the designer wires.
    /// </summary>
    public partial class wBwsDoc : Form
    {
        /// <summary>Back: closes the browse without a document (DialogResult Cancel).</summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Keyboard: opens the on-screen keyboard of the system (osk) for the search box; where
        /// there is none the box just takes the focus.
        /// </summary>
        private void ocmKB_Click(object sender, EventArgs e)
        {
            try
            {
                otbDocument.Focus();
                System.Diagnostics.Process.Start("osk.exe");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wBwsDoc", "ocmKB_Click : " + oEx.Message, cVB.bVB_AlwPrnLog);
            }
        }
    }
}
