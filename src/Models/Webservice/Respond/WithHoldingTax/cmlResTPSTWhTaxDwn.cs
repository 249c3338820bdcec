/*
 * Models a withholding tax download as five lists: headers, detail lines, header Cst rows, address
 * rows and document references. The header and document-reference types are defined here, and rows
 * across the lists share rtBchCode and rtXshDocNo. Each list starts as null and stays null when
 * the response omits that table. Every number and date on the header is nullable, so readers must
 * check a value before using it in totals.
 */
using TeldeVan.Models.Webservice.Respond.SaleDocRefer;
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.WithHoldingTax
{
    /// <summary>
    /// The container itself; it does no filtering, joining or ordering of the lists.
    /// </summary>
    public class cmlResTPSTWhTaxDwn
    {
        public List<cmlResTPSTWhTaxHD> aoWhTaxHD { get; set; }
        public List<cmlResTPSTWhTaxDT> aoWhTaxDT { get; set; }
        public List<cmlResTPSTWhTaxHDCst> aoWhTaxHDCst { get; set; }
        public List<cmlResTPSTWhTaxAddress_L> aoWhTaxAddress_L { get; set; }
        public List<cmlResTPSTWhTaxHDDocRef> aoWhTaxHDDocRef { get; set; }
    }

    /// <summary>
    /// Header of a withholding tax document, keyed by rtBchCode and rtXshDocNo. It holds dates,
    /// references, rtRteCode, totals including rcXshWpTax and rcXshGrand, status fields and audit
    /// data.
    /// </summary>
    public class cmlResTPSTWhTaxHD
    {
        #region Data Model
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        public DateTime? rdXshDocDate { get; set; }
        public String rtXshCshOrCrd { get; set; }
        public String rtXshVATInOrEx { get; set; }
        public String rtPosCode { get; set; }
        public String rtShfCode { get; set; }
        public String rtUsrCode { get; set; }
        public String rtXshApvCode { get; set; }
        public String rtCstCode { get; set; }
        public String rtXshRefExt { get; set; }
        public DateTime? rdXshRefExtDate { get; set; }
        public String rtXshRefInt { get; set; }
        public DateTime? rdXshRefIntDate { get; set; }
        /// <summary>
        /// Nullable count; absent is distinct from 0 prints.
        /// </summary>
        public Int32? rnXshDocPrint { get; set; }
        public String rtRteCode { get; set; }
        /// <summary>
        /// The amount fields are separate nullable values. The class does not compute or check any
        /// of them against another, for example rcXshGrand against rcXshTotal.
        /// </summary>
        public Decimal? rcXshTotal { get; set; }
        public Decimal? rcXshVat { get; set; }
        public Decimal? rcXshVatable { get; set; }
        public Decimal? rcXshWpTax { get; set; }
        public Decimal? rcXshGrand { get; set; }
        public String rtXshGndText { get; set; }
        public String rtXshRmk { get; set; }
        public String rtXshStaDoc { get; set; }
        public String rtXshStaApv { get; set; }
        /// <summary>
        /// rnXshStaDocAct and rnXshStaRef are nullable Int32 status values, while rtXshStaDoc and
        /// rtXshStaApv are strings.
        /// </summary>
        public Int32? rnXshStaDocAct { get; set; }
        public Int32? rnXshStaRef { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public String rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public String rtCreateBy { get; set; }
        #endregion
    }

    /// <summary>
    /// Reference from a withholding tax header, keyed by rtBchCode and rtXshDocNo, to another
    /// document, with its type, key and a nullable date.
    /// </summary>
    public class cmlResTPSTWhTaxHDDocRef
    {
        #region Data Model
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        public String rtXshRefDocNo { get; set; }
        public String rtXshRefType { get; set; }
        public String rtXshRefKey { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }
        #endregion
    }
}
