using System;

namespace TeldeVan.Class
{
    /// <summary>
    /// Stored settings of the program (TSysSetting)
    /// </summary>
    public class cSetting
    {
        /// <summary>
        /// Load the stored settings (TSysSetting) into the globals of cVB again
        /// </summary>
        public void C_GETxCfgSetting()
        {
            try
            {
                Program.C_GETxStoredSetting();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSetting", "C_GETxCfgSetting : " + oEx.Message, true);
            }
        }
    }
}
