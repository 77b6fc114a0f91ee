/*
 * A plain in-memory record for one imported invoice line, holding its numbering, a validity flag,
 * goods and commodity codes, quantity and weight, price and amount, VAT rate and
 * preferential-origin data. It has no logic, no Session and no persistent base class, and it is
 * hidden from navigation.
 */
using DevExpress.Persistent.Base;
using System;

namespace lit.Module.BusinessObjects.INST
{
    [NavigationItem(false)]
    public class IntrastatInvoiceImportBufferRecord
    {
        public int RecordNumber { get; set; }
        public bool RecordIsValid { get; set; }
        public string CommodityCode { get; set; }
        public double InvoicedQuantity { get; set; }
        public string MeasureUnit { get; set; }
        public double NettoWeight { get; set; }
        public decimal InvoicedPrice { get; set; }
        public decimal InvoicedAmount { get; set; }
        public string Name { get; set; }
        public string GoodsCode { get; set; }
        public string CountryOfOriginCode { get; set; }
        public double VATRate { get; set; }
        public string PreferentialOriginCode { get; set; }
        public string PreferentialOriginDocumentCode { get; set; }
        public Boolean HasPreferentialOrigin { get; set; }
    }
}
