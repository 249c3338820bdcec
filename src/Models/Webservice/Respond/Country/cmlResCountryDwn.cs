/*
 * Groups two lists, country records and their per-language text records; as auto-properties, both
 * stay null until set.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Country
{
    public class cmlResCountryDwn
    {
        /// <summary>
        /// รายละเอียดประเทศ
        /// </summary>
        public List<cmlResInfoCountry> raCountry { get; set; }

        /// <summary>
        /// รายละเอียดข้อมูลภาษา ประเทศ
        /// </summary>
        public List<cmlResInfoCountryLng> raCountryLng { get; set; }
    }
}
