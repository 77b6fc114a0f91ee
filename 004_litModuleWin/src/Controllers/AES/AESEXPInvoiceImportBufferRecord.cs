using System;
using System.ComponentModel;
using DevExpress.Persistent.Base;

namespace lit.Module.Win.Controllers.AES
{
    /// <summary>A format the export-invoice import wizard offers (shown by Display, chosen by Value).</summary>
    public interface IAESEXPInvoiceImportSourceDataFormat
    {
        string Display { get; set; }
        string Value { get; set; }
    }

    /// <summary>
    /// An export invoice read by the import wizard: its header data (filled by the partner
    /// formats) and its lines.
    /// </summary>
    [NavigationItem(false)]
    public class AESEXPInvoiceImportBufferRecord
    {
        public string ID { get; set; }
        public DateTime Date { get; set; }
        public string Currency { get; set; }
        public float NettoWeight { get; set; }
        public float GrossWeight { get; set; }
        public BindingList<AESEXPInvoiceItemImportBufferRecord> Items { get; } = new BindingList<AESEXPInvoiceItemImportBufferRecord>();
    }

    /// <summary>One parsed line of an export-invoice import (same shape as the import invoices' buffer records).</summary>
    [NavigationItem(false)]
    public class AESEXPInvoiceItemImportBufferRecord
    {
        public int RecordNumber { get; set; }
        public bool RecordIsValid { get; set; }
        public string CommodityCode { get; set; }
        public float InvoicedQuantity { get; set; }
        public string MeasureUnit { get; set; }
        public float NettoWeight { get; set; }
        public float GrossWeight { get; set; }
        public float InvoicedPrice { get; set; }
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
