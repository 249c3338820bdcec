namespace TeldeVan.Class
{
    /// <summary>
    /// Message type of cSP.SP_SHWxMsg / SP_SHWoMsg (1 = Yes/No, 2 = error, 3 = warning, other = information).
    /// </summary>
    public enum ENB_MsgType
    {
        information = 0,
        question = 1,
        error = 2,
        warning = 3
    }

    /// <summary>
    /// Language ID of the terminal (cVB.nVB_Language, FNLngID of the _L tables).
    /// </summary>
    public enum ENB_Language
    {
        thai = 1,
        english = 2,
        laos = 4,
        vietnam = 5,
        cambodia = 6
    }

    /// <summary>
    /// Language ID of the terminal, as the amount-in-words switch names it.
    /// </summary>
    public enum ePOS_Lang
    {
        eLangThai = 1,
        eLangEng = 2,
        eLangLao = 4,
        eLangVN = 5,
        eLangKHM = 6
    }

    /// <summary>
    /// Unit of a card type's expiry period (FNCtyExpiredType).
    /// </summary>
    public enum ENB_CrdExpiredType
    {
        Hour = 1,
        Day = 2,
        Month = 3,
        Year = 4
    }
}
