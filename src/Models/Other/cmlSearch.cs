namespace TeldeVan.Models.Other
{
    /// <summary>
    /// One code / name pair of a lookup (province, district, subdistrict ...): the queries
    /// name their columns tCode and tName.
    /// </summary>
    public class cmlSearch
    {
        public string tCode { get; set; }
        public string tName { get; set; }
    }
}
