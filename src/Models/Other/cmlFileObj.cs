using System.Collections.Generic;

using TeldeVan.Models.Database;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับการ update file ต่างๆ
    /// </summary>
    public class cmlFileObj
    {
        /// <summary>
        /// Not initialised, so it stays null until assigned or deserialised.
        /// </summary>
        public List<cmlTCNMFleObj> aoTCNMFleObj { get; set; }
    }

}
