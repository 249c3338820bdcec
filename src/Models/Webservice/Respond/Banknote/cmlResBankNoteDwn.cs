/*
 * Groups banknote rows, their per-language names and remarks, and image records for a download
 * response. All three lists stay null until they are assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Banknote
{
    public class cmlResBankNoteDwn
    {

        public List<cmlResInfoBankNote> raBankNote { get; set; }
        public List<cmlResInfoBankNoteLng> raBankNoteLng { get; set; }
        public List<cmlResInfoImgObj> raImage { get; set; }
    }

    public class cmlResInfoBankNoteLng
    {
        public string  rtRteCode { get; set; }
        public  string rtBntCode { get; set; }
        /// <summary>
        /// Non-nullable, so a missing language id reads as 0. Together with rtRteCode and rtBntCode
        /// it identifies one language row.
        /// </summary>
        public  int rnLngID { get; set; }
        public string rtBntName { get; set; }
        public string rtBntRmk { get; set; }
    }



}
