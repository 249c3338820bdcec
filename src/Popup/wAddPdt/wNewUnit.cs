using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Required.Product;

namespace TeldeVan.Popup.wAddPdt
{
    /// <summary>
    /// New product units: sends them to the back office (API2PSMaster /Product/Unit/AddUnit) and
    /// keeps the codes it gives in TCNMPdtUnit / TCNMPdtUnit_L, so a unit typed by name gets its
    /// code from the local table.
    /// </summary>
    public class wNewUnit : Form
    {
        /// <summary>
        /// Add units on the back office, then locally with the codes of its answer
        /// (roItem: [{ rtPunCode, rtPunName }]); a unit already in TCNMPdtUnit_L by name and
        /// language is left as it is.
        /// </summary>
        /// <param name="paoUnit">units to add (agency, name, language, user)</param>
        /// <returns>number of units added locally</returns>
        public int W_ADDxAddUnitToServ(List<cmlReqPdtUnitInfIns> paoUnit)
        {
            int nAdd = 0;
            try
            {
                if (paoUnit == null || paoUnit.Count == 0 || string.IsNullOrEmpty(cVB.tVB_API2PSMaster)) return 0;
                cClientService oService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oRes = oService.C_POSToInvoke(cVB.tVB_API2PSMaster + "/Product/Unit/AddUnit", JsonConvert.SerializeObject(paoUnit), 30);
                if (oRes == null || !oRes.IsSuccessStatusCode)
                {
                    new cLog().C_WRTxLog("wNewUnit", "W_ADDxAddUnitToServ : " + (oRes == null ? "no answer" : oRes.StatusCode.ToString()), true);
                    return 0;
                }
                JObject oJson = JObject.Parse(oRes.Content.ReadAsStringAsync().Result);
                if (Convert.ToString(oJson["rtCode"]) != "1" || !(oJson["roItem"] is JArray)) return 0;

                cDatabase oDB = new cDatabase();
                foreach (JToken oItem in (JArray)oJson["roItem"])
                {
                    string tCode = Convert.ToString(oItem["rtPunCode"]);
                    string tName = Convert.ToString(oItem["rtPunName"]);
                    if (string.IsNullOrEmpty(tCode)) continue;
                    nAdd += oDB.C_SETnDataQueryPrm(
                        "IF NOT EXISTS (SELECT FTPunCode FROM TCNMPdtUnit WHERE FTPunCode = @ptCode) INSERT INTO TCNMPdtUnit (FTPunCode, FDCreateOn, FTCreateBy) VALUES (@ptCode, GETDATE(), @ptUsr); " +
                        "IF NOT EXISTS (SELECT FTPunCode FROM TCNMPdtUnit_L WHERE FTPunName = @ptName AND FNLngID = @pnLng) INSERT INTO TCNMPdtUnit_L (FTPunCode, FNLngID, FTPunName) VALUES (@ptCode, @pnLng, @ptName)",
                        new { ptCode = tCode, ptName = tName, pnLng = cVB.nVB_Language, ptUsr = cVB.tVB_UsrCode ?? "" }, 30) > 0 ? 1 : 0;
                }
                oService.C_PRCxCloseConn();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewUnit", "W_ADDxAddUnitToServ : " + oEx.Message, true);
            }
            return nAdd;
        }
    }
}
