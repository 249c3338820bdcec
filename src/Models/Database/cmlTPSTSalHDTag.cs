/*
 * Holds values per FTBchCode and FTXshDocNo. FNXshAge and FNXshSex are nullable longs, so they
 * read null when unset.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTPSTSalHDTag
    {
        public string FTBchCode     { get; set; }
        public string FTXshDocNo    { get; set; }
        public long? FNXshAge       { get; set; }
        public string FTXshNation   { get; set; }
        public long? FNXshSex       { get; set; }
        public string FTAgnCode     { get; set; }
    }
}
