/*
 * Pairs a package code with a package name, both plain strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResPkgList
    {
        public string rtPackCode { get; set; }
        public string rtPackName { get; set; }
    }

}
