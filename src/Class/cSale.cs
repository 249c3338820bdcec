namespace TeldeVan.Class
{
    /// <summary>
    /// Sale of this POS: names of the working tables of the bill (one set per POS, e.g. TSDT02).
    /// </summary>
    public static partial class cSale
    {
        private static string tC_SalDT;
        private static string tC_SalDTDis;
        private static string tC_SalDTSet;
        private static string tC_SalHDDocRef;

        /// <summary>
        /// <c>tC_TblSalDT</c> Items of the bill (TSDT + POS code unless set).
        /// </summary>
        public static string tC_TblSalDT
        {
            get { return tC_SalDT ?? "TSDT" + cVB.tVB_PosCode; }
            set { tC_SalDT = value; }
        }

        /// <summary>
        /// <c>tC_TblSalDTDis</c> Discounts of the items (TSDTDis + POS code unless set).
        /// </summary>
        public static string tC_TblSalDTDis
        {
            get { return tC_SalDTDis ?? "TSDTDis" + cVB.tVB_PosCode; }
            set { tC_SalDTDis = value; }
        }

        /// <summary>
        /// <c>tC_TblSalDTSet</c> Items of product sets (TSDTSet + POS code unless set).
        /// </summary>
        public static string tC_TblSalDTSet
        {
            get { return tC_SalDTSet ?? "TSDTSet" + cVB.tVB_PosCode; }
            set { tC_SalDTSet = value; }
        }

        /// <summary>
        /// <c>tC_TblSalHDDocRef</c> Reference documents of the bill (TSHDDoc + POS code unless set).
        /// </summary>
        public static string tC_TblSalHDDocRef
        {
            get { return tC_SalHDDocRef ?? "TSHDDoc" + cVB.tVB_PosCode; }
            set { tC_SalHDDocRef = value; }
        }

        private static string tC_SalDTFhn;
        private static string tC_RefSalDTFhn;
        private static string tC_RefFhn;

        /// <summary>
        /// <c>cC_DTQty</c> Quantity of the bill item handed to and back from the quantity popups (wChangePdtQty, wChooseItemFhn).
        /// </summary>
        public static decimal cC_DTQty;

        /// <summary>
        /// <c>tC_TblSalDTFhn</c> Fashion variants (season, fabric, colour, size) of the bill items (TSDTFhn + POS code unless set).
        /// </summary>
        public static string tC_TblSalDTFhn
        {
            get { return tC_SalDTFhn ?? "TSDTFhn" + cVB.tVB_PosCode; }
            set { tC_SalDTFhn = value; }
        }

        /// <summary>
        /// <c>tC_Ref_TblSalDTFhn</c> Fashion variants of the sale referred to (TPSTSalDTFhn unless set).
        /// </summary>
        public static string tC_Ref_TblSalDTFhn
        {
            get { return tC_RefSalDTFhn ?? "TPSTSalDTFhn"; }
            set { tC_RefSalDTFhn = value; }
        }

        /// <summary>
        /// <c>tC_TblRefFhn</c> Fashion variants chosen for refund, with their quantity (TSRefFhn + POS code unless set).
        /// </summary>
        public static string tC_TblRefFhn
        {
            get { return tC_RefFhn ?? "TSRefFhn" + cVB.tVB_PosCode; }
            set { tC_RefFhn = value; }
        }
    }
}
