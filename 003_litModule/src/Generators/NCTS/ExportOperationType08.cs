/*
 * Invalidation request data for an export operation: LRN, MRN, the reason and the request date and
 * time, set once through the constructor.
 */
using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct ExportOperationType08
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
        /// The date parameter comes before the reason, the reverse of the field order, so
        /// positional callers must pass it third.
        /// </summary>
        public ExportOperationType08(string lRN, string mRN, DateTime invalidationRequestDateAndTime, string invalidationReason)
        {
            LRN = lRN;
            MRN = mRN;
            InvalidationRequestDateAndTime = invalidationRequestDateAndTime;
            InvalidationReason = invalidationReason;
        }
    }
}
