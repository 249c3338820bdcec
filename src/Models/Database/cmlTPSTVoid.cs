using System.Collections.Generic;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// One TPSTVoid document: one list of rows per table.
    /// </summary>
    public class cmlTPSTVoid
    {
        public List<cmlTPSTVoidDT> aoTPSTVoidDT { get; set; }
        public List<cmlTPSTVoidDTDis> aoTPSTVoidDTDis { get; set; }
    }
}
