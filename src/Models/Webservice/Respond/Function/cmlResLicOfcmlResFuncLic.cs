/*
 * Wraps a list of cmlResFuncLic items in raItems, which stays null unless assigned.
 */
using TeldeVan.Models.Webservice.Respond.Pos;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Function
{
    public class cmlResLicOfcmlResFuncLic
    {
        public List<cmlResFuncLic> raItems { get; set; }
    }
}
