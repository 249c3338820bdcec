namespace TeldeVan.Resources_String.Local {
    using System.Globalization;

    /// <summary>
    ///   A strongly-typed resource class: texts of the message reminders (download / upload results).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resMsgRemind_EN {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resMsgRemind_EN() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldeVan.Resources_String.Local.resMsgRemind_EN", typeof(resMsgRemind_EN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        internal static string tDownload {
            get {
                return ResourceManager.GetString("tDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to cannot connect to the web service.
        /// </summary>
        internal static string tMsgErrConn {
            get {
                return ResourceManager.GetString("tMsgErrConn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to failed.
        /// </summary>
        internal static string tMsgFail {
            get {
                return ResourceManager.GetString("tMsgFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to web service is not set.
        /// </summary>
        internal static string tMsgNotWebService {
            get {
                return ResourceManager.GetString("tMsgNotWebService", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to success.
        /// </summary>
        internal static string tSuccess {
            get {
                return ResourceManager.GetString("tSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upload.
        /// </summary>
        internal static string tUpload {
            get {
                return ResourceManager.GetString("tUpload", resourceCulture);
            }
        }
    }
}
