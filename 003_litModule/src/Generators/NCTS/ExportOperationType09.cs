/*
 * Export operation header without an MRN: LRN, declaration and additional declaration type, goods
 * presentation time, security, specific circumstance indicator, invoiced total and currency. It
 * has the same fields as ExportOperationType07 minus MRN, and its constructor likewise copies each
 * argument unchecked in field order.
 */
using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType09
    {
        /// <inheritdoc cref="GenData.I012"/>
        public string LRN;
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
        /// The LRN parameter shadows the field, hence this.LRN. A TotalAmountInvoiced of 0m and a
        /// null currency are stored as given.
        /// </summary>
        public ExportOperationType09(string LRN, string declarationType, string additionalDeclarationType, DateTime presentationOfTheGoodsDateAndTime, string security, string specificCircumstanceIndicator, decimal totalAmountInvoiced, string invoiceCurrency)
        {
            this.LRN = LRN;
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
