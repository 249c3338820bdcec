/*
 * Carries one ImgPerson reply row, with the same members as cmlResInfoImgObj. rtImgObj is plain
 * text, and nothing here decodes or checks it.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond
{
    /// <summary>
    /// One ImgPerson row of the download reply.
    /// </summary>
    public class cmlResInfoImgPerson
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnImgID { get; set; }
        public int? rnImgSeq { get; set; }
        public string rtCreateBy { get; set; }
        public string rtImgKey { get; set; }
        public string rtImgObj { get; set; }
        public string rtImgRefID { get; set; }
        public string rtImgTable { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
