/*
 * Export operation header for an NCTS message: local and movement reference numbers, declaration
 * type and additional type, goods presentation time, security, specific circumstance indicator,
 * total invoiced amount and invoice currency. The constructor assigns each argument in field order
 * with no checks, and the struct offers no IsEmpty.
 */
using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType07
    {
        /// <inheritdoc cref="GenData.I012"/>
        public string LRN;
        /// <inheritdoc cref="GenData.I009"/>
        public string MRN;
        /// <inheritdoc cref="GenData.I001-1"/>
        public string DeclarationType;
        /// <inheritdoc cref="GenData.I001-2"/>
        public string AdditionalDeclarationType;
        /// <inheritdoc cref="GenData.I239"/>
        public DateTime PresentationOfTheGoodsDateAndTime;
        /// <inheritdoc cref="GenData.I051"/>
        public string Security;
        /// <inheritdoc cref="GenData.I038"/>
        public string SpecificCircumstanceIndicator;
        /// <inheritdoc cref="GenData.I077"/>
        public decimal TotalAmountInvoiced;
        /// <inheritdoc cref="GenData.I078"/>
        public string InvoiceCurrency;

        /// <summary>
        /// The LRN and MRN parameters share the field names, so the body needs this. to reach the
        /// fields. A default DateTime argument is stored as DateTime.MinValue.
        /// </summary>
        public ExportOperationType07(string LRN, string MRN, string declarationType, string additionalDeclarationType, DateTime presentationOfTheGoodsDateAndTime, string security, string specificCircumstanceIndicator, decimal totalAmountInvoiced, string invoiceCurrency)
        {
            this.LRN = LRN;
            this.MRN = MRN;
            DeclarationType = declarationType;
            AdditionalDeclarationType = additionalDeclarationType;
            PresentationOfTheGoodsDateAndTime = presentationOfTheGoodsDateAndTime;
            Security = security;
            SpecificCircumstanceIndicator = specificCircumstanceIndicator;
            TotalAmountInvoiced = totalAmountInvoiced;
            InvoiceCurrency = invoiceCurrency;
        }
    }
}
