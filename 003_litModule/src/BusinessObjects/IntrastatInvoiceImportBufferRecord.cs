/*
 * Holds one row of invoice line data as plain text and numbers, with a record number and a
 * validity flag, and has no logic of its own. Unlike the persistent invoice item, commodity,
 * goods, country and origin codes are kept as strings rather than references, so nothing here
 * checks them against a code list.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Reflection;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

using DevExpress.CodeParser;

namespace lit.Module.BusinessObjects 
{
    /// <summary>
    /// Has no base class and no Session constructor, unlike the persistent business objects, and
    /// NavigationItem(false) keeps it out of the navigation.
    /// </summary>
    [NavigationItem(false)]
    public class IntrastatInvoiceImportBufferRecord
    {
        #region Record number - int
        public int RecordNumber { get; set; }
        #endregion

        #region Record is valid for import - bool
        public bool RecordIsValid { get; set; }
        #endregion

        #region Commodity Code
        public string CommodityCode { get; set; }
        #endregion

        #region InvoicedQuantity
        public float InvoicedQuantity { get; set; }
        #endregion

        #region InvoicedMeasure
        public string MeasureUnit { get; set; }
        #endregion

        #region NettoWeight
        public float NettoWeight { get; set; }
        #endregion

        #region InvoicedPrice
        public float InvoicedPrice { get; set; }
        #endregion

        #region InvoicedAmount
        /// <summary>
        /// Only the amount is decimal; quantity, net weight, price and VAT rate are float.
        /// </summary>
        public decimal InvoicedAmount { get; set; }
        #endregion

        #region Name
        public string Name { get; set; }
        #endregion

        #region GoodsCode
        public string GoodsCode { get; set; }
        #endregion

        #region CountryOfOriginCode
        public string CountryOfOriginCode { get; set; }
        #endregion

        #region VATRate
        public float VATRate { get; set; }
        #endregion

        #region PreferentialOriginCode
        public string PreferentialOriginCode { get; set; }
        #endregion

        #region PreferentialOriginDocumentCode
        public string PreferentialOriginDocumentCode { get; set; }
        #endregion

        #region HasPreferentialOrigin 
        /// <summary>
        /// Stored apart from the two preferential origin code strings; nothing in this class keeps
        /// the flag and the codes consistent.
        /// </summary>
        public bool HasPreferentialOrigin { get; set; }
        #endregion
    }
}
