/*
 * Clears the customer values held in static cVB fields and calls the oW_RcvPayment helper's
 * C_PRCxCheckDropTemp, logging any failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TeldeVan.Forms
{
    public partial class wRcvPayment : Form
    {
        
        private TeldeVan.Class.cRcvPayment oW_RcvPayment;
         
        private System.ComponentModel.IContainer components = null; 
        
        
        private void W_PRCxBack()
        {
            try
            {
                // These are emptied before the helper call, so they are cleared even if that call
                // throws.
                TeldeVan.Class.cVB.tVB_CstFCAgnCode = "";
                TeldeVan.Class.cVB.tVB_CstFCBchCode = "";
                TeldeVan.Class.cVB.tVB_CstFCBchName = "";
                this.oW_RcvPayment.C_PRCxCheckDropTemp();
            }
            catch (Exception excep)
            {
                // The error is logged with the method name and not rethrown, so the caller carries
                // on.
                new TeldeVan.Class.cLog().C_WRTxLog("wRcvPayment", (System.Reflection.MethodBase.GetCurrentMethod()).Name + " : " + excep.Message, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // When components is null, only base.Dispose runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
