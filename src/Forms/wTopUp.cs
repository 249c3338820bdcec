using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Respond.Card;
using TeldeVan.Popup.wTopUpPop;

namespace TeldeVan.Forms
{
    /// <summary>
    /// Card top-up screen (cVB.oVB_TopUp): read a card (typed in), show its balance, top it up,
    /// void its last top-up, show its history. A top-up or void is a document of the card's
    /// work tables (cCard: TTopUpHD/DT/RC/PD + POS) completed by cCard.C_PRCbSetComplete, which
    /// prints the slip, moves the document to the main tables and sends the movement to the wallet.
    /// </summary>
    public class wTopUp : Form
    {
        private ResourceManager oW_Resource;
        private TextBox otbCrdCode;
        private Button ocmRead, ocmTopUp, ocmVoid, ocmHistory, ocmBack;
        private Label olaCrdInfo;

        /// <summary>
        /// <c>cW_PrePaid</c>, <c>cW_PostPaid</c> Card value before and after the last top-up paid
        /// (cCard.C_GETxPrePaid / C_GETxPostPaid).
        /// </summary>
        public decimal cW_PrePaid, cW_PostPaid;

        public wTopUp()
        {
            this.Text = "TeldeVan";
            this.Name = "wTopUp";
            this.Size = new Size(820, 520);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            try
            {
                oW_Resource = new ResourceManager(cVB.nVB_Language == 1 ? typeof(Resources_String.Local.resTopUp_TH) : typeof(Resources_String.Local.resTopUp_EN));

                Label olaTitle = new Label { Text = oW_Resource.GetString("tTopup"), Dock = DockStyle.Top, Height = 48, ForeColor = Color.White, BackColor = cVB.oVB_ColDark, Font = new Font(this.Font.FontFamily, 14f), TextAlign = ContentAlignment.MiddleLeft };
                FlowLayoutPanel opnCard = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 56, Padding = new Padding(12) };
                opnCard.Controls.Add(new Label { Text = oW_Resource.GetString("tCardNo"), AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
                otbCrdCode = new TextBox { Name = "otbCrdCode", Width = 220, Font = new Font(this.Font.FontFamily, 12f) };
                otbCrdCode.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) W_PRCbReadCard(otbCrdCode.Text); };
                opnCard.Controls.Add(otbCrdCode);
                ocmRead = W_GEToButton("ocmRead", "OK", (s, e) => W_PRCbReadCard(otbCrdCode.Text));
                opnCard.Controls.Add(ocmRead);

                olaCrdInfo = new Label { Name = "olaCrdInfo", Dock = DockStyle.Fill, Padding = new Padding(12), Font = new Font(this.Font.FontFamily, 11f) };

                FlowLayoutPanel opnCmd = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 96, Padding = new Padding(12) };
                ocmTopUp = W_GEToButton("ocmTopUp", oW_Resource.GetString("tTopup"), ocmTopUp_Click);
                ocmVoid = W_GEToButton("ocmVoid", oW_Resource.GetString("tTitleColVoidTopup"), ocmVoid_Click);
                ocmHistory = W_GEToButton("ocmHistory", oW_Resource.GetString("tHistory"), ocmHistory_Click);
                ocmBack = W_GEToButton("ocmBack", "Back", ocmBack_Click);
                opnCmd.Controls.AddRange(new System.Windows.Forms.Control[] { ocmTopUp, ocmVoid, ocmHistory, ocmBack });

                this.Controls.Add(olaCrdInfo);
                this.Controls.Add(opnCmd);
                this.Controls.Add(opnCard);
                this.Controls.Add(olaTitle);

                cVB.oVB_TopUp = this;
                if (cVB.oVB_QuickAmt == null) cVB.oVB_QuickAmt = new cBankNote().C_GETaBanknote();

