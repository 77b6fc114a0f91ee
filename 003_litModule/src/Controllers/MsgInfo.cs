/*
 * Nested data holder with four public fields: two Guid identifiers, a document type string and a
 * receive timestamp.
 */
using System;

namespace lit.Module.Controllers
{
    public static partial class InteractiveXafCustomsG2BClient
    {
        public class MsgInfo
        {
            public Guid DocUuid;
            public Guid CorId;
            public string DocType;
            public DateTime ReceiveTimestamp;

            public MsgInfo()
            {
            }
        }
    }
}
