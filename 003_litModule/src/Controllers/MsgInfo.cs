using System;

namespace lit.Module.Controllers
{
    /// <summary>
    /// Identifiers and receive time of one exchanged customs message.
    /// </summary>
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
