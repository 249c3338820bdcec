namespace TeldeVan.Class
{
    /// <summary>
    /// Payment of the document: reference of the pay line chosen.
    /// </summary>
    public partial class cPayment
    {
        /// <summary>
        /// <c>tC_XrcRef1</c> First reference of the pay line (e.g. withholding tax or deposit document no.).
        /// </summary>
        public static string tC_XrcRef1;

        /// <summary>
        /// <c>tC_XrcRef2</c> Second reference of the pay line (e.g. external reference of the deposit).
        /// </summary>
        public static string tC_XrcRef2;
    }
}
