// Stand-in for the e-tax gateway's request models (namespace AdaETax.Models.ETax), written for
// TeldeVan from the fields wFullTax fills: one document = header, buyer, line items, footer, payments.
// Field names follow the gateway's element names as the code writes them; values are text except
// the issue dates (DateTime?) and LINE_ID (int).
using System;

namespace AdaETax.Models.ETax
{
    /// <summary>One document sent to the e-tax gateway.</summary>
    public class cmlReqEtaxData
    {
        public cmlReqDocHD poDocHD { get; set; }
        public cmlReqDocBuyer poDocBuyer { get; set; }
        public cmlReqDocLineItems[] paoDocLineItems { get; set; }
        public cmlReqDocFooter poDocFooter { get; set; }
        public cmlReqDocPay[] paoDocPay { get; set; }
    }

    /// <summary>Document header: type, number, dates, seller, purpose, users.</summary>
    public class cmlReqDocHD
    {
        public string ADDITIONAL_REF_ASSIGN_ID { get; set; }
        public string ADDITIONAL_REF_DOCUMENT_NAME { get; set; }
        public DateTime? ADDITIONAL_REF_ISSUE_DTM { get; set; }
        public string ADDITIONAL_REF_TYPE_CODE { get; set; }
        public string CREATE_PURPOSE { get; set; }
        public string CREATE_PURPOSE_CODE { get; set; }
        public string DOCUMENT_ID { get; set; }
        public DateTime? DOCUMENT_ISSUE_DTM { get; set; }
        public string DOCUMENT_NAME { get; set; }
        public string DOCUMENT_REMARK { get; set; }
        public string DOCUMENT_TYPE_CODE { get; set; }
        public string SELLER_ADDRESS_LINE1 { get; set; }
        public string SELLER_BRANCH_ID { get; set; }
        public string SELLER_BRANCH_NAME { get; set; }
        public string SELLER_CONTACT_PHONE_NO { get; set; }
        public string SELLER_NAME { get; set; }
        public string SELLER_TAX_ID { get; set; }
        public string SOURCE_SYSTEM { get; set; }
        public string TERMINAL_ID { get; set; }
        public string USER_APPROVE { get; set; }
        public string USER_CASHIER { get; set; }
        public string USER_SALEMAN { get; set; }
    }

    /// <summary>Buyer of the document.</summary>
    public class cmlReqDocBuyer
    {
        public string BUYER_ADDRESS_LINE1 { get; set; }
        public string BUYER_BRANCH_ID { get; set; }
        public string BUYER_COUNTRY_ID { get; set; }
        public string BUYER_FAX_NO { get; set; }
        public string BUYER_ID { get; set; }
        public string BUYER_NAME { get; set; }
        public string BUYER_PHONE_NO { get; set; }
        public string BUYER_POST_CODE { get; set; }
        public string BUYER_TAX_ID { get; set; }
        public string BUYER_TAX_ID_TYPE { get; set; }
        public string BUYER_URIID { get; set; }
    }

    /// <summary>One line of the document.</summary>
    public class cmlReqDocLineItems
    {
        public string LINE_BASIS_AMOUNT { get; set; }
        public int LINE_ID { get; set; }
        public string LINE_NET_INCLUDE_TAX_TOTAL_AMOUNT { get; set; }
        public string LINE_NET_TOTAL_AMOUNT { get; set; }
        public string LINE_TAX_CAL_AMOUNT { get; set; }
        public string LINE_TAX_CAL_RATE { get; set; }
        public string LINE_TAX_TYPE_CODE { get; set; }
        public string PRODUCT_ALLOWANCE_ACTUAL_AMOUNT { get; set; }
        public string PRODUCT_ALLOWANCE_CHARGE_IND { get; set; }
        public string PRODUCT_ALLOWANCE_REASON { get; set; }
        public string PRODUCT_ALLOWANCE_REASON_CODE { get; set; }
        public string PRODUCT_BARCODE { get; set; }
        public string PRODUCT_CHARGE_AMOUNT { get; set; }
        public string PRODUCT_ID { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string PRODUCT_QUANTITY { get; set; }
        public string PRODUCT_QUANTITY_PER_UNIT { get; set; }
        public string PRODUCT_UNIT_NAME { get; set; }
    }

    /// <summary>Totals, taxes and allowances of the document.</summary>
    public class cmlReqDocFooter
    {
        public string ADJUSTED_INFORMATION_AMOUNT { get; set; }
        public string ALLOWANCE_ACTUAL_AMOUNT { get; set; }
        public string ALLOWANCE_CHARGE_IND { get; set; }
        public string ALLOWANCE_REASON { get; set; }
        public string ALLOWANCE_REASON_CODE { get; set; }
        public string BASIS_AMOUNT1 { get; set; }
        public string BASIS_AMOUNT2 { get; set; }
        public string BASIS_AMOUNT3 { get; set; }
        public string BASIS_AMOUNT4 { get; set; }
        public string GRAND_TEXT { get; set; }
        public string GRAND_TOTAL_AMOUNT { get; set; }
        public string LINE_TOTAL_AMOUNT { get; set; }
        public string LINE_TOTAL_COUNT { get; set; }
        public string ORIGINAL_TOTAL_AMOUNT { get; set; }
        public string ROUND_AMOUNT { get; set; }
        public string TAX_BASIS_TOTAL_AMOUNT { get; set; }
        public string TAX_CAL_AMOUNT1 { get; set; }
        public string TAX_CAL_AMOUNT2 { get; set; }
        public string TAX_CAL_AMOUNT3 { get; set; }
        public string TAX_CAL_AMOUNT4 { get; set; }
        public string TAX_CAL_RATE1 { get; set; }
        public string TAX_CAL_RATE2 { get; set; }
        public string TAX_CAL_RATE3 { get; set; }
        public string TAX_CAL_RATE4 { get; set; }
        public string TAX_TOTAL_AMOUNT { get; set; }
        public string TAX_TYPE_CODE1 { get; set; }
        public string TAX_TYPE_CODE2 { get; set; }
        public string TAX_TYPE_CODE3 { get; set; }
        public string TAX_TYPE_CODE4 { get; set; }
    }

    /// <summary>One payment of the document.</summary>
    public class cmlReqDocPay
    {
        public string PAY_AMOUNT { get; set; }
        public string PAY_NAME { get; set; }
        public string PAY_REFERANCE { get; set; }
        public string PAY_SEQ { get; set; }
    }
}
