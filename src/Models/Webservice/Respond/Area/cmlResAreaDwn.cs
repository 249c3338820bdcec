/*
 * Carries area rows and their per-language names for a download response. Entries in raAreaLng
 * match raArea through the shared rtAreCode. Both lists start as null.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Area
{
    public class cmlResAreaDwn
    {
        public List<cmlResInfoArea> raArea { get; set; }
        public List<cmlResInfoAreaLng> raAreaLng { get; set; }

      
    }

    public class cmlResInfoArea
    {
        public string rtAreCode { get; set; }
        /// <summary>
        /// Nullable, so an audit date that is absent stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    
    

    }

    public class cmlResInfoAreaLng
    {
        public string rtAreCode { get; set; }
        /// <summary>
        /// Non-nullable, so an absent language id becomes 0.
        /// </summary>
        public int rnLngID { get; set; }
        public string rtAreName { get; set; }

    }
}
