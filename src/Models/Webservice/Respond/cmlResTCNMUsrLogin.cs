/*
 * Holds one login row of a response. Nothing here checks or converts the values.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond
{
    public class cmlResTCNMUsrLogin
    {
        /// <summary>
        /// Both dates are nullable, so a row without them keeps null.
        /// </summary>
        public DateTime? rdUsrPwdExpired { get; set; }
        public DateTime? rdUsrPwdStart { get; set; }
        public string rtUsrCode { get; set; }
        public string rtUsrLogin { get; set; }
        /// <summary>
        /// The string is kept exactly as received; this class neither transforms nor checks it.
        /// </summary>
        public string rtUsrLoginPwd { get; set; }
        public string rtUsrLogType { get; set; }
        public string rtUsrRmk { get; set; }
        public string rtUsrStaActive { get; set; }
    }
}
