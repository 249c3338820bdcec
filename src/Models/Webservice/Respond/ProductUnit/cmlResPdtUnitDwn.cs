using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductUnit
{
    /// <summary>
    /// Product unit payload: unit rows and their names per language.
    /// </summary>
    public class cmlResPdtUnitDwn
    {
        public List<cmlResInfoPdtUnit> raPdtUnit { get; set; }
        public List<cmlResInfoPdtUnitLng> raPdtUnitLng { get; set; }
    }
}
