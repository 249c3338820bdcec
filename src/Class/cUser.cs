using System;

namespace TeldeVan.Class
{
    /// <summary>
    /// The signed-in user.
    /// </summary>
    public class cUser
    {
        /// <summary>
        /// Name of the signed-in user: cVB.tVB_UsrName, else the name of cVB.tVB_UsrCode in the
        /// current language (TCNMUser_L), else the code.
        /// </summary>
        public string C_GETtUsername()
        {
            try
            {
                if (!string.IsNullOrEmpty(cVB.tVB_UsrName)) return cVB.tVB_UsrName;
                string tName = new cDatabase().C_GEToDataQueryPrm<string>("SELECT TOP 1 FTUsrName FROM TCNMUser_L WITH(NOLOCK) WHERE FTUsrCode = @ptUsrCode AND FNLngID = @pnLng",
                    new { ptUsrCode = cVB.tVB_UsrCode ?? "", pnLng = cVB.nVB_Language });
                return string.IsNullOrEmpty(tName) ? (cVB.tVB_UsrCode ?? "") : tName;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cUser", "C_GETtUsername : " + oEx.Message, true);
            }
            return cVB.tVB_UsrCode ?? "";
        }

        /// <summary>
        /// Picture of a user or person (TCNMImgPerson of the table); null when it has none on this terminal.
        /// </summary>
        /// <param name="ptUsrCode">user code</param>
        /// <param name="ptTable">table the picture belongs to (TCNMUser)</param>
        public System.Drawing.Image C_GEToImageUsr(string ptUsrCode, string ptTable)
        {
            try
            {
                string tPath = new cDatabase().C_GEToDataQueryPrm<string>(
                    "SELECT TOP 1 FTImgObj FROM TCNMImgPerson WITH(NOLOCK) WHERE FTImgRefID = @ptUsrCode AND FTImgTable = @ptTable ORDER BY FNImgSeq",
                    new { ptUsrCode = ptUsrCode ?? "", ptTable = ptTable ?? "" }, cVB.nVB_CmdTimeout);
                if (!string.IsNullOrEmpty(tPath) && System.IO.File.Exists(tPath))
                {
                    using (System.Drawing.Image oImg = System.Drawing.Image.FromFile(tPath))
                    {
                        return new System.Drawing.Bitmap(oImg);
                    }
                }
            }
            catch (System.Exception oEx)
            {
                new cLog().C_WRTxLog("cUser", "C_GEToImageUsr : " + oEx.Message, true);
            }
            return null;
        }
    }
}
