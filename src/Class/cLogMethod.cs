using System;
using System.Reflection;

namespace TeldeVan.Class
{
    /// <summary>
    /// Log written under the name of the method that caught the error
    /// (new cLog().C_WRTxLog(MethodBase.GetCurrentMethod(), ...)).
    /// </summary>
    public static class cLogMethod
    {
        /// <summary>
        /// Write log, module = class of the method, message = method name : ptMsg
        /// </summary>
        /// <param name="poLog">log</param>
        /// <param name="poMethod">method that writes</param>
        /// <param name="ptMsg">message</param>
        /// <param name="pbError">true = error log</param>
        public static void C_WRTxLog(this cLog poLog, MethodBase poMethod, string ptMsg, bool pbError = false)
        {
            string tModule = poMethod?.DeclaringType?.Name ?? "";
            string tMethod = poMethod?.Name ?? "";
            poLog.C_WRTxLog(tModule, tMethod + " : " + ptMsg, pbError);
        }
    }
}
