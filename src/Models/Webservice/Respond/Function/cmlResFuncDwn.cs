/*
 * Collects the function download's header rows, detail rows and detail-language rows into three
 * separate lists, each null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Function
{
    public class cmlResFuncDwn
    {
        public List<cmlResInfoFuncHD> raFuncHD { get; set; }
        public List<cmlResInfoFuncDT> raFuncDT { get; set; }
        public List<cmlResInfoFuncDTLng> raFuncDTLng { get; set; }
    }
}
