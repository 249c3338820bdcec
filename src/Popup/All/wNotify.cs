/*
 * Shows one notification in a borderless modal window with a coloured header, a date line and a
 * read-only text box. The constructor builds the controls and then fills them from the model
 * through W_SETxData. The back button flags the list item's model as read, redraws that item and
 * closes with OK. Failures in setup, filling or closing are written to the log instead of being
 * thrown, so the window still opens or stays usable.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Models.Noti;

namespace TeldeVan.Popup.All
{
    /// <summary>
    /// Shows one notification: its type, date, both texts and its actions. Opened modal by
    /// cNotiNews when the user reads a message; the caller marks it read after it closes.
    /// </summary>
    public class wNotify : Form
    {
        /// <summary>
        /// <c>oW_NotiModel</c> The notification shown.
        /// </summary>
        private cmlGetNoti oW_NotiModel;

        /// <summary>
        /// <c>uW_NotiItem</c> The list item it was opened from.
        /// </summary>
        private uNotiItem uW_NotiItem;

        private Panel opnHD;
        private Label olaTitle;
        private Button ocmBack;
        private Label olaDate;
        private TextBox otbDetail;

        /// <summary>
        /// InitializeComponent must run first, because W_SETxData writes into the controls it
        /// creates.
        /// </summary>
        public wNotify(cmlGetNoti poNotiModel, uNotiItem puNotiItem)
        {
            this.InitializeComponent();
            try
            {
                // A null model becomes an empty one, so W_SETxData still runs and only shows blank
                // fields.
                this.oW_NotiModel = poNotiModel ?? new cmlGetNoti();
                // The item may be null; ocmBack_Click checks it before use.
                this.uW_NotiItem = puNotiItem;
                this.W_SETxData();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNotify", "wNotify : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Show the notification
        /// </summary>
        private void W_SETxData()
        {
            StringBuilder oText = new StringBuilder();
            try
            {
                this.opnHD.BackColor = cVB.oVB_ColDark;
                // The title falls back to FTNotCode when the type name is null or empty.
                this.olaTitle.Text = string.IsNullOrEmpty(oW_NotiModel.FTNotTypeName) ? oW_NotiModel.FTNotCode : oW_NotiModel.FTNotTypeName;
                this.olaDate.Text = oW_NotiModel.FDNotDate;

                // This line is always added, so an empty first description still leaves a blank
                // first line.
                oText.AppendLine(oW_NotiModel.FTNotDesc1);
                if (!string.IsNullOrEmpty(oW_NotiModel.FTNotDesc2))
                {
                    oText.AppendLine(oW_NotiModel.FTNotDesc2);
                }
                // The reference block only appears when FTNotDocRef has text. It follows a blank
                // line, with the branch and document joined by a space. A null branch just leaves
                // a leading space.
                if (!string.IsNullOrEmpty(oW_NotiModel.FTNotDocRef))
                {
                    oText.AppendLine();
                    oText.AppendLine(oW_NotiModel.FTNotBchRef + " " + oW_NotiModel.FTNotDocRef);
                }
                if (oW_NotiModel.oNotiAction != null)
                {
                    // Each action becomes one line made of its date, two spaces and its
                    // description.
                    foreach (cmlNotiAction oAction in oW_NotiModel.oNotiAction)
                    {
                        oText.AppendLine(oAction.FDNoaDateInsert + "  " + oAction.FTNoaDesc);
                    }
                }
                this.otbDetail.Text = oText.ToString();
                // Puts the caret at the start so the box opens at the top of the text.
                this.otbDetail.SelectionStart = 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNotify", "W_SETxData : " + oEx.Message, true);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The read mark is taken over by the caller (cNotiNews) once this closes.
                if (this.uW_NotiItem?.oC_NotiModel != null)
                {
                    // Marks the item's own model as read and redraws it, so the list shows the new
                    // state without reloading.
                    this.uW_NotiItem.oC_NotiModel.FTStaRead = "1";
                    this.uW_NotiItem.W_SETxData();
                }
                // Setting OK gives ShowDialog its result, and Close then ends the modal loop.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNotify", "ocmBack_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Controls dock in reverse order of adding. opnHD, added last, takes the top, olaDate sits
        /// below it, and otbDetail fills the rest. Inside the header, ocmBack docks left before
        /// olaTitle fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.opnHD = new Panel();
            this.olaTitle = new Label();
            this.ocmBack = new Button();
            this.olaDate = new Label();
            this.otbDetail = new TextBox();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // ocmBack
            // 
            this.ocmBack.Dock = DockStyle.Left;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = FlatStyle.Flat;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new Size(50, 50);
            this.ocmBack.Click += new EventHandler(this.ocmBack_Click);
            // 
            // olaTitle
            // 
            this.olaTitle.Dock = DockStyle.Fill;
            this.olaTitle.Font = new Font("Segoe UI Light", 16F, FontStyle.Bold);
            this.olaTitle.ForeColor = Color.White;
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // opnHD
            // 
            this.opnHD.Controls.Add(this.olaTitle);
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Dock = DockStyle.Top;
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new Size(600, 50);
            // 
            // olaDate
            // 
            this.olaDate.Dock = DockStyle.Top;
            this.olaDate.Name = "olaDate";
            this.olaDate.Size = new Size(600, 30);
            this.olaDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // otbDetail
            // 
            this.otbDetail.Dock = DockStyle.Fill;
            this.otbDetail.Multiline = true;
            this.otbDetail.ReadOnly = true;
            this.otbDetail.BackColor = Color.White;
            this.otbDetail.ScrollBars = ScrollBars.Vertical;
            this.otbDetail.Name = "otbDetail";
            // 
            // wNotify
            // 
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.otbDetail);
            this.Controls.Add(this.olaDate);
            this.Controls.Add(this.opnHD);
            this.Font = new Font("Segoe UI Light", 12F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Padding = new Padding(1);
            this.BackColor = Color.White;
            this.Name = "wNotify";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "wNotify";
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
