namespace TeldeVan.Resources_String.Local {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Texts of the cancel full tax invoice popup (wCancelFullTax).
    /// </summary>
    internal class resFullTax_LAO {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal resFullTax_LAO() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TeldeVan.Resources_String.Local.resFullTax_LAO", typeof(resFullTax_LAO).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tBchCode.
        /// </summary>
        internal static string tBchCode {
            get {
                return ResourceManager.GetString("tBchCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tBranch.
        /// </summary>
        internal static string tBranch {
            get {
                return ResourceManager.GetString("tBranch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tBsnType.
        /// </summary>
        internal static string tBsnType {
            get {
                return ResourceManager.GetString("tBsnType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tEstab.
        /// </summary>
        internal static string tEstab {
            get {
                return ResourceManager.GetString("tEstab", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tHQ.
        /// </summary>
        internal static string tHQ {
            get {
                return ResourceManager.GetString("tHQ", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tIndividual.
        /// </summary>
        internal static string tIndividual {
            get {
                return ResourceManager.GetString("tIndividual", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tJuristic.
        /// </summary>
        internal static string tJuristic {
            get {
                return ResourceManager.GetString("tJuristic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tMsgApproveFail.
        /// </summary>
        internal static string tMsgApproveFail {
            get {
                return ResourceManager.GetString("tMsgApproveFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The shift is closed..
        /// </summary>
        internal static string tMsgClosedShift {
            get {
                return ResourceManager.GetString("tMsgClosedShift", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tMsgInputAdd.
        /// </summary>
        internal static string tMsgInputAdd {
            get {
                return ResourceManager.GetString("tMsgInputAdd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tMsgInputTel.
        /// </summary>
        internal static string tMsgInputTel {
            get {
                return ResourceManager.GetString("tMsgInputTel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The process did not complete..
        /// </summary>
        internal static string tMsgNotComplete {
            get {
                return ResourceManager.GetString("tMsgNotComplete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please choose a reason..
        /// </summary>
        internal static string tMsgPleaseReason {
            get {
                return ResourceManager.GetString("tMsgPleaseReason", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please enter the tax ID..
        /// </summary>
        internal static string tMsgPleaseTaxNo {
            get {
                return ResourceManager.GetString("tMsgPleaseTaxNo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tPostCodeLessFive.
        /// </summary>
        internal static string tPostCodeLessFive {
            get {
                return ResourceManager.GetString("tPostCodeLessFive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tTaxID.
        /// </summary>
        internal static string tTaxID {
            get {
                return ResourceManager.GetString("tTaxID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No..
        /// </summary>
        internal static string tTitleAddV1No {
            get {
                return ResourceManager.GetString("tTitleAddV1No", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Road.
        /// </summary>
        internal static string tTitleAddV1Road {
            get {
                return ResourceManager.GetString("tTitleAddV1Road", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Soi.
        /// </summary>
        internal static string tTitleAddV1Soi {
            get {
                return ResourceManager.GetString("tTitleAddV1Soi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Village.
        /// </summary>
        internal static string tTitleAddV1Village {
            get {
                return ResourceManager.GetString("tTitleAddV1Village", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address 1.
        /// </summary>
        internal static string tTitleAddress1 {
            get {
                return ResourceManager.GetString("tTitleAddress1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address 2.
        /// </summary>
        internal static string tTitleAddress2 {
            get {
                return ResourceManager.GetString("tTitleAddress2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel full tax invoice.
        /// </summary>
        internal static string tTitleCancelFullTax {
            get {
                return ResourceManager.GetString("tTitleCancelFullTax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to tTitleCstNameTax.
        /// </summary>
        internal static string tTitleCstNameTax {
            get {
                return ResourceManager.GetString("tTitleCstNameTax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document No..
        /// </summary>
        internal static string tTitleDocNo {
            get {
                return ResourceManager.GetString("tTitleDocNo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to District.
        /// </summary>
        internal static string tTitleDst {
            get {
                return ResourceManager.GetString("tTitleDst", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Postcode.
        /// </summary>
        internal static string tTitlePostCode {
            get {
                return ResourceManager.GetString("tTitlePostCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Province.
        /// </summary>
        internal static string tTitlePvn {
            get {
                return ResourceManager.GetString("tTitlePvn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reason.
        /// </summary>
        internal static string tTitleReason {
            get {
                return ResourceManager.GetString("tTitleReason", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sub-district.
        /// </summary>
        internal static string tTitlesubDist {
            get {
                return ResourceManager.GetString("tTitlesubDist", resourceCulture);
            }
        }
    }
}
