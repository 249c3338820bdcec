/*
 * Shows a notification dropdown under a uNotiButton and keeps its unread count. The constructor
 * wires the button, and Noti_Init starts a 200 ms WinForms timer that compares the cursor with the
 * open popups. A click on the button builds a main panel of messages read from TCNTMsgNews.
 * Hovering over or clicking an item's more button opens a sub panel. Each open popup goes into a
 * tracking list, with its screen rectangles stored in Tag, and HideControls disposes popups once
 * the cursor leaves them. Disposed handlers clear the panel fields so the popups can open again.
 * Reading an item sends its read status on a background thread and refreshes the count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static TeldeVan.Class.cVB;
using TeldeVan.Models;
using TeldeVan.Control;
using TeldeVan.Properties;
using System.Threading;
using TeldeVan.Models.Noti;
using TeldeVan.Popup.All;
using System.Reflection;

namespace TeldeVan.Class
{
    public class cNotiNews
    {
        protected cLog oC_Log;
        private System.Windows.Forms.Timer ocmC_Timer;
        /// <summary>
        /// Open popups, newest first; each Tag holds the Rectangle[] of screen areas that keep that
        /// popup open.
        /// </summary>
        private List<System.Windows.Forms.Control> aoC_TrackingList;

        private Form oW_Parent;
        private uNotiButton uC_ButtonPanel;
        private PictureBox opbC_NotiButton;
        private uNotiPanel uC_MainPanel;
        private uNotiItem uC_NotiItem;
        private uNotiSubPanel uC_SubPanel;
        private uNotiSubItem uC_ActiveSubNoti;
        private PictureBox opbC_MoreButton;

        private Panel[] aopnC_OthNotify { get; set; }

        /// <summary>
        /// URL types for this instance; defaults to {2, 3} when the constructor gets null.
        /// </summary>
        public int[] anNotUrlType { get; private set; }

        /// <summary>
        /// Fields are set before Noti_Init because it reads uC_ButtonPanel. The timer is stopped
        /// when the button panel's handle is destroyed.
        /// </summary>
        public cNotiNews(uNotiButton puButtomPanel, int[] panNotUrlType = null)
        {
            oC_Log = new cLog();
            uC_ButtonPanel = puButtomPanel;
            opbC_NotiButton = uC_ButtonPanel.opbNotifyButton;
            uC_ButtonPanel.HandleDestroyed += UC_ButtonPanel_HandleDestroyed;
            int[] anNotUrlTypeTemp = panNotUrlType ?? new int[] { 2, 3 };
            this.anNotUrlType = anNotUrlTypeTemp;
            Noti_Init();
        }
        private void Noti_Init()
        {
            // The popups are parented to this form, so their locations are converted into its
            // client coordinates.
            oW_Parent = uC_ButtonPanel.FindForm();
            aoC_TrackingList = new List<System.Windows.Forms.Control>();

            // A WinForms timer ticks on the UI thread, so the tick handler can touch controls
            // directly.
            ocmC_Timer = new System.Windows.Forms.Timer();
            ocmC_Timer.Interval = 200;
            ocmC_Timer.Tick += OcmC_Timer_Tick;
            ocmC_Timer.Start();
            // Sets the badge count at once instead of waiting for a read event.
            C_GETxCountNotify();
            
            opbC_NotiButton.Click += Noti_Click;
        }
        private void Noti_Click(object sender, EventArgs e)
        {
            // Opens the main panel only if none is open; closing is left to HideControls.
            if (uC_MainPanel == null)
            {
                ShowMainPanel();
            }
        }
        private void UC_ButtonPanel_HandleDestroyed(object sender, EventArgs e)
        {
            ocmC_Timer.Stop();
        }

        private void OcmC_Timer_Tick(object sender, EventArgs e)
        {
            var poPos = Cursor.Position;
            TrackingControls(poPos);
        }
        /// <summary>
        /// The button gets a hover colour while the cursor is over it. Anywhere else, HideControls
        /// decides which popups survive.
        /// </summary>
        private void TrackingControls(Point pPos)
        {
            // On Button Panel
            if (C_GEToBottonPanelScrRect().Contains(pPos))
            {
                opbC_NotiButton.BackColor = SystemColors.ControlLight;
            }
            else
            {
                opbC_NotiButton.BackColor = Color.White;
                HideControls();
            }

        }
        /// <summary>
        /// Walks the list from the newest popup. Every popup whose stored rectangles miss the
        /// cursor is disposed, and the walk stops at the first popup the cursor is on. That popup
        /// and all older ones stay open. Example: with [sub, main] and the cursor over the main
        /// panel, only the sub panel is disposed.
        /// </summary>
        private void HideControls()
        {
            foreach (var item in aoC_TrackingList)
            {
                var oRects = (Rectangle[])item.Tag;
                var IsCursorOn = false;
                foreach (var rect in oRects)
                {
                    if (rect.Contains(Cursor.Position))
                    {
                        IsCursorOn = true;
                        break;
                    }
                }
                if (IsCursorOn)
                {
                    break;
                }
                else
                {
                    item.Dispose();
                }
            }
            // Drops the disposed entries so the next tick does not see them.
            aoC_TrackingList = aoC_TrackingList.Where(o => !o.IsDisposed).ToList();
        }

        private Rectangle C_GEToBottonPanelScrRect()
        {
            return uC_ButtonPanel.RectangleToScreen(uC_ButtonPanel.ClientRectangle);
        }
        private Rectangle C_GEToMoreBottonScrRect(PictureBox popbButton)
        {
            return popbButton.RectangleToScreen(popbButton.ClientRectangle);
        }

        // Noti_Click
        protected virtual void ShowMainPanel()
        {
            // When a panel already exists, this call toggles it closed and builds nothing.
            if (this.uC_MainPanel != null)
            {
                this.aoC_TrackingList.Remove(uC_MainPanel);
                this.uC_MainPanel.Dispose();
                return;
            }
            // Flag for the query: 0 when the badge shows unread items, otherwise 10.
            var pnStaRead = uC_ButtonPanel.nCount > 0 ? 0 : 10;
            var aoNotiModel = C_GETaMsgNoti(pnStaRead);
            if (aoNotiModel == null || aoNotiModel.Count == 0)
            {
                this.uC_MainPanel = new uNotiPanel("1")
                {
                    Parent = this.oW_Parent,
                    Visible = true,
                    Anchor = (AnchorStyles.Top | AnchorStyles.Right)
                };
            }
            else
            {
                this.uC_MainPanel = new uNotiPanel("")
                {
                    Parent = this.oW_Parent,
                    Visible = true,
                    Anchor = (AnchorStyles.Top | AnchorStyles.Right)
                };
            }

            // Show Panel Noti
            // Height = 76
            var nScrollBarWidth = aoNotiModel.Count * 76 > uC_MainPanel.opnContainer.ClientSize.Height ? SystemInformation.VerticalScrollBarWidth : 0;
            foreach (var poModel in aoNotiModel)
            {
                // Each item is taken as 76 px tall. If count × 76 is more than the container
                // height, for example 5 items = 380 > 300, the scrollbar width is subtracted. That
                // gives width = client width − left and right padding − scrollbar.
                var notiItem = new uNotiItem(poModel)
                {
                    Width = this.uC_MainPanel.ClientSize.Width - this.uC_MainPanel.Padding.Left - this.uC_MainPanel.Padding.Right - nScrollBarWidth
                };
                // Both hover and click open the sub panel for this item.
                notiItem.opbMore.Click += OpbMore_Click;
                notiItem.opbMore.MouseHover += OpbMore_Click;
                this.uC_MainPanel.opnContainer.Controls.Add(notiItem);
                notiItem.OnReadNoti += C_PRCxOnReadNoti;
            }

            var oRectMNotiPanel = C_GEToBottonPanelScrRect();
            // Right-aligns the panel with the button panel and puts it 3 px below it. Example:
            // button right 800 and bottom 60, panel width 300, gives screen point (500, 63).
            this.uC_MainPanel.Location = this.oW_Parent.PointToClient(new Point
            {
                X = oRectMNotiPanel.Right - this.uC_MainPanel.Width,
                Y = oRectMNotiPanel.Bottom + 3
            });

            // The panel's screen rectangle is read after Location is set, so it matches the new
            // position. It is captured only once, here. The cursor being on either the button or
            // the panel keeps the panel open.
            this.uC_MainPanel.Tag = new[] {
                oRectMNotiPanel,
                this.uC_MainPanel.RectangleToScreen(this.uC_MainPanel.ClientRectangle)
            };
            // The Disposed handler below clears the field for the next click. Inserting at index 0
            // makes HideControls check this panel first.
            this.uC_MainPanel.BringToFront();

            // Add Event
            this.uC_MainPanel.Disposed += UC_MainPanel_Disposed;

            // Add To TrackControl List 
            aoC_TrackingList.Insert(0, this.uC_MainPanel);

            // Even View More
            uC_MainPanel.olaViewMore.Click += C_PRCxViewMore;
            // Both the label and the picture box reload the list without the normal flag.
            uC_MainPanel.opbViewMore.Click += C_PRCxViewMore;
        }
        protected virtual void C_PRCxSetReadStatus(cmlGetNoti poNotiModel)
        {
            // Runs on a separate thread so the UI does not wait for the messaging call. Its
            // exceptions are not caught here.
            new Thread(() =>
            {
                cRabbitMQNoti.C_PRCxReadToNoti(poNotiModel.FTNotID);
            }).Start();
        }
        /// <summary>
        /// Marks the item read and refreshes the badge before the item is shown.
        /// </summary>
        protected virtual void C_PRCxOnReadNoti(uNotiItem sender, EventArgs e)
        {
            cmlGetNoti poNotiModel = sender.oC_NotiModel;
            C_PRCxSetReadStatus(poNotiModel);
            C_GETxCountNotify();

            C_PRCxShowNoti(sender, poNotiModel);
        }

        /// <summary>
        /// Type "1" builds an encrypted URL. Type "2" opens the dialog only when it has no URL
        /// reference. Any other type always opens the dialog. Errors are logged and not rethrown.
        /// </summary>
        protected virtual void C_PRCxShowNoti(uNotiItem sender, cmlGetNoti poNotiModel)
        {
            string tUrl;
            try
            {
                if (poNotiModel.FNNotUrlType == "1")
                {
                    // A null FTNotUrlRefPos throws here. The catch below handles it, so no status
                    // is sent and the count is not refreshed.
                    tUrl = poNotiModel.FTNotUrlRefPos.Replace("{tUsrCode}", tVB_UsrName).Replace("{nLang}", nVB_Language.ToString()).Replace("{dDate}", DateTime.Now.ToString("yyyy-MM-dd")).Replace("{tBchCode}", poNotiModel.FTNotBchRef).Replace("{tDocNo}", poNotiModel.FTNotDocRef).Replace("{tAgnCode}", poNotiModel.FTAgnCode);
                    tUrl = new cEncryptDecrypt("2").C_CALtEncrypt(tUrl);
                    // The encrypted query goes after the store base address and the second URL
                    // reference.
                    tUrl = tVB_StoreBack + "/" + poNotiModel.FTNotUrlRef2Pos + tUrl;
                }
                else if (poNotiModel.FNNotUrlType == "2")
                {
                    if (string.IsNullOrEmpty(poNotiModel.FTNotUrlRefPos))
                    {
                        new wNotify(poNotiModel, sender).ShowDialog();
                    }
                }
                else
                {
                    new wNotify(poNotiModel, sender).ShowDialog();
                }
                // Reads the model again from the item after the dialog closes, so the status is
                // sent for the model the item holds now.
                poNotiModel = sender.oC_NotiModel;
                C_PRCxSetReadStatus(poNotiModel);
                C_GETxCountNotify();
            }
            catch (Exception oEx)
            {
                oC_Log.C_WRTxLog(MethodBase.GetCurrentMethod(), oEx.Message, true);
            }
        }

        private void OpbMore_Click(object sender, EventArgs e)
        {
            // Ignores events while a sub panel is open. This stops repeated MouseHover events from
            // stacking panels.
            if (this.uC_SubPanel == null)
            {
                var poPictureBox = sender as PictureBox;
                ShowSubPanel(poPictureBox);
            }
        }
        public virtual void C_PRCxViewMore(object sender, EventArgs e)
        {
            // Clears the current items and fills the panel again, using the same width rule as
            // ShowMainPanel.
            this.uC_MainPanel.opnContainer.Controls.Clear();
            var aoNotiModel = C_GETaMsgNoti(-1);
            var nScrollBarWidth = aoNotiModel.Count * 76 > this.uC_MainPanel.opnContainer.ClientSize.Height ? SystemInformation.VerticalScrollBarWidth : 0;
            foreach (var poModel in aoNotiModel)
            {
                var notiItem = new uNotiItem(poModel)
                {
                    Width = this.uC_MainPanel.ClientSize.Width - this.uC_MainPanel.Padding.Left - this.uC_MainPanel.Padding.Right - nScrollBarWidth
                };
                notiItem.opbMore.Click += OpbMore_Click;
                notiItem.opbMore.MouseHover += OpbMore_Click;
                this.uC_MainPanel.opnContainer.Controls.Add(notiItem);
                notiItem.OnReadNoti += C_PRCxOnReadNoti;
            }
        }

        /// <summary>
        /// The second call closes the panel, following the same toggle pattern as ShowMainPanel.
        /// </summary>
        private void ShowSubPanel(PictureBox popbButton)
        {
            if (this.uC_SubPanel != null)
            {
                this.aoC_TrackingList.Remove(uC_SubPanel);
                this.uC_SubPanel.Dispose();
                return;
            }

            // The down arrow marks the item whose actions are shown. UC_SubPanel_Disposed restores
            // the right arrow.
            popbButton.Image = Resources.arrow_alt_circle_down_solid;
            // The owning item is expected to be the button's grandparent. Any other layout gives
            // null, and the next line throws.
            this.uC_NotiItem = popbButton.Parent.Parent as uNotiItem;
            var poNotiModel = uC_NotiItem.oC_NotiModel;
            var poNotiActModel = poNotiModel.oNotiAction;
            this.uC_SubPanel = new uNotiSubPanel(uC_NotiItem)
            {
                Parent = this.oW_Parent,
                Visible = true,
                Anchor = (AnchorStyles.Top | AnchorStyles.Right)
            };


            var oRectb = C_GEToMoreBottonScrRect(uC_NotiItem.opbMore);
            // The panel's right edge lines up with the more button's right edge, and its top with
            // the button's bottom.
            this.uC_SubPanel.Location = this.oW_Parent.PointToClient(new Point
            {
                X = oRectb.Right - this.uC_SubPanel.Width,
                Y = oRectb.Bottom
            });

            // Keeps the panel open while the cursor is on the more button or on the panel.
            this.uC_SubPanel.Tag = new[] {
                oRectb,
                this.uC_SubPanel.RectangleToScreen(this.uC_SubPanel.ClientRectangle)
            };
            this.uC_SubPanel.BringToFront();

            // Add Event
            this.uC_SubPanel.Disposed += UC_SubPanel_Disposed;

            // Add To TrackControl List 
            aoC_TrackingList.Insert(0, this.uC_SubPanel);

            // Reading from the sub panel goes through the same handler as the items.
            this.uC_SubPanel.OnReadNoti += C_PRCxOnReadNoti;
        }
        private void UC_SubPanel_Disposed(object sender, EventArgs e)
        {

            // Restores the right arrow on the item that opened this panel before the reference is
            // dropped.
            this.uC_SubPanel.uC_NotiItem.opbMore.Image = Resources.arrow_alt_circle_right_solid;
            this.uC_SubPanel = null;
        }

        /// <summary>
        /// Clearing the field lets Noti_Click open a new main panel.
        /// </summary>
        private void UC_MainPanel_Disposed(object sender, EventArgs e)
        {
            uC_MainPanel = null;
        }


        /// <summary>
        /// Reads every row of TCNTMsgNews and runs one action query per row. The returned list is
        /// never null. On an error it holds the rows built so far, sorted the same way.
        /// </summary>
        protected virtual List<cmlGetNoti> C_GETaMsgNoti(int pnFlag)
        {
            cDatabase oDatabase;
            System.Text.StringBuilder oSbQuery = new System.Text.StringBuilder();
            List<cmlGetNoti> aoNotiModel = null;
            try
            {
                oDatabase = new cDatabase();

                oSbQuery.AppendLine("SELECT FNMsnId");
                oSbQuery.AppendLine(",FTMsnTitle");
                oSbQuery.AppendLine(",FDMsnDateStart");
                oSbQuery.AppendLine(",FDMsnDateSend");
                oSbQuery.AppendLine(",FTMsnStaRead");
                oSbQuery.AppendLine(",FDCreateOn");
                oSbQuery.AppendLine(",FTCreateBy");
                oSbQuery.AppendLine(",FDLastUpdOn");
                oSbQuery.AppendLine(",FTLastUpdBy");
                oSbQuery.AppendLine(",FTMsnDetails");
                oSbQuery.AppendLine("   FROM TCNTMsgNews WITH(NOLOCK)");
                // The builder is cleared only after this text has been sent, so it can be reused
                // for each per-row query.
                var dt = oDatabase.C_GEToDataQuery(oSbQuery.ToString());
                if (dt != null)
                {
                    aoNotiModel = new List<cmlGetNoti>();
                    foreach (DataRow poRow in dt.Rows)
                    {

                        var oNotiModel = new cmlGetNoti();
                        oNotiModel.FTStaRead = poRow.Field<string>("FTMsnStaRead");
                        // FNMsnId must be a 64-bit integer column. It is kept as a string for the
                        // action lookup and the read call.
                        oNotiModel.FTNotID = poRow.Field<long>("FNMsnId").ToString();
                        // Uses a fixed-width, year-first format, so sorting the strings later
                        // gives time order.
                        oNotiModel.FDNotDate = poRow.Field<DateTime>("FDCreateOn").ToString("yyyy-MM-dd HH:mm:ss");
                    
                        oNotiModel.FTNotDesc1 = poRow.Field<string>("FTMsnDetails");
                        
                        oNotiModel.FTStaRead = poRow.Field<string>("FTMsnStaRead");
                        oSbQuery.Clear();

                        oSbQuery.AppendLine("SELECT");
                        oSbQuery.AppendLine("UNA.FDNoaDateIns AS FDNoaDateInsert");
                        oSbQuery.AppendLine(",UNA.FTNoaDesc");
                        oSbQuery.AppendLine(",UNO.FNNotUrlType");
                        oSbQuery.AppendLine(",UNO.FTNotUrlRef");
                        oSbQuery.AppendLine("FROM TCNTUsrNotiAct UNA WITH(NOLOCK)");
                        oSbQuery.AppendLine("LEFT JOIN TCNTUsrNoti UNO ON UNA.FTUsrCode = UNO.FTUsrCode AND UNA.FNNotID = UNO.FNNotID");
                        // Single quotes in the user code are doubled inside the SQL literal, and
                        // null is replaced with an empty string.
                        oSbQuery.AppendLine("WHERE UNA.FTUsrCode = '" + (tVB_UsrCode ?? "").Replace("'", "''") + "' AND UNA.FNNotID = '" + oNotiModel.FTNotID + "' ");
                        var aoNotiActModel = oDatabase.C_GETaDataQuery<cmlNotiAction>(oSbQuery.ToString());
                        oNotiModel.oNotiAction = aoNotiActModel;

                        aoNotiModel.Add(oNotiModel);
                    }
                }
            }
            catch (Exception oEx)
            {
                oC_Log.C_WRTxLog(System.Reflection.MethodBase.GetCurrentMethod(), oEx.Message, true);
            }


            // Newest first, by the formatted date string.
            return (aoNotiModel ?? new List<cmlGetNoti>()).OrderByDescending(oItem => oItem.FDNotDate).ToList();
        }

        /// <summary>
        /// Counts the unread messages. Rows where FTMsnStaRead is null also count as unread.
        /// Example: rows with null, '0' and '1' give 2. Returns 0 on an error.
        /// </summary>
        public virtual int C_GETnMaxSeq()
        {
            System.Text.StringBuilder oSbQuery = new System.Text.StringBuilder();
            int nMaxSeq = 0;
            try
            {
                var tLastQXtype = String.Join(",", anNotUrlType);

                oSbQuery.AppendLine("SELECT");
                oSbQuery.AppendLine("COUNT(ISNULL(FTMsnStaRead, '0')) AS nRow ");
                oSbQuery.AppendLine("FROM TCNTMsgNews WITH(NOLOCK)            ");
                oSbQuery.AppendLine("WHERE ISNULL(FTMsnStaRead,'') <> '1'     ");
                cDatabase oDatabase = new cDatabase();
                nMaxSeq = oDatabase.C_GEToDataQuery<int>(oSbQuery.ToString());
            }
            catch (Exception oEx)
            {
                oC_Log.C_WRTxLog(System.Reflection.MethodBase.GetCurrentMethod(), oEx.Message, true);
            }
            finally
            {
                oSbQuery = null;
            }

            return nMaxSeq;
        }

        public virtual void C_GETxCountNotify()
        {
            try
            {
                // ShowMainPanel later uses this count to choose its query flag.
                this.uC_ButtonPanel.nCount = C_GETnMaxSeq();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(System.Reflection.MethodBase.GetCurrentMethod(), oEx.Message, true);
            }
        }
    }
}
