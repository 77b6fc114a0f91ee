/*
 * Defines payment and rejection kinds with a None member at 0. Values 1 to 3 match by number the
 * same-named enums in lit.Module.Clients.
 */
using lit.Module.Clients;
using lit.Module.Generators;
using lit.Module.Generators.Sales;

namespace lit.Module.BusinessObjects.Sales
{
    public enum eReportingPaymentTypeEnum
    {
        None = 0,
        TransactionAccount = 1,
        AccrualPayment = 2,
        Other = 3
    }

    public enum eReportingRejectionTypeEnum
    {
        None = 0,
        InconsistenciesNoTaxCalculationChange = 1,
        InconsistenciesChangeTaxCalculation = 2,
        Other = 3
    }
}
