namespace TeldeVan.Resources_String.Local {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Texts of the data sync and product upload progress (wAddPdt).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resSync_LAO {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal resSync_LAO() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldeVan.Resources_String.Local.resSync_LAO", typeof(resSync_LAO).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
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
        ///   Looks up a localized string similar to Some products could not be added to the system..
        /// </summary>
        internal static string tAddPdtUnSuccess {
            get {
                return ResourceManager.GetString("tAddPdtUnSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing data.
        /// </summary>
        internal static string tPrgsTxt_30 {
            get {
                return ResourceManager.GetString("tPrgsTxt_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string tStatus {
            get {
                return ResourceManager.GetString("tStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        internal static string tSuccess {
            get {
                return ResourceManager.GetString("tSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating data.
        /// </summary>
        internal static string tTitleChkUpd {
            get {
                return ResourceManager.GetString("tTitleChkUpd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsuccessful.
        /// </summary>
        internal static string tUnSuccess {
            get {
                return ResourceManager.GetString("tUnSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending products.
        /// </summary>
        internal static string tUploadPdt {
            get {
                return ResourceManager.GetString("tUploadPdt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Products sent, waiting for the system.
        /// </summary>
        internal static string tUploadPdtSuccess {
            get {
                return ResourceManager.GetString("tUploadPdtSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot send the products to the system..
        /// </summary>
        internal static string tUploadPdtUnSuccess {
            get {
                return ResourceManager.GetString("tUploadPdtUnSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for the system.
        /// </summary>
        internal static string tWaitPrc {
            get {
                return ResourceManager.GetString("tWaitPrc", resourceCulture);
            }
        }
    }
}
