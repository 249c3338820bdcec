/*
 * Builds a product preview panel from a product record and a table of image rows. The constructor
 * turns each row's FTImgObj value into an image, then fills the labels with localized titles, the
 * product fields and a group name read from the database. The previous and next buttons step a
 * shared index through the image list, clamping it at both ends. Every step catches its own
 * exceptions and writes them to the log, so a failure leaves the panel partly filled rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Other;
using TeldeVan.Resources_String.Local;

namespace TeldeVan.Control
{
    public partial class uPdtImg : UserControl
    {

        #region Variable

        /// <summary>
        /// Created on each call to W_PRCxLoadPdtInfo and used there only to format the ratio.
        /// </summary>
        cSP oW_SP;
        cmlPdtOrder oC_Pdt;
        /// <summary>
        /// Holds one entry per image row, in row order, whether the row yields a real image or a
        /// placeholder.
        /// </summary>
        List<Image> aoC_Img;
        /// <summary>
        /// Starts at 0, which matches the first image that W_PRCxLoadPdtInfo shows.
        /// </summary>
        public int nC_Index;
        /// <summary>
        /// Set from the row count, which equals the count of aoC_Img because each row adds exactly
        /// one entry.
        /// </summary>
        public int nC_ImgAll;

        #endregion

        #region Constructor

        public uPdtImg(cmlPdtOrder poPdt, DataTable poDTImg)
        {
            InitializeComponent();

            try
            {
                oC_Pdt = poPdt;

                aoC_Img = new List<Image>();

                nC_ImgAll = poDTImg.Rows.Count;
                foreach (DataRow oRow in poDTImg.Rows)
                {
                    // A null or empty FTImgObj gives the no_image placeholder, so the list stays
                    // aligned with the rows.
                    if (string.IsNullOrEmpty(oRow.Field<string>("FTImgObj")))
                    {
                        aoC_Img.Add(Properties.Resources.no_image);
                    }
                    else
                    {
                        // A value starting with "#" is parsed as an HTML colour, and the image
                        // becomes a solid 500 by 500 swatch of that colour.
                        if (oRow.Field<string>("FTImgObj").StartsWith("#"))
                        {
                            using (Bitmap oImgRes = new Bitmap(500, 500))
                            {
                                Image oImgCopy;
                                using (Graphics g = Graphics.FromImage(oImgRes))
                                {
                                    g.Clear(ColorTranslator.FromHtml(oRow.Field<string>("FTImgObj")));
                                }

                                // The clone is kept because the using block disposes oImgRes when
                                // it ends, and the list needs an image that stays valid.
                                oImgCopy = (Image)oImgRes.Clone();

                                if (oImgCopy != null)
                                {
                                    aoC_Img.Add(oImgCopy);
                                }
                                else
                                {
                                    aoC_Img.Add(Properties.Resources.lost_image);
                                }
                            }
                        }
                        else
                        {
                            // Any other value is treated as a file path, and a path that does not
                            // exist gives the lost_image placeholder instead.
                            if (System.IO.File.Exists(oRow.Field<string>("FTImgObj")))
                            {
                                aoC_Img.Add(Image.FromFile(oRow.Field<string>("FTImgObj")));
                            }
                            else
                            {
                                aoC_Img.Add(Properties.Resources.lost_image);
                            }
                        }
                    }
                }

                // These run after the loop because W_PRCxLoadPdtInfo reads aoC_Img to pick the
                // first image to show.
                W_SETxDesign();
                W_SETxText();
                W_PRCxLoadPdtInfo();
            }
            catch (Exception ex)
            {
                // An exception here, such as a missing FTImgObj column, also skips the design,
                // text and product steps.
                new cLog().C_WRTxLog("uPdtImg", "wPdtImage : " + ex.Message, true);
            }
        }

        #endregion

        #region Function

        private void W_SETxDesign()
        {
            try
            {
                this.ocmPdtNext.BackColor = TeldeVan.Class.cVB.oVB_ColNormal;
                this.ocmPdtPrevious.BackColor = TeldeVan.Class.cVB.oVB_ColNormal;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("uPdtImg", "W_SETxDesign : " + ex.Message, true);
            }
        }

        private void W_SETxText()
        {
            try
            {
                System.Resources.ResourceManager oRes;
                // Language codes 1, 4, 5 and 6 select their own popup resource type, and any other
                // code falls back to the EN resources.
                switch (cVB.nVB_Language)
                {
                    case 1: //Lang Thai
                        oRes = new System.Resources.ResourceManager(typeof(resPopup_TH));
                        break;
                    case 4: //Lang Lao
                        oRes = new System.Resources.ResourceManager(typeof(resPopup_LAO));
                        break;
                    case 5:
                        oRes = new System.Resources.ResourceManager(typeof(resPopup_VN));
                        break;
                    case 6:
                        oRes = new System.Resources.ResourceManager(typeof(resPopup_KHM));
                        break;
                    default:
                        oRes = new System.Resources.ResourceManager(typeof(resPopup_EN));
                        break;
                }

                olaTitlePdtInfo.Text = oRes.GetString("tTitlePdtInfo");
                olaTitlePdtCode.Text = oRes.GetString("tTitlePdtCode");
                olaTitlePdtBarcode.Text = oRes.GetString("tTitlePdtBarcode");
                olaTitlePdtName.Text = oRes.GetString("tTitlePdtName");
                olaTitlePdtUnit.Text = oRes.GetString("tTitlePdtUnit");
                olaTitleRatioPerUnit.Text = oRes.GetString("tTitleRatioPerUnit");

                olaTitlePdtGroup.Text = oRes.GetString("tTitlePdtGroup");
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("uPdtImg", "W_SETxText : " + ex.Message, true);
            }
        }

        private void W_PRCxLoadPdtInfo()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            try
            {
                oW_SP = new cSP();

                // With no image rows the list is empty, so the first image is shown only when
                // there is one.
                if (aoC_Img.Count > 0)
                {
                    opbPdtImage.Image = aoC_Img[0];
                }
                opbPdtImage.SizeMode = PictureBoxSizeMode.Zoom;
                opbPdtImage.Refresh();

                olaPdtCode.Text = this.oC_Pdt.tPdtCode;
                olaPdtBarcode.Text = this.oC_Pdt.tBarcode;
                olaPdtName.Text = this.oC_Pdt.tPdtName;
                olaPdtUnit.Text = this.oC_Pdt.tUnit;
                // The factor is converted to decimal and formatted by SP_SETtDecShwSve using
                // cVB.nVB_DecShow.
                olaRatioPerUnit.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(this.oC_Pdt.cFactor), cVB.nVB_DecShow);

                // Pdt Group
                oSql.Clear();

                // Single quotes are doubled so the chain value stays inside the quoted string
                // literals of both queries below.
                string tPgpChain = (oC_Pdt.tPgpChain ?? "").Replace("'", "''");

                // The batch looks up the group name in cVB.nVB_Language first, and only if that
                // gives NULL (no row or a NULL name) it selects again in cVB.nVB_LanguageLocal,
                // with ISNULL turning a NULL name into an empty string.
                oSql.AppendLine("DECLARE @tPgpName NVARCHAR(100) = (SELECT FTPgpName FROM TCNMPdtGrp_L WITH(NOLOCK) WHERE FTPgpChain = '" + tPgpChain + "' and FNLngID = " + cVB.nVB_Language + ")");
                oSql.AppendLine("IF @tPgpName IS NOT NULL");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tPgpName AS FTPgpName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT ISNULL(FTPgpName, '') AS FTPgpName FROM TCNMPdtGrp_L WITH(NOLOCK) WHERE FTPgpChain = '" + tPgpChain + "' and FNLngID = " + cVB.nVB_LanguageLocal);
                oSql.AppendLine("END");

                olaPdtGroup.Text = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("uPdtImg", "W_PRCxLoadPdtInfo : " + ex.Message, true);
            }
        }

        #endregion

        #region Event

        private void ocmPdtNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps forward and clamps at the last index; with 3 images and the index at 2, it
                // becomes 3 and is pulled back to 2.
                nC_Index = nC_Index + 1;
                if (nC_Index >= nC_ImgAll)
                {
                    nC_Index = nC_ImgAll - 1;
                }

                opbPdtImage.Image = aoC_Img[nC_Index];
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("uPdtImg", "ocmPdtNext_Click : " + ex.Message, true);
            }
        }

        private void ocmPdtPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps back and clamps at 0; from index 0 it becomes -1 and is pulled back to 0,
                // so the first image stays shown.
                nC_Index = nC_Index - 1;
                if (nC_Index <= 0)
                {
                    nC_Index = 0;
                }

                opbPdtImage.Image = aoC_Img[nC_Index];
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("uPdtImg", "ocmPdtPrevious_Click : " + ex.Message, true);
            }
        }

        private void uPdtImg_Load(object sender, EventArgs e)
        {
            
        }

        #endregion
    }
}
