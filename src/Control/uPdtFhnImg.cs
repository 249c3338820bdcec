/*
 * Builds a product panel that shows one picture at a time with the product's details beside it.
 * The constructor turns each row of the picture table into an Image, then sets the button colours,
 * the localized captions and the detail labels, in that order, starting on the first picture. The
 * Next and Previous handlers move nC_Index through aoC_Img and clamp it at both ends, so the view
 * stops at the first or last picture instead of wrapping. Each method catches its own exceptions
 * and writes them to the log instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Other;
using TeldeVan.Properties;
using TeldeVan.Resources_String.Local;

namespace TeldeVan.Control
{
    public partial class uPdtFhnImg : System.Windows.Forms.UserControl
    {
        private cSP oW_SP;
        /// <summary>
        /// Product whose fields fill the value labels; it is kept from the constructor.
        /// </summary>
        cmlPdtOrder oC_Pdt;
        /// <summary>
        /// Holds one image per picture row, in row order; nC_Index points into this list.
        /// </summary>
        List<Image> aoC_Img;
        /// <summary>
        /// Position of the shown picture in aoC_Img; it starts at 0, matching the picture shown on
        /// load.
        /// </summary>
        public int nC_Index;
        /// <summary>
        /// Picture row count; every branch of the loop adds exactly one entry to aoC_Img, so this
        /// matches the list's size once the loop finishes.
        /// </summary>
        public int nC_ImgAll;

        /// <summary>
        /// poDTImg needs a string column FTImgObj holding either a colour code starting with "#", a
        /// file path, or nothing.
        /// </summary>
        public uPdtFhnImg(cmlPdtOrder poPdt, DataTable poDTImg)
        {
            InitializeComponent();

            try
            {
                this.oC_Pdt = poPdt;
                this.aoC_Img = new List<Image>();

                //หาจำนวนรูป
                this.nC_ImgAll = poDTImg.Rows.Count;
                foreach (DataRow oRow in poDTImg.Rows)
                {
                    // A null or empty value gets the no-image placeholder.
                    if (String.IsNullOrEmpty((oRow.Field<String>("FTImgObj"))))
                    {
                        this.aoC_Img.Add(Resources.no_image);
                    }
                    else
                    {
                        //ถ้าเป็น Hexacode
                        if (oRow.Field<String>("FTImgObj").StartsWith("#"))
                        {
                            // A colour code becomes a plain 500 by 500 square filled with that
                            // colour through ColorTranslator.FromHtml.
                            using (Bitmap bitmap = new Bitmap(500, 500))
                            {
                                using (Graphics g = Graphics.FromImage(bitmap))
                                {
                                    g.Clear(ColorTranslator.FromHtml(oRow.Field<String>("FTImgObj")));
                                }

                                // The clone is what is kept, because the using block disposes the
                                // original bitmap on exit.
                                Image img = (Image)bitmap.Clone();
                                if (img != null)
                                {
                                    this.aoC_Img.Add(img);
                                }
                                else
                                {
                                    this.aoC_Img.Add(Resources.lost_image);
                                }
                            }
                        }
                        else
                        {
                            //ถ้าเป็น Path
                            if (File.Exists(oRow.Field<String>("FTImgObj")))
                            {
                                // Image.FromFile keeps a lock on the file for as long as the image
                                // exists.
                                this.aoC_Img.Add(Image.FromFile(oRow.Field<String>("FTImgObj")));
                            }
                            else
                            {
                                // When the path has no file behind it, the lost-image picture
                                // takes its place, so list positions still line up with rows.
                                this.aoC_Img.Add(Resources.lost_image);
                            }
                        }
                    }
                }

                // These run only after every row is read; an exception in any row jumps to the
                // catch and skips all three setup calls.
                this.W_SETxDesign();
                this.W_SETxText();
                this.W_PRCxLoadPdtInfo();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.Name, "wPdtImage : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Set Design
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                // Both buttons take the shared normal colour from cVB, replacing the colour set by
                // the designer.
                this.ocmPdtNext.BackColor = cVB.oVB_ColNormal;
                this.ocmPdtPrevious.BackColor = cVB.oVB_ColNormal;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.Name, "W_SETxDesign : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Set text
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // English is the default and stays in use when cVB.nVB_Language matches none of
                // the cases below.
                System.Resources.ResourceManager _oRes = new System.Resources.ResourceManager(typeof(resPopup_EN));

                switch (cVB.nVB_Language)
                {
                    case (int)cVB.tVB_Language.th:
                        _oRes = new System.Resources.ResourceManager(typeof(resPopup_TH));
                        break;
                    case (int)cVB.tVB_Language.lao:
                        _oRes = new System.Resources.ResourceManager(typeof(resPopup_LAO));
                        break;
                    case (int)cVB.tVB_Language.vn:
                        _oRes = new System.Resources.ResourceManager(typeof(resPopup_VN));
                        break;
                    case (int)cVB.tVB_Language.khm:
                        _oRes = new System.Resources.ResourceManager(typeof(resPopup_KHM));
                        break;
                }

                // Each caption is read by key from the chosen resource set.
                this.olaTitlePdtInfo.Text = _oRes.GetString("tTitlePdtInfo");
                this.olaTitlePdtCode.Text = _oRes.GetString("tTitlePdtCode");
                this.olaTitlePdtBarcode.Text = _oRes.GetString("tTitlePdtBarcode");
                this.olaTitleStkNo.Text = _oRes.GetString("tTitleStkNo");
                this.olaTitleClrName.Text = _oRes.GetString("tTitleClrName");
                this.olaTitlePzeName.Text = _oRes.GetString("tTitlePzeName");
                this.olaTitleSeaName.Text = _oRes.GetString("tTitleSeaName");
                this.olaTitleFabName.Text = _oRes.GetString("tTitileFabName");

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.Name, "W_SETxText : " + ex.Message, true);
            }
        }
        #region Start Loading Product Fashion

        /// <summary>
        /// Loading data
        /// </summary>
        private void W_PRCxLoadPdtInfo()
        {
            cDatabase oL_Database = new cDatabase();
            StringBuilder oL_SqlData = new StringBuilder();
            try
            {
                this.oW_SP = new cSP();
                // With an empty picture table the first image is shown only when there is one.
                if (this.aoC_Img.Count > 0)
                {
                    this.opbPdtImage.Image = this.aoC_Img[0];
                }
                // Zoom fits the whole picture inside the box and keeps its aspect ratio.
                this.opbPdtImage.SizeMode = PictureBoxSizeMode.Zoom;
                this.opbPdtImage.Refresh();

                // The value labels take the product's fields as they are, in the same row order as
                // the captions.
                this.olaPdtCode.Text = this.oC_Pdt.tPdtCode;
                this.olaPdtBarcode.Text = this.oC_Pdt.tBarcode;
                this.olaStkNo.Text = this.oC_Pdt.tFhnRefCode;
                this.olaClrName.Text = this.oC_Pdt.tClrName;
                this.olaPzeName.Text = this.oC_Pdt.tPszName;
                this.olaSeaName.Text = this.oC_Pdt.tSeaName;
                this.olaFabName.Text = this.oC_Pdt.tFabName;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.Name, "W_PRCxLoadPdtInfo : " + ex.Message, true);
            }
        }
        #endregion 

        /// <summary>
        /// Function : Event Click Next Image
        /// </summary>
        private void ocmPdtNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Example with three pictures: index 2 becomes 3, which is not below 3, so it
                // returns to 2 and the last picture stays shown.
                this.nC_Index++;
                if (this.nC_Index >= this.nC_ImgAll)
                {
                    this.nC_Index = (this.nC_ImgAll - 1);
                }

                this.opbPdtImage.Image = this.aoC_Img[this.nC_Index];

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.Name, "ocmPdtNext_Click : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Function : Event Click Previous Image
        /// </summary>
        private void ocmPdtPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // From index 0 the decrement gives -1 and the check below puts it back to 0; from
                // 2 it gives 1 and the second picture is shown.
                this.nC_Index--;
                if (this.nC_Index <= 0)
                {
                    this.nC_Index = 0;
                }

                this.opbPdtImage.Image = this.aoC_Img[this.nC_Index];

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.Name, "ocmPdtPrevious_Click : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Nothing runs on Load; all setup happens in the constructor.
        /// </summary>
        private void uPdtFhnImg_Load(object sender, EventArgs e)
        {

        }
    }
}
