namespace TeldeVan.Class
{
    /// <summary>
    /// Constants shared by the screens and controls
    /// </summary>
    public partial class cCS
    {
        /// <summary>
        /// Layout of a list of boxes (uChartBoxList): side by side or stacked
        /// </summary>
        public enum nEN_Alignment
        {
            Horizontal = 1,
            Vertical = 2
        }

        /// <summary>
        /// Icons of cSP.SP_SHWxMsg : error, warning, success (information)
        /// </summary>
        public const int nCS_ShwIconErr = 2;
        public const int nCS_ShwIconWrn = 3;
        public const int nCS_ShwIconScc = 4;

        /// <summary>
        /// Language codes of cVB.nVB_Language : Thai, Lao, Vietnamese, Khmer
        /// </summary>
        public const int nCS_VB_LangTH = 1;
        public const int nCS_VB_LangLA = 4;
        public const int nCS_VB_LangVN = 5;
        public const int nCS_VB_LangKH = 6;
    }
}
