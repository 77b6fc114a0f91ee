/*
 * Defines pricing and tax enumerations and small single-property contracts for billing status,
 * fiscal codes, the e-invoice end point and the profile. IFiscalInvoice combines the three
 * fiscal-code interfaces and adds its own fields.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// The values behave as bits even though no Flags attribute is set: VatAndDuty 3 is VAT 1 |
    /// Duty 2, VatAndDutyAndExcise 7 is 1 | 2 | 4, and NumberOfItems 8 and GoodsValue 16 take the
    /// next bits.
    /// </summary>
    public enum PriceCalculationBase
    {
        SimpleExpression = 0,
        VAT = 1,
        Duty = 2,
        VatAndDuty = 3,
        Excise = 4,
        VatAndDutyAndExcise = 7,
        NumberOfItems = 8,
        GoodsValue = 0x10,
    }
    public enum PriceType
    {
        Fixed = 1,
        Calculated = 2,
    }

    public enum TaxCalculationBase
    {
        ByItem = 1,
        ByTariffGroup = 2
    }

    public interface IBillingStatus
    {
        BillingStatus BillingStatus { get; set; }
    }

    public interface IFiscalOperater
    {
        string FiscalOperatorCode { get; set; }
    }

    public interface IFiscalOU
    {
        string FiscalOfficeCode { get; set; }
    }

    public interface IFiscalDev
    {
        string FiscalDeviceCode { get; set; }
    }

    public interface IFiscalInvoice : IFiscalOperater, IFiscalOU, IFiscalDev
    {
        /// <summary>
        /// Size(32) here and Size(36) on JIR set the length limits for the two codes.
        /// </summary>
        [Size(32)]
        string ZKI { get; set; }
        [Size(36)]
        string JIR { get; set; }
        bool FisSubDlv { get; set; }
    }

    public interface IFiscalSetup
    {
        bool FiscalModeIsTest { get; set; }
        string FisCertPwd { get; set; }
        FileData FiscalCertificate { get; set; }
    }

    public interface IHRClassOfProdByAct
    {
        HRClassOfProdByAct HRClassOfProdByAct { get; set; }
    }

    public interface IeInvoiceEndPoint
    {
        string EndPointId { get; set; }
    }

    public interface IeInvoiceProfile
    {
        UBLProfileID Profile { get; set; }
    }
}
