using System.Data;
using System.Drawing;

namespace TeldeVan.Class
{
    /// <summary>
    /// Sale: the data of the bill being printed, which cSlip draws section by section.
    /// </summary>
    public static partial class cSale
    {
        /// <summary><c>oC_DbSetPri</c> Result sets of the bill being printed (0 header, 1 items, 2 pay lines ...).</summary>
        public static DataSet oC_DbSetPri;
        /// <summary><c>oC_DbTblHD</c> Header of the bill being printed.</summary>
        public static DataTable oC_DbTblHD;
        /// <summary><c>oC_DbTblHDCst</c> Customer of the bill being printed (points before the bill, redeemed points ...).</summary>
        public static DataTable oC_DbTblHDCst;
        /// <summary><c>oC_DbTblHDDis</c> Bill discounts and charges.</summary>
        public static DataTable oC_DbTblHDDis;
        /// <summary><c>oC_DbTblDTSet</c> Items of the product sets of the bill.</summary>
        public static DataTable oC_DbTblDTSet;
        /// <summary><c>oC_DbTblSalDTSN</c> Serial numbers of the items of the bill.</summary>
        public static DataTable oC_DbTblSalDTSN;
        /// <summary><c>oC_DbTblRC</c> Pay lines of the bill.</summary>
        public static DataTable oC_DbTblRC;
        /// <summary><c>oC_DbTblRCSpc</c> Extra data of the pay lines (by FNXrcSeqNo).</summary>
        public static DataTable oC_DbTblRCSpc;
        /// <summary><c>oC_DbTblSplPnt</c> Points earned by the bill, by kind.</summary>
        public static DataTable oC_DbTblSplPnt;
        /// <summary><c>oC_DbTblPD2</c> Promotions of the bill shown on the slip.</summary>
        public static DataTable oC_DbTblPD2;
        /// <summary><c>oC_DbTblPDSolvenix</c> Coupons given by the promotions of the bill.</summary>
        public static DataTable oC_DbTblPDSolvenix;
        /// <summary><c>oC_DbTblQty</c> Total quantity of the items of the bill (FCXsdQty).</summary>
        public static DataTable oC_DbTblQty;
        /// <summary><c>tC_RefDocNoPrn</c> Document referred to by the bill being printed.</summary>
        public static string tC_RefDocNoPrn;
        /// <summary><c>nC_PrnDocType</c> Type of the document being printed (9 refund).</summary>
        public static int nC_PrnDocType;
        /// <summary><c>bC_PrnCopy</c> Whether the print is a copy (the copy marker is drawn).</summary>
        public static bool bC_PrnCopy;
        /// <summary><c>cCstPiontB4Used</c> Points of the customer before the bill.</summary>
        public static decimal cCstPiontB4Used;

        private static string tC_SalRD;

        /// <summary><c>tC_TblSalRD</c> Redeem lines of the bill (TSRD + POS code unless set).</summary>
        public static string tC_TblSalRD
        {
            get { return tC_SalRD ?? "TSRD" + cVB.tVB_PosCode; }
            set { tC_SalRD = value; }
        }

        /// <summary>
        /// Draw a Code 128 barcode of ptStrBar centred on the slip at pnY (as cCard.C_PRNxBarcode).
        /// </summary>
        public static void C_PRNxBarcode(ref Graphics poGraphic, string ptStrBar, int pnWidth, int pnY)
        {
            cCard.C_PRNxBarcode(ref poGraphic, ptStrBar, pnWidth, pnY);
        }

        /// <summary>
        /// Draw a 150 x 150 QR code of ptStrBar centred on the slip at pnY (as cCard.C_PRNxQRCode).
        /// </summary>
        public static void C_PRNxQRCode(ref Graphics poGraphic, string ptStrBar, int pnWidth, int pnY)
        {
            cCard.C_PRNxQRCode(ref poGraphic, ptStrBar, pnWidth, pnY);
        }
    }
}
