/*
 * Carries one User reply row of strings and two nullable audit dates.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.User
{
    /// <summary>
    /// One User row of the download reply.
    /// </summary>
    public class cmlResInfoUser
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtDptCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtUsrCode { get; set; }
        /// <summary>
        /// rtUsrEmail and rtUsrTel are unchecked text, so any format the reply sends is kept as is.
        /// </summary>
        public string rtUsrEmail { get; set; }
        public string rtUsrTel { get; set; }
    }
}
