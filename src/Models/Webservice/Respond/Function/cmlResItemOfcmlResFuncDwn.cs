using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Function
{
    /// <summary>
    /// Envelope of a download call: roItem is the payload, and rtCode and rtDesc are the result
    /// code and description.
    /// </summary>
    public class cmlResItemOfcmlResFuncDwn
    {
        public cmlResFuncDwn roItem { get; set; } // cmlResFuncDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
