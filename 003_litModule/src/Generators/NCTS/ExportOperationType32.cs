/*
 * Invalidation request data (LRN, MRN, invalidation reason and request date and time) with the
 * same layout as ExportOperationType08.
 */
using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType32
    {
        /// <inheritdoc cref="GenData.I012"/>
        public string LRN;
        /// <inheritdoc cref="GenData.I009"/>
        public string MRN;
        /// <inheritdoc cref="GenData.I000"/>
        public string InvalidationReason;
        /// <inheritdoc cref="GenData.Invalidation"/>
        public DateTime InvalidationRequestDateAndTime;

        /// <summary>
        /// Takes the request date third and the reason last, the opposite of the field declaration
        /// order.
        /// </summary>
        public ExportOperationType32(string lRN, string mRN, DateTime invalidationRequestDateAndTime, string invalidationReason)
        {
            LRN = lRN;
            MRN = mRN;
            InvalidationRequestDateAndTime = invalidationRequestDateAndTime;
            InvalidationReason = invalidationReason;
        }
    }
}
