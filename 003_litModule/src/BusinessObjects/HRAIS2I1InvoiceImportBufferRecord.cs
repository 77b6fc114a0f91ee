/*
 * Flat record of one invoice line, built as a plain class with no XPO base: a record number and
 * validity flag, commodity and goods codes, quantities, weight, price, amount, VAT rate and origin
 * data. NavigationItem(false) keeps it out of the XAF navigation.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    [NavigationItem(false)]
    public class HRAIS2I1InvoiceImportBufferRecord
    {
        public int RecordNumber { get; set; }
        public bool RecordIsValid { get; set; }
        public string CommodityCode { get; set; }
        public float InvoicedQuantity { get; set; }
        public string MeasureUnit { get; set; }
        public float NettoWeight { get; set; }
        public float InvoicedPrice { get; set; }
        /// <summary>
        /// The amount is decimal while quantity, weight, price and VAT rate are float, so those
        /// four carry binary rounding.
        /// </summary>
        public decimal InvoicedAmount { get; set; }
        public string Name { get; set; }
        public string GoodsCode { get; set; }
        public string CountryOfOriginCode { get; set; }
        public float VATRate { get; set; }
        public string PreferentialOriginCode { get; set; }
        public string PreferentialOriginDocumentCode { get; set; }
        public bool HasPreferentialOrigin { get; set; }
    }
}
