using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Other;

namespace TeldeVan.Forms
{
    /// <summary>
    /// Customer screen (second monitor, cVB.oVB_CstScreen): the advertising image and the advertising
    /// messages one after another
    /// </summary>
    public class wCstScreen : Form
    {
        /// <summary>
        /// Advertising messages and media shown (cCstScreen.C_GETaListAdMsg)
        /// </summary>
        public List<cmlAdMsgMedia> aoW_AdMsg = new List<cmlAdMsgMedia>();

        private PictureBox opbW_Media;
        private Label olaW_AdMsg;
        private Timer otmW_AdMsg;
        private int nW_AdMsg;

        public wCstScreen()
        {
            this.Text = "TeldeVan";
            this.Name = "wCstScreen";
            this.Size = new Size(800, 600);
            this.BackColor = Color.White;
            opbW_Media = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            olaW_AdMsg = new Label { Dock = DockStyle.Bottom, Height = 48, ForeColor = Color.White, BackColor = cVB.oVB_ColDark, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(this.Font.FontFamily, 14f) };
            this.Controls.Add(opbW_Media);
            this.Controls.Add(olaW_AdMsg);
            otmW_AdMsg = new Timer { Interval = 5000 };
            otmW_AdMsg.Tick += (s, e) => W_SETxNextAdMsg();
            otmW_AdMsg.Start();
        }

        /// <summary>
        /// Show the media of aoW_AdMsg again: the first image file found (media type 3 = image) and the
        /// messages from the first one. May be called from any thread.
        /// </summary>
        public void W_SETxMedia()
        {
            try
            {
                if (this.IsDisposed) return;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(W_SETxMedia));
                    return;
                }
                List<cmlAdMsgMedia> aoAdMsg = aoW_AdMsg ?? new List<cmlAdMsgMedia>();
                cmlAdMsgMedia oImage = aoAdMsg.FirstOrDefault(oItem => oItem.nMedType == 3 && !string.IsNullOrEmpty(oItem.tFTMedPath) && File.Exists(oItem.tFTMedPath));
                Image oOld = opbW_Media.Image;
                opbW_Media.Image = oImage == null ? null : Image.FromStream(new MemoryStream(File.ReadAllBytes(oImage.tFTMedPath)));
                if (oOld != null) oOld.Dispose();
                nW_AdMsg = -1;
                W_SETxNextAdMsg();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCstScreen", "W_SETxMedia : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Show the next advertising message
        /// </summary>
        private void W_SETxNextAdMsg()
        {
            List<string> atMsg = (aoW_AdMsg ?? new List<cmlAdMsgMedia>()).Select(oItem => string.IsNullOrEmpty(oItem.tAdvMsg) ? oItem.tAdvName : oItem.tAdvMsg).Where(tMsg => !string.IsNullOrEmpty(tMsg)).Distinct().ToList();
            if (atMsg.Count == 0)
            {
                olaW_AdMsg.Text = "";
                return;
            }
            nW_AdMsg = (nW_AdMsg + 1) % atMsg.Count;
            olaW_AdMsg.Text = atMsg[nW_AdMsg];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                otmW_AdMsg.Dispose();
                if (opbW_Media.Image != null) opbW_Media.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header line of the bill in progress (customer and document number), made when first set
        /// </summary>
        private Label olaW_Header;

        /// <summary>
        /// Show the header of the bill in progress: customer code and name, telephone, document
        /// number and point. May be called from any thread.
        /// </summary>
        public void W_SETxHeader(string ptCstCode, string ptCstName, string ptCstTel, string ptDocNo, string ptPoint)
        {
            try
            {
                if (this.IsDisposed) return;
                if (this.InvokeRequired) { this.BeginInvoke(new Action(() => W_SETxHeader(ptCstCode, ptCstName, ptCstTel, ptDocNo, ptPoint))); return; }
                if (olaW_Header == null)
                {
                    olaW_Header = new Label { Dock = DockStyle.Top, Height = 40, ForeColor = Color.White, BackColor = cVB.oVB_ColDark, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(this.Font.FontFamily, 12f) };
                    this.Controls.Add(olaW_Header);
                }
                olaW_Header.Text = string.Join("  ", new[] { ptDocNo, ptCstCode, ptCstName, ptCstTel, ptPoint }.Where(tText => !string.IsNullOrEmpty(tText)));
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCstScreen", "W_SETxHeader : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Clear the header of the bill in progress (a new document begins)
        /// </summary>
        public void W_SETxClearDoc()
        {
            W_SETxHeader("", "", "", "", "");
        }

        /// <summary>
        /// Clear the lines of the bill shown (the bill's payment is taken back)
        /// </summary>
        public void W_CLExClearBillGrid()
        {
            W_SETxClearDoc();
        }

        /// <summary>
        /// Thank the customer when the bill completes: the thanks text in the header
        /// </summary>
        public void W_SETxThanks()
        {
            W_SETxHeader("", cVB.oVB_GBResource == null ? "" : cVB.oVB_GBResource.GetString("tThanks"), "", "", "");
        }
    }
}
