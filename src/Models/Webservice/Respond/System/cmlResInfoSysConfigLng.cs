/*
 * Carries one SysConfigLng reply row as public auto-properties, with no validation or logic of its
 * own.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysConfigLng row of the download reply.
    /// </summary>
    public class cmlResInfoSysConfigLng
    {
        public int? rnLngID { get; set; }
        public string rtSysApp { get; set; }
        public string rtSysCode { get; set; }
        public string rtSysDesc { get; set; }
        public string rtSysKey { get; set; }
        public string rtSysName { get; set; }
        public string rtSysRmk { get; set; }
        /// <summary>
        /// rtSysSeq is a string, so sorting by it compares text and "10" comes before "9".
        /// </summary>
        public string rtSysSeq { get; set; }
    }
}
