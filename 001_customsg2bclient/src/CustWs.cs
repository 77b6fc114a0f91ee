using System.Collections.Generic;

namespace customsg2bclient
{
    /// <summary>
    /// The customs G2B web service: its SOAP 1.2 envelope, the namespace of its operations and the
    /// operation name of each RequestedAction.
    /// </summary>
    public static class CustWs
    {
        public const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";
        public const string TypesNs = "http://www.carina.hr/B2GService/types/v1.0.0#";

        public static readonly Dictionary<RequestedAction, string> Operations = new Dictionary<RequestedAction, string>
        {
            { RequestedAction.acknowledge, "acknowledge" },
            { RequestedAction.echo, "echo" },
            { RequestedAction.getdocument, "getDocument" },
            { RequestedAction.getsentdocument, "getSentDocument" },
            { RequestedAction.listmsgbox, "listMsgBox" },
            { RequestedAction.listsentdocuments, "listSentDocuments" },
            { RequestedAction.senddocument, "sendDocument" },
            { RequestedAction.uploaddocument, "uploadDocument" },
        };
    }
}
