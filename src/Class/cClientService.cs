/*
 * Wraps one HttpClient per instance for blocking JSON web service calls. The optional API header
 * is added once at construction. Each call sets the timeout and then waits on the task's Result.
 * C_PRCxCloseConn disposes the client, after which the instance can no longer send.
 */
using System;
using System.Net.Http;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Call web service (JSON) with the API header and key
    /// </summary>
    public class cClientService
    {
        private HttpClient oC_Client;

        public cClientService()
        {
            oC_Client = new HttpClient();
        }

        public cClientService(string ptHeader, string ptKey) : this()
        {
            if (!string.IsNullOrEmpty(ptHeader))
            {
                // Added without validation, so any header name and key value pass through; a null
                // key is sent as an empty value.
                oC_Client.DefaultRequestHeaders.TryAddWithoutValidation(ptHeader, ptKey ?? "");
            }
        }

        public HttpResponseMessage C_GEToInvoke(string ptUrl, int pnTimeOut = 30)
        {
            oC_Client.Timeout = TimeSpan.FromSeconds(pnTimeOut);
            return oC_Client.GetAsync(ptUrl).Result;
        }

        public string C_GETtInvoke(string ptUrl, int iTimeOut = 30)
        {
            return C_GEToInvoke(ptUrl, iTimeOut).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage C_POSToInvoke(string ptUrl, string ptJson, int pnTimeOut = 30)
        {
            oC_Client.Timeout = TimeSpan.FromSeconds(pnTimeOut);
            return oC_Client.PostAsync(ptUrl, new StringContent(ptJson ?? "", Encoding.UTF8, "application/json")).Result;
        }

        public void C_PRCxCloseConn()
        {
            oC_Client.Dispose();
        }
    }
}
