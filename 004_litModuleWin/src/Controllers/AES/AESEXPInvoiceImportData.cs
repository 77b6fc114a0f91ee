/*
 * Holds the settings and results passed between the invoice import action and its wizard. The
 * controller fills in the catalogue, flags and format choices. After the dialog, it reads
 * finishexitmode and the rows in DataSource.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects;
namespace lit.Module.Win.Controllers.AES {
public class AESEXPInvoiceImportSourceDataFormat : IAESEXPInvoiceImportSourceDataFormat
    {
        public string Display { get; set; }
        public string Value { get; set; }
    }

public class AESEXPInvoiceImportData
    {
        public string dataFormat;
        public List<AESEXPInvoiceImportSourceDataFormat> SourceDataFormats;
        public string dataPath = "";
        public GoodsCatalogue catalogue;
        public bool HasHeader = true;
        public bool AppendToExisting = true;
        public Party SellerSupplier;
        public string oid;
        /// <summary>
        /// The controller imports the buffered rows only when this is true after the wizard closes.
        /// </summary>
        public bool finishexitmode;
        public Guid SellerSupplierGuid;
        public bool AddNewToCatalogue;
        /// <summary>
        /// Starts as an empty buffer. The controller reads its Items and header fields such as ID,
        /// Currency, Date and the weights.
        /// </summary>
        public AESEXPInvoiceImportBufferRecord DataSource = new AESEXPInvoiceImportBufferRecord();

    }

}
