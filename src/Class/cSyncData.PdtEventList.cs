/*
 * Converts web-service event response records into temporary table models for event headers by
 * language, event details, and event details by language. Each method copies fields one by one
 * with LINQ. On any exception it logs the message tagged with the class and method name and
 * returns an empty list instead of throwing. The three methods share no state apart from the
 * logger they each create.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Events;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /*กิจกรรม*/
        /// <summary>
        /// sc Get Data From Table TCNMEvent Language
        /// </summary>
        /// <param name="paoEvnHDLng"></param>
        private List<cmlTCNMEventHDTmp_L> C_PRCaListPdtEventHDLng(List<cmlResInfoEventHDLng> paoEvnHDLng)
        {
            // Starting with an empty list means a failure returns an empty list, not null, because
            // the assignment below never runs if the conversion throws.
            List<cmlTCNMEventHDTmp_L> aoRetLin = new List<cmlTCNMEventHDTmp_L>();

            try
            {
                // A null input list makes Select throw ArgumentNullException, and a null element
                // throws on member access; either is caught below, and the whole batch is then
                // lost.
                aoRetLin = paoEvnHDLng.Select(oItem => new cmlTCNMEventHDTmp_L()
                {   //TCNMEvent
                    FNLngID = oItem.rnLngID,
                    FTEvhCode = oItem.rtEvhCode,
                    FTEvhName = oItem.rtEvhName,
                    FTEvhRmk = oItem.rtEvhRmk,


                }).ToList();

                return aoRetLin;
            }
            catch (Exception oEx)
            {
                // The exception is swallowed after logging, so callers cannot tell a failed
                // conversion from an empty input.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtEventHDLng : " + oEx.Message, true);
            }
            finally
            {
                // Clearing the parameter only drops this method's copy of the reference; the
                // caller's list is not touched.
                paoEvnHDLng = null;
            }
            return aoRetLin;
        }

        /// <summary>
        /// Get Data From Table TCNMEvent_D
        /// </summary>
        /// <param name="paoEvnDT"></param>
        /// <returns></returns>
        private List<cmlTCNMEventDTTmp> C_PRCaListPdtEventDT(List<cmlResInfoEventDT> paoEvnDT)
        {
            List<cmlTCNMEventDTTmp> aoRetLin = new List<cmlTCNMEventDTTmp>();

            try
            {
                // Each detail row keeps its event code and sequence number, and its start, finish,
                // status and last-update values are copied unchanged.
                aoRetLin = paoEvnDT.Select(oItem => new cmlTCNMEventDTTmp()
                {   //TCNMEvent_D
                    FTEvhCode = oItem.rtEvhCode,
                    FNEvdSeqNo = oItem.rnEvdSeqNo,
                    FTEvdType = oItem.rtEvdType,
                    FTEvdTStart = oItem.rtEvdTStart,
                    FDEvdDStart = oItem.rdEvdDStart,
                    FTEvdTFinish = oItem.rtEvdTFinish,
                    FDEvdDFinish = oItem.rdEvdDFinish,
                    FTEvdStaUse = oItem.rtEvdStaUse,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy

                }).ToList();
                return aoRetLin;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtEventDT : " + oEx.Message, true);
            }
            finally
            {
                paoEvnDT = null;
            }
            return aoRetLin;
        }

        /// <summary>
        /// sc Get Data From Table TCNMEvent_D Language
        /// </summary>
        /// <param name="paoEvnDTLng"></param>
        private List<cmlTCNMEventDTTmp_L> C_PRCaListPdtEventDTLng(List<cmlResInfoEventDTLng> paoEvnDTLng)
        {
            List<cmlTCNMEventDTTmp_L> aoRetLin = new List<cmlTCNMEventDTTmp_L>();

            try
            {
                // Each row is identified by event code, sequence number and language ID, matching
                // the detail rows built by C_PRCaListPdtEventDT.
                aoRetLin = paoEvnDTLng.Select(oItem => new cmlTCNMEventDTTmp_L()
                {   //TCNMEvent_D
                    FTEvhCode = oItem.rtEvhCode,
                    FNEvdSeqNo = oItem.rnEvdSeqNo,
                    FNLngID = oItem.rnLngID,
                    FTEvdName = oItem.rtEvdName,

                }).ToList();
                return aoRetLin;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtEventDTLng : " + oEx.Message, true);
            }
            finally
            {
                paoEvnDTLng = null;
            }
            // This return runs only after an exception has been caught and logged, and gives back
            // the empty list.
            return aoRetLin;
        }

    }
}
