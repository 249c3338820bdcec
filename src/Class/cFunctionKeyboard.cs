using System;
using System.Diagnostics;

namespace TeldeVan.Class
{
    /// <summary>
    /// Functions of the keyboard and the menu bar: on-screen keyboard, rights of the user's roles.
    /// </summary>
    public partial class cFunctionKeyboard
    {
        /// <summary>
        /// Function: เปิด Keyboard บนหน้าจอ
        /// </summary>
        public void C_KBDxKeyboard()
        {
            try
            {
                Process.Start("osk.exe");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_KBDxKeyboard : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function: ตรวจสอบสิทธิ์การใช้ฟังก์ชันของ Role ผู้ใช้ (TCNTUsrFuncRpt)
        /// </summary>
        /// <param name="ptKbdScreen">หน้าจอ (กลุ่มของฟังก์ชัน)</param>
        /// <param name="ptCallByName">ชื่อฟังก์ชัน</param>
        /// <param name="ptUsrCode">ผู้ใช้ ("" = ผู้ใช้ที่ Login)</param>
        /// <returns>true = อนุญาต</returns>
        public bool C_CHKbAllowFunction(string ptKbdScreen, string ptCallByName, string ptUsrCode)
        {
            try
            {
                string tUsrCode = string.IsNullOrEmpty(ptUsrCode) ? cVB.tVB_UsrCode : ptUsrCode;
                int nAlw = new cDatabase().C_GEToDataQueryPrm<int>(
                    "SELECT COUNT(*) FROM TCNTUsrFuncRpt UFR WITH(NOLOCK)" +
                    " INNER JOIN TCNMUsrActRole UAR WITH(NOLOCK) ON UAR.FTRolCode = UFR.FTRolCode" +
                    " WHERE UAR.FTUsrCode = @ptUsrCode AND UFR.FTUfrRef = @ptCallByName AND ISNULL(UFR.FTUfrStaAlw,'') = '1'",
                    new { ptUsrCode = tUsrCode ?? "", ptCallByName = ptCallByName ?? "" }, cVB.nVB_CmdTimeout);
                if (nAlw > 0)
                {
                    return true;
                }
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_CHKbAllowFunction : " + ptKbdScreen + " " + ptCallByName + " not allowed for " + tUsrCode);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cFunctionKeyboard", "C_CHKbAllowFunction : " + oEx.Message, true);
            }
            return false;
        }
    }
}
