/*
 * Extension methods that turn null, empty or unparsable values into usable defaults for strings,
 * numbers and dates, plus one that doubles single quotes in text bound for SQL. Each method wraps
 * its work in try/catch, passes any exception message with a method label to cLog.C_WRTxLog, and
 * then returns the default or the input instead of throwing. The methods share no state and can be
 * called in any order.
 */
using System;

namespace TeldeVan.Class
{
    public static class cExtensionMethods
    {
        /// <summary>
        /// string check null
        /// </summary>
        /// <param name="ptValue"></param>
        /// <param name="ptDefault"></param>
        /// <returns></returns>
        public static string SP_CHKtStringNull(this string ptValue, string ptDefault = null)
        {
            try
            {
                // Null and empty are treated alike, but whitespace-only text such as " " is kept
                // as it is.
                if (string.IsNullOrEmpty(ptValue))
                {
                    // A null default falls back to "", so the result is never null: null gives "",
                    // and "" with default "x" gives "x".
                    if (ptDefault != null)
                        ptValue = ptDefault;
                    else
                        ptValue = "";
                }
            }
            catch(Exception oEx)
            {
                // After logging, the method still returns ptValue as it stood when the exception
                // was raised.
                new cLog().C_WRTxLog("cSP", "SP_CHKtStringNull : " + oEx.Message, true);
            }

            return ptValue;
        }

        /// <summary>
        /// Long check null
        /// </summary>
        /// <param name="pnValue"></param>
        /// <param name="pnDefault"></param>
        /// <returns></returns>
        public static long SP_CHKnIntegerNull(this long? pnValue, long? pnDefault = null)
        {
            try
            {
                if (!pnValue.HasValue)
                {
                    if (pnDefault.HasValue)//ถ้าค่า default มีค่า
                        pnValue = pnDefault;
                    else
                        pnValue = 0;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKnIntegerNull : " + oEx.Message, true);
            }
            return pnValue.Value;
        }

        /// <summary>
        /// string parse
        /// </summary>
        /// <param name="poValue"></param>
        /// <param name="ptDefault"></param>
        /// <returns></returns>
        public static string SP_PRCtParseString(this object poValue, string ptDefault = "")
        {
            try
            {
                if (poValue == null) return ptDefault;
                // An object whose ToString gives an empty string also gets ptDefault, not "".
                if (string.IsNullOrEmpty(poValue.ToString())) return ptDefault;
                return poValue.ToString();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_PRCnParseString : " + oEx.Message, true);
            }

            // Reached only when ToString throws inside the try block.
            return ptDefault;
        }

        /// <summary>
        /// Parser string to sql
        /// </summary>
        /// <param name="poValue"></param>
        /// <param name="ptDefault"></param>
        /// <returns></returns>
        public static string SP_COVtSQLString(this object poValue, string ptDefault = "")
        {
            try
            {
                if (poValue == null) return ptDefault;
                // Each single quote becomes two, so a'b becomes a''b, and every other character is
                // left unchanged; a null input returns ptDefault as given, without escaping.
                return poValue.ToString().Replace("'", "''");
            }
            catch(Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_COVtSQLString : " + oEx.Message, true);
            }

            return ptDefault;
        }

        /// <summary>
        /// int parse
        /// </summary>
        /// <param name="pnValue"></param>
        /// <param name="pnDefault"></param>
        /// <returns></returns>
        public static int SP_PRCnParseInt(this object pnValue, int pnDefault = 0)
        {
            try
            {
                // A null pnValue throws on ToString, and the catch then returns pnDefault.
                // TryParse accepts only whole numbers in the current culture: "42" gives 42, while
                // "4.2", "abc" or a value outside the int range gives pnDefault.
                if (int.TryParse(pnValue.ToString(), out int jValue)) return jValue;
                return pnDefault;
            }
            catch(Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKnIntegerNull : " + oEx.Message, true);
            }

            return pnDefault;
        }

        /// <summary>
        /// decimal check null
        /// </summary>
        /// <param name="pcValue"></param>
        /// <param name="pcDefault"></param>
        /// <returns></returns>
        public static decimal SP_CHKcDoubleNull(this decimal? pcValue, decimal? pcDefault = null)
        {
            try
            {
                // Same fill-in as the long version, so a null value with no default returns 0m.
                if (!pcValue.HasValue)
                {
                    if (pcDefault.HasValue) //ถ้าค่า default มีค่า
                        pcValue = pcDefault;
                    else
                        pcValue = 0;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKcDoubleNull : " + oEx.Message, true);
            }

            return pcValue.Value;
        }

        /// <summary>
        /// float check null
        /// </summary>
        /// <param name="pcValue"></param>
        /// <param name="pcDefault"></param>
        /// <returns></returns>
        public static float SP_CHKcFloatNull(this float? pcValue, float? pcDefault = null)
        {
            try
            {
                if (!pcValue.HasValue)
                {
                    if (pcDefault.HasValue) //ถ้าค่า default มีค่า
                        pcValue = pcDefault;
                    else
                        pcValue = 0;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKcFloatNull : " + oEx.Message, true);
            }

            // By this point pcValue always holds a value, so the cast does not throw.
            return (float)pcValue;
        }

        /// <summary>
        /// datetime check null
        /// </summary>
        /// <param name="pdValue"></param>
        /// <param name="pdDefault"></param>
        /// <returns></returns>
        public static DateTime SP_CHKdDateNull(this DateTime? pdValue, DateTime? pdDefault = null)
        {
            try
            {
                if (!pdValue.HasValue)
                {
                    // Unlike the numeric versions, the fallback with no default is the current
                    // local time, so two calls can return different values.
                    if (pdDefault.HasValue)//ถ้าค่า default มีค่า
                        pdValue = pdDefault;
                    else
                        pdValue = DateTime.Now;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKdDateNull : " + oEx.Message, true);
            }

            return pdValue.Value;
        }

        /// <summary>
        /// String To DateTime
        /// </summary>
        /// <param name="ptValue"></param>
        /// <returns></returns>
        public static DateTime? SP_COVdStringToDate(this string  ptValue) {
            // The result stays null for null, empty or unparsable input.
            DateTime? dDefaut=null;
            try
            {
                if (!string.IsNullOrEmpty(ptValue))
                    dDefaut = Convert.ToDateTime(ptValue);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKdDateNull : " + oEx.Message, true);
            }
            return dDefaut;
        }
    }
}
