// Stand-in for the e-tax gateway client PrinoniaETax.cETax, written for TeldeVan with the members
// wFullTax calls. No gateway is connected here: sending a document or resending the queue fails
// (returns false, LastError says why), so the code takes its own "not sent" paths. A test may set
// cETax.GatewayConnected to true to have documents accepted; the last document handed over is kept
// in LastRequest either way.
using System;
using System.Collections.Generic;
using AdaETax.Models.ETax;

namespace PrinoniaETax
{
    public class cETax
    {
        /// <summary>Whether a gateway answers. False: nothing is connected.</summary>
        public static bool GatewayConnected { get; set; }

        /// <summary>The last document passed to C_PRCbETax (any instance).</summary>
        public static cmlReqEtaxData LastRequest { get; private set; }

        /// <summary>Documents accepted while GatewayConnected was true.</summary>
        public static List<cmlReqEtaxData> Sent { get; } = new List<cmlReqEtaxData>();

        public string tC_UrlETax { get; set; }
        public string tC_MerchantID { get; set; }
        public string tC_BchCode { get; set; }
        public string tC_DocNo { get; set; }
        public string tC_CurrencyCode { get; set; }
        public string tC_PathLog { get; set; }
        public string tC_AppName { get; set; }

        /// <summary>Why the last call failed, or null.</summary>
        public string LastError { get; private set; }

        /// <summary>Sends one document; true when the gateway accepted it.</summary>
        public bool C_PRCbETax(cmlReqEtaxData poData)
        {
            LastRequest = poData;
            if (poData == null || poData.poDocHD == null) { LastError = "No document."; return false; }
            if (string.IsNullOrEmpty(tC_UrlETax) || string.IsNullOrEmpty(tC_MerchantID)) { LastError = "Gateway URL or merchant ID not set."; return false; }
            if (!GatewayConnected) { LastError = "E-tax gateway not connected."; return false; }
            LastError = null;
            lock (Sent) Sent.Add(poData);
            return true;
        }

        /// <summary>Resends documents that earlier failed; true when the queue is empty afterwards.</summary>
        public bool C_PRCbCheckAndResent()
        {
            if (!GatewayConnected) { LastError = "E-tax gateway not connected."; return false; }
            LastError = null;
            return true;
        }
    }
}
