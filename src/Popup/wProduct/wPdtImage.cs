/*
 * Shows a borderless product-image popup whose lower panel hosts one image control, picked by the
 * product's system code and built from the product and its image table.
 */
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Models.Other;
using System;
using System.Data;
using System.Windows.Forms;

namespace TeldeVan.Popup.wProduct
{
    public partial class wPdtImage : Form
    {
        public wPdtImage(cmlPdtOrder poPdt, DataTable poDTImg)
        {
            InitializeComponent();
            try
            {
                // Overrides the designer's header colour, so it must run after InitializeComponent
                // creates opnHeader.
                opnHeader.BackColor = cVB.oVB_ColDark;
                // A code of "5" gets uPdtFhnImg; any other value gets uPdtImg. A null poPdt throws
                // here and is logged below.
                if (poPdt.tSystem == "5")
                {
                    uPdtFhnImg oPdtFhnImg = new uPdtFhnImg(poPdt, poDTImg);
                    opnPdtImg.Controls.Add(oPdtFhnImg);
                }
                else
                {
                    uPdtImg oPdtImg = new uPdtImg(poPdt, poDTImg);
                    opnPdtImg.Controls.Add(oPdtImg);
                }
            }
            catch (Exception Ex)
            {
                // The error is only logged, so the form still opens, possibly with an empty image
                // panel.
                new cLog().C_WRTxLog("wPdtImage", "wPdtImage : " + Ex.Message, true);
                return;
            }
        }

        /// <summary>
        /// The borderless form has no title-bar close box, so this header button closes it.
        /// </summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception Ex)
            {
                new cLog().C_WRTxLog("wPdtImage", "ocmClose_Click : " + Ex.Message, true);
                return;
            }
        }
    }
}