                // The card's work tables and the number of the first document.
                new cCard().C_Initial();
                W_SETxCardButton(false);
                this.Shown += (s, e) => otbCrdCode.Focus();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "wTopUp : " + oEx.Message, true);
            }
        }

        private Button W_GEToButton(string ptName, string ptText, EventHandler poClick)
        {
            Button ocmButton = new Button { Name = ptName, Text = ptText, Size = new Size(150, 56), BackColor = cVB.oVB_ColNormal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(6) };
            ocmButton.Click += poClick;
            return ocmButton;
        }

        private void W_SETxCardButton(bool pbEnabled)
        {
            ocmTopUp.Enabled = pbEnabled;
            ocmVoid.Enabled = pbEnabled;
            ocmHistory.Enabled = pbEnabled;
        }

        /// <summary>
        /// Read a card from the wallet (cCard.C_GETxCardInfo) and show it; a card the wallet does
        /// not know gives the scanning message.
        /// </summary>
        /// <returns>true when the card was found</returns>
        public bool W_PRCbReadCard(string ptCrdCode)
        {
            try
            {
                cmlResCrdInfoData oCrdInfo = new cCard().C_GETxCardInfo((ptCrdCode ?? "").Trim());
                // As wStoreDebit: a null card code from the lookup means the card was not found.
                if (oCrdInfo == null || oCrdInfo.rtCrdCode == null)
                {
                    olaCrdInfo.Text = "";
                    W_SETxCardButton(false);
                    new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgCardScan"), (int)ENB_MsgType.warning);
                    return false;
                }
                otbCrdCode.Text = oCrdInfo.rtCrdCode;
                W_SETxCardInfo();
                W_SETxCardButton(true);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "W_PRCbReadCard : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Show the card read last (cVB.oVB_CardInfo): number, name, type, expiry, balance and its parts
        /// </summary>
        private void W_SETxCardInfo()
        {
            cSP oSP = new cSP();
            cmlResCrdInfoData oInfo = cVB.oVB_CardInfo;
            List<string> atLine = new List<string>
            {
                oW_Resource.GetString("tCardNo") + " " + oInfo.rtCrdCode,
                oW_Resource.GetString("tCardName") + " " + oInfo.rtCrdName,
                oW_Resource.GetString("tCardType") + " " + oInfo.rtCtyName,
                oW_Resource.GetString("tExp") + " " + oInfo.rdCrdExpireDate.ToString(),
                oW_Resource.GetString("tBalance") + " " + oSP.SP_SETtDecShwSve(1, oInfo.rcCardAmt, cVB.nVB_DecShow),
            };
            foreach (cmlDataType oPart in oInfo.raCardType ?? new List<cmlDataType>())
            {
                atLine.Add("    " + oPart.rtCrdName + " " + oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(oPart.rcCrdValue), cVB.nVB_DecShow));
            }
            olaCrdInfo.Text = string.Join(Environment.NewLine, atLine);
        }

        /// <summary>
        /// Top up: the amount and its promotion from wTopUpPop, then the document
        /// </summary>
        private void ocmTopUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The card info is read again: the history lookup keeps no card type.
                if (!W_PRCbReadCard(otbCrdCode.Text)) return;
                using (wTopUpPop oPop = new wTopUpPop("C_KBDxCardTopUp", oW_Resource.GetString("tTopup")))
                {
                    if (oPop.ShowDialog(this) == DialogResult.OK && cCard.tC_TypeDoc == "1")
                    {
                        W_PRCbTopUp(oPop.cW_Price, oPop.cW_ValuePmt, oPop.cW_NoRefund, oPop.tW_PmtDocNo, oPop.tW_PmtSolvenixDoc);
                        // the card as the wallet holds it once the upload has booked the top-up
                        cCard.oC_UldTopUp?.Join();
                        W_PRCbReadCard(otbCrdCode.Text);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "ocmTopUp_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Void the card's last top-up: the card's movements (cCard.C_GETxCardHistory) in wTopUpPop,
        /// which allows it when the last one is a top-up
        /// </summary>
        private void ocmVoid_Click(object sender, EventArgs e)
        {
            try
            {
                if (!W_PRCbReadCard(otbCrdCode.Text)) return;
                W_GETxHistory();
                using (wTopUpPop oPop = new wTopUpPop("C_KBDxVoidCardTopUp", oW_Resource.GetString("tTitleVoidTopupL")))
                {
                    if (oPop.ShowDialog(this) == DialogResult.OK && cCard.tC_TypeDoc == "2")
                    {
                        W_PRCbVoid(oPop.cW_VoidTopup, oPop.cW_VoidPmt, oPop.cW_NoRefund);
                        cCard.oC_UldTopUp?.Join();
                        W_PRCbReadCard(otbCrdCode.Text);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "ocmVoid_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// The card's last 10 movements into cVB.aoVB_SpotCheck, oldest first (wTopUpPop takes the
        /// last one listed as the one to void); the card info is kept.
        /// </summary>
        public void W_GETxHistory()
        {
            cmlResCrdInfoData oInfo = cVB.oVB_CardInfo;
            new cCard().C_GETxCardHistory(oInfo.rtCrdCode, 10);
            if (cVB.aoVB_SpotCheck != null)
            {
                cVB.aoVB_SpotCheck.Sort((oX, oY) => oX.rdTxnDocDate.CompareTo(oY.rdTxnDocDate));
            }
            // The history keeps no card type; the card read stays the one used.
            if (string.IsNullOrEmpty(cVB.oVB_CardInfo.rtCtyCode)) cVB.oVB_CardInfo.rtCtyCode = oInfo.rtCtyCode;
        }

        /// <summary>
        /// History of the card (cCard.C_PRCxSpotChkPay)
        /// </summary>
        private void ocmHistory_Click(object sender, EventArgs e)
        {
            try
            {
                if (!W_PRCbReadCard(otbCrdCode.Text)) return;
                new cCard().C_PRCxSpotChkPay();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "ocmHistory_Click : " + oEx.Message, true);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                cVB.oVB_TopUp = null;
                new wHome().Show();
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "ocmBack_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Top up the card read (cVB.oVB_CardInfo) by pcPrice paid in cash, with the promotion
        /// found by cCard.C_PRCcPromotion (pcPmt bonus, pcNoRfn part not refundable, ptPmtDocNo its
        /// document, ptPmtSolvenixDoc its coupon): a top-up document (type 3) and a card movement
        /// (type 1), completed.
        /// </summary>
        /// <returns>true when the document was completed</returns>
        public bool W_PRCbTopUp(decimal pcPrice, decimal pcPmt, decimal pcNoRfn, string ptPmtDocNo, string ptPmtSolvenixDoc)
        {
            try
            {
                cCard oCard = new cCard();
                decimal cBalance = cVB.oVB_CardInfo.rcCardAmt;
                cW_PrePaid = oCard.C_GETxPrePaid(pcPrice, cBalance, pcPmt, pcNoRfn);
                cW_PostPaid = oCard.C_GETxPostPaid(pcPrice, cBalance + pcPrice + pcPmt, pcPmt, pcNoRfn);

                W_PRCxNewDoc(3);
                W_SETxDoc(pcPrice, pcPmt, ptPmtDocNo, ptPmtSolvenixDoc, pcPrice, "");
                oCard.C_PRCxTopUp(cVB.oVB_CardInfo.rtCrdCode, cBalance, pcPrice, pcPmt, 1, pcNoRfn);
                return W_PRCbComplete(pcPrice, pcPmt);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "W_PRCbTopUp : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Void the card's last top-up (value pcValue, promotion pcPmt, not refundable pcNoRfn): a
        /// void document (type 4) paid back in cash and a card movement (type 2), completed.
        /// </summary>
        /// <returns>true when the document was completed</returns>
        public bool W_PRCbVoid(decimal pcValue, decimal pcPmt, decimal pcNoRfn)
        {
            try
            {
                decimal cBalance = cVB.oVB_CardInfo.rcCardAmt;
                W_PRCxNewDoc(4);
                W_SETxDoc(pcValue, pcPmt, "", "", pcValue, "");
                new cCard().C_PRCxTopUp(cVB.oVB_CardInfo.rtCrdCode, cBalance, pcValue, pcPmt, 2, pcNoRfn);
                return W_PRCbComplete(pcValue, pcPmt);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(nameof(wTopUp), "W_PRCbVoid : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Number a new document of type pnDocType (3 top-up, 4 void) from TCNTAuto and the
        /// documents of TFNTCrdTopUpHD, and clear its work rows
        /// </summary>
        internal void W_PRCxNewDoc(int pnDocType)
        {
            if (string.IsNullOrEmpty(cVB.tVB_SaleDate)) cVB.tVB_SaleDate = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            cCard.nC_DocType = pnDocType;
            cCard.C_GETxLastDocNo("TFNTCrdTopUpHD");
            cCard.C_DATxGenNewDoc();
        }

        /// <summary>
        /// Write the document cVB.tVB_DocNo into the work tables: header, the card line, its
        /// promotion (when there is one) and the cash pay line of pcPaid.
        /// </summary>
        internal void W_SETxDoc(decimal pcValue, decimal pcPmt, string ptPmtDocNo, string ptPmtSolvenixDoc, decimal pcPaid, string ptRmk)
        {
            cDatabase oDB = new cDatabase();
            DateTime dDate = DateTime.ParseExact(cVB.tVB_SaleDate + " " + DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            oDB.C_SETnDataQueryPrm("INSERT INTO " + cCard.tC_TblTopUpHD
                + " (FTBchCode, FTShfCode, FTXshDocNo, FNXshDocType, FDXshDocDate, FTShpCode, FTPosCode, FTUsrCode, FNXshDocPrint, FCXshTotal, FCXshToalPmt, FTXshStaDoc, FTXshStaApv, FTXshRmk, FNXshCardQty, FTXshStaPrcDoc, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)"
                + " VALUES (@ptBchCode, @ptShfCode, @ptDocNo, @pnDocType, @pdDate, @ptShpCode, @ptPosCode, @ptUsrCode, 0, @pcTotal, @pcPmt, '', '', @ptRmk, 1, '', @pdDate, @ptUsrCode, @pdDate, @ptUsrCode)",
                new { ptBchCode = cVB.tVB_BchCode, ptShfCode = cVB.tVB_ShfCode ?? "", ptDocNo = cVB.tVB_DocNo, pnDocType = cCard.nC_DocType, pdDate = dDate, ptShpCode = cVB.tVB_ShpCode ?? "", ptPosCode = cVB.tVB_PosCode, ptUsrCode = cVB.tVB_UsrCode ?? "", pcTotal = pcValue, pcPmt, ptRmk = ptRmk ?? "" }, cVB.nVB_CmdTimeout);

            oDB.C_SETnDataQueryPrm("INSERT INTO " + cCard.tC_TblTopUpDT
                + " (FTBchCode, FTXshDocNo, FNXsdSeqNo, FTCrdCode, FCXsdAmt, FCXsdAmtPmt, FTPmhDocNo, FTXsdStaPrc, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)"
                + " VALUES (@ptBchCode, @ptDocNo, 1, @ptCrdCode, @pcValue, @pcPmt, @ptPmtDocNo, '', @pdDate, @ptUsrCode, @pdDate, @ptUsrCode)",
                new { ptBchCode = cVB.tVB_BchCode, ptDocNo = cVB.tVB_DocNo, ptCrdCode = cVB.oVB_CardInfo.rtCrdCode, pcValue, pcPmt, ptPmtDocNo = ptPmtDocNo ?? "", pdDate = dDate, ptUsrCode = cVB.tVB_UsrCode ?? "" }, cVB.nVB_CmdTimeout);

            if (!string.IsNullOrEmpty(ptPmtDocNo))
            {
                oDB.C_SETnDataQueryPrm("INSERT INTO " + cCard.tC_TblTopUpPD
                    + " (FTBchCode, FTXshDocNo, FTPmhDocNo, FNXsdSeqNo, FTCrdCode, FCXpdAmtPay, FCXpdAmtGet, FTXpdRef1, FTXpdRef2, FNXpdQty)"
                    + " VALUES (@ptBchCode, @ptDocNo, @ptPmtDocNo, 1, @ptCrdCode, @pcValue, @pcPmt, @ptRef1, '', 1)",
                    new { ptBchCode = cVB.tVB_BchCode, ptDocNo = cVB.tVB_DocNo, ptPmtDocNo, ptCrdCode = cVB.oVB_CardInfo.rtCrdCode, pcValue, pcPmt, ptRef1 = ptPmtSolvenixDoc ?? "" }, cVB.nVB_CmdTimeout);
            }

            // Cash: the first receive type of the cash format (001).
            string tRcvCode = oDB.C_GEToDataQueryPrm<string>("SELECT TOP 1 FTRcvCode FROM TFNMRcv WITH(NOLOCK) WHERE FTFmtCode = '001' ORDER BY FTRcvCode", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cCard.tC_TblTopUpRC
                + " (FTBchCode, FTXshDocNo, FNXrcSeqNo, FTRcvCode, FTRteCode, FCXrcRteFac, FCXrcUsrPayAmt, FCXrcNet, FCXrcChg, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)"
                + " VALUES (@ptBchCode, @ptDocNo, 1, @ptRcvCode, @ptRteCode, 1, @pcPaid, @pcPaid, 0, @pdDate, @ptUsrCode, @pdDate, @ptUsrCode)",
                new { ptBchCode = cVB.tVB_BchCode, ptDocNo = cVB.tVB_DocNo, ptRcvCode = string.IsNullOrEmpty(tRcvCode) ? "001" : tRcvCode, ptRteCode = cVB.tVB_RateCode ?? "", pcPaid, pdDate = dDate, ptUsrCode = cVB.tVB_UsrCode ?? "" }, cVB.nVB_CmdTimeout);
        }

        /// <summary>
        /// Complete the document: the card summary of the slip (cVB.oVB_CardType), then
        /// cCard.C_PRCbSetComplete (print, move, send to the wallet, next number).
        /// </summary>
        internal bool W_PRCbComplete(decimal pcValue, decimal pcPmt)
        {
            cSP oSP = new cSP();
            DataTable oCardType = new DataTable();
            oCardType.Columns.Add("FTDesc", typeof(string));
            oCardType.Columns.Add("FTAmount", typeof(string));
            oCardType.Rows.Add(cVB.oVB_CardInfo.rtCrdCode + " " + cVB.oVB_CardInfo.rtCrdName, "");
            oCardType.Rows.Add(oW_Resource.GetString("tTitleColValue"), oSP.SP_SETtDecShwSve(1, pcValue, cVB.nVB_DecShow));
            oCardType.Rows.Add(oW_Resource.GetString("tTitleColPromo"), oSP.SP_SETtDecShwSve(1, pcPmt, cVB.nVB_DecShow));
            oCardType.Rows.Add(oW_Resource.GetString("tTitleColBeforeBal"), oSP.SP_SETtDecShwSve(1, cVB.oVB_CardInfo.rcCardAmt, cVB.nVB_DecShow));
            cVB.oVB_CardType = oCardType;

            cCard.nC_CntItem = 1;
            return cCard.C_PRCbSetComplete();
        }

        /// <summary>
        /// Begin a new document after one completes (cCard.C_PRCbSetComplete)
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
