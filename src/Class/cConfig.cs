/*
 * Copies back-office settings from TSysConfig into the static fields of cVB by reflection,
 * matching each FTSysCode to a public static field name. For each row the user value is taken,
 * falling back to the default when it is empty, and is converted to the field's type. Rows with no
 * matching settable field are skipped. A bad value is logged for its own row and does not stop the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace TeldeVan.Class
{
    /// <summary>
    /// Configuration downloaded from the back office (TSysConfig): each FTSysCode names a global of cVB
    /// (e.g. 'nVB_NotiTimeExp')
    /// </summary>
    public class cConfig
    {
        /// <summary>
        /// Load TSysConfig into cVB: the user value (else the default value) of each code that names a
        /// static field of cVB, converted to the field's type; other codes are left out.
        /// </summary>
        public void C_GETxConfig()
        {
            FieldInfo oField;
            Type oType;
            string tValue;
            try
            {
                foreach (IDictionary<string, object> oRow in new cDatabase().C_GETaDataQueryPrm<object>("SELECT FTSysCode, FTSysStaUsrValue, FTSysStaDefValue FROM TSysConfig WITH(NOLOCK)", null, cVB.nVB_CmdTimeout))
                {
                    // The lookup is by exact, case-sensitive name, so a code such as
                    // 'nVB_NotiTimeExp' only reaches a field spelled the same way.
                    oField = typeof(cVB).GetField(Convert.ToString(oRow["FTSysCode"]) ?? "", BindingFlags.Public | BindingFlags.Static);
                    // Const and readonly fields are left untouched.
                    if (oField == null || oField.IsInitOnly || oField.IsLiteral) continue;

                    tValue = Convert.ToString(oRow["FTSysStaUsrValue"]);
                    if (string.IsNullOrEmpty(tValue)) tValue = Convert.ToString(oRow["FTSysStaDefValue"]);
                    if (tValue == null) continue;

                    try
                    {
                        // A nullable field such as int? is converted as its underlying int.
                        oType = Nullable.GetUnderlyingType(oField.FieldType) ?? oField.FieldType;
                        if (oType == typeof(string))
                        {
                            oField.SetValue(null, tValue);
                        }
                        else if (string.IsNullOrWhiteSpace(tValue))
                        {
                            // A blank value leaves a non-string field at its current value, while
                            // strings take the value as it is.
                            continue;
                        }
                        else if (oType == typeof(bool))
                        {
                            // "1" / "true" = true
                            oField.SetValue(null, tValue.Trim() == "1" || tValue.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
                        }
                        else if (oType == typeof(int) || oType == typeof(decimal) || oType == typeof(double) || oType == typeof(long) || oType == typeof(DateTime))
                        {
                            // The invariant culture makes "2.5" parse as decimal 2.5 whatever the
                            // terminal's culture is; types not listed here, such as enums or
                            // float, are never set.
                            oField.SetValue(null, Convert.ChangeType(tValue.Trim(), oType, CultureInfo.InvariantCulture));
                        }
                    }
                    catch (Exception oEx)
                    {
                        new cLog().C_WRTxLog("cConfig", "C_GETxConfig : " + oField.Name + " = " + tValue + " : " + oEx.Message, true);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cConfig", "C_GETxConfig : " + oEx.Message, true);
            }
        }
    }
}
