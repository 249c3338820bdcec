using System.Collections.Generic;

using TeldeVan.Models.Database;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Custom Model สำหรับนำค่า Sum มาฝาก ณ ที่นี่
    /// </summary>
    public class cmlTARTSp
    {
        /// <summary>
        /// สำหรับเก็บค่า HD
        /// </summary>
        public List<cmlTARTSpHD> aoTARTSpHD { get; set; }

        /// <summary>
        /// สำหรับเก็บค่า HDCst
        /// </summary>
        public List<cmlTARTSpHDCst> aoTARTSpHDCst { get; set; }

        /// <summary>
        /// สำหรับเก็บค่า HDDocRef
        /// </summary>
        public List<cmlTARTSpHDDocRef> aoTARTSpHDDocRef { get; set; }

        /// <summary>
        /// สำหรับเก็บค่า DT
        /// </summary>
        public List<cmlTARTSpDT> aoTARTSpDT { get; set; }

        /// <summary>
        /// สำหรับเก็บค่า RC
        /// </summary>
        public List<cmlTARTSpRC> aoTARTSpRC { get; set; }
    }
}
