/*
 * Holds a message and a response id as two public fields.
 */
namespace lit.Module.Clients
{
    internal class EReportingReportDocumentResponse
    {
        public string message;
        public string responseId;

    }
}
