using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Values are distinct single bits (1, 2, 4, 16, ... 1024), grouped by row in steps of 16 per
    /// row start.
    /// </summary>
    public enum BackgroundImageAlignment
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }

    /// <summary>
    /// None is 0 and the other values are single bits (1, 2, 4).
    /// </summary>
    public enum BackgroundImageMode 
    {
        None = 0,
        WatermarkText = 1,
        WatermarkImage = 2,
        CustomImage = 4,
    }

    /// <summary>
    /// No explicit values, so Clip is 0 and is the default for an unset field.
    /// </summary>
    public enum BackgroundImageViewMode
    {
        Clip, Stretch, Zoom
    }

    /// <summary>
    /// None at 0 is the default when fiscalisation is not set.
    /// </summary>
    public enum FiscalisationType
    {
        None = 0,

        F1 = 1,

        F2 = 2,
    }

    /// <summary>
    /// Most values are single bits, but SentAsEReporting is 3, which equals Sent | ReadyToSend as
    /// bits; test statuses by equality rather than by flag masks.
    /// </summary>
    public enum eReportingStatusCode
    {
        ReadyToSend = 1,                // not saved at provider, is saved at this system
        Sent = 2,                       // commited, awaiting processing at provider
        SentAsEReporting = 3,
        Received = 4,                   // accepted and saved at reciever
        Accepted = 8,                   // accepted by user, at reciever
        Declined = 16,                  // declined by user, at reciever
        Error = 32,                     // error at delivery
        Waiting = 64,                   // in validation process, not commited, at provider
        PaidPartially = 128,            // some paiment has been recived, not in full amount
        PaidInFull = 256,               // payment has been recived, in full amount
        DeliveryUnSuccessful = 512,     // warning at delivery
    }
    
    /// <summary>
    /// Same numbers as eReportingStatusCode, so a cast between the two keeps the member;
    /// SentAsEReporting is 3, equal to Sent | ReadyToSend.
    /// </summary>
    public enum eDeliveryStatusCode
    {
        ReadyToSend = 1,                // not saved at provider, is saved at this system
        Sent = 2,                       // commited, awaiting processing at provider
        SentAsEReporting = 3,
        Received = 4,                   // accepted and saved at reciever
        Accepted = 8,                   // accepted by user, at reciever
        Declined = 16,                  // declined by user, at reciever
        Error = 32,                     // error at delivery
        Waiting = 64,                   // in validation process, not commited, at provider
        PaidPartially = 128,            // some paiment has been recived, not in full amount
        PaidInFull = 256,               // payment has been recived, in full amount
        DeliveryUnSuccessful = 512,     // warning at delivery
    }
    
    /// <summary>
    /// NoLImit is 0 and the others are bits; WithVATIdAll is 0x12 (WithVATDomestic |
    /// WithVATForeignAll), so it leaves out 0x04 and 0x08.
    /// </summary>
    public enum ServiceLimitationsVATId
    {
        NoLImit = 0,
        WithoutVATId = 0x01,
        WithVATDomestic = 0x02,
        WithVATForeignEU = 0x04,
        WithVATForeignNonEU = 0x08,
        WithVATForeignAll = 0x10,
        WithVATIdAll = 0x02 | 0x10,
    }

    /// <summary>
    /// ForeignALL is 0x06 (ForeignEU | ForeginNonEU); Domestic is not part of it.
    /// </summary>
    public enum ServiceLimitationsResidence
    {
        NoLImit = 0,
        Domestic = 0x01,
        ForeignEU = 0x02,
        ForeginNonEU = 0x04,
        ForeignALL = 0x02 | 0x04,
    }

    /// <summary>
    /// None at 0 is the unset document type.
    /// </summary>
    public enum eDocumentType
    {
        None = 0,
        Invoice = 1,
        CreditNote_Storno = 2,
    }

    /// <summary>
    /// None at 0 is the unset type; 1 to 5 follow the same order as eReportingRequestTypeEnum.
    /// </summary>
    public enum eReportingType
    {
        None = 0,
        OutgoingInvoice = 1,
        InvomingInvoice = 2,
        NoeInvoiceDelivery = 3,
        Payment = 4,
        Rejection = 5,
    }

    /// <summary>
    /// Item records follow their parent kind: 1 and 2 for invoices, 3 and 4 for receipts.
    /// </summary>
    public enum RecordType
    {
        Invoice = 1,
        InvoiceItem = 2,
        Receipt = 3,
        ReceiptItem = 4
    }
    public enum TransactionType
    {
        Payment = 1,
        Withdrawal = 2
    }

    /// <summary>
    /// Values start at 1, so zero is not a valid level.
    /// </summary>
    public enum TraceabilityLevel
    {
        Office = 1,
        Device = 2
    }
}
