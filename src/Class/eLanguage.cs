namespace TeldeVan.Class
{
    /// <summary>
    /// Language of the screens (cVB.nVB_Language): LTH Thai 1, LEN English 2, LLA Lao 4,
    /// LKH 5 (its screens take the Vietnamese strings), LCB Khmer 6.
    /// </summary>
    public enum eLanguage
    {
        LTH = 1,
        LEN = 2,
        LLA = 4,
        LKH = 5,
        LCB = 6
    }
}
