/*
 * Pairs a document string with its type string; the constructor sets both fields.
 */
namespace lit.Module.Clients
{
    internal class EReportingReportDocumentRequest
    {
        public string document;
        public string type;

        public EReportingReportDocumentRequest(string document, string type)
        {
            this.document = document;
            this.type = type;
        }

    }
}
