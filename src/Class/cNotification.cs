using System.Windows.Forms;
using TeldeVan.Control;
using static TeldeVan.Class.cVB;
using TeldeVan.Subforms;
using de.schumacher_electronic.sspiClient;
using TeldeVan.Models;
using System.Net.Http;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Security.Cryptography;
using TeldeVan.Models.Received;
using TeldeVan.Control.PaymentControl;
using System.Media;
using System.Drawing.Printing;
using Stimulsoft.Report;
using TeldeVan.Report;
using TeldeVan.Control.SaleControl;
using TeldeVan.Control.Setting;
using SETTING = TeldeVan.Properties.Settings;
using Dapper;
using TeldeVan.Report.PosCashircket;
using C1.Win.C1FlexGrid.Util;
using TeldeVan.Report.Other;
using TeldeVan.Report.POS;
using Stimulsoft.Report.Components;
using TeldeVan.Models.Other;
using System.Runtime.InteropServices.ComTypes;
using TeldeVan.Class.Model;
using TeldeVan.Models.Tcn;
using GMap.NET.MapProviders;
using System.Runtime.CompilerServices;
using TeldeVan.Models.Noti;

namespace TeldeVan.Class
{
    /// <summary>
    /// Bell variant that passes { 1 } as the URL-type list.
    /// </summary>
    public class cNotification:cNotiNews
    {
        /// <summary>
        /// Passing the array replaces the base default; with no argument the base falls back to {
        /// 2, 3 }.
        /// </summary>
        public cNotification(uNotiButton puButtomPanel) : base(puButtomPanel, new[] { 1 }) { }
    }
}
