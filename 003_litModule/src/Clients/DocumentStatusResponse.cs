/*
 * Carries a document's status data: amount and currency, the supplier and customer parties with
 * VAT id, business unit and GLN, timestamps kept as strings, the current DocumentStatusEnum value,
 * and arrays of past status entries and e-reporting requests. The fields are public and carry no
 * attributes, so any JSON mapping goes by field name.
 */
using Newtonsoft.Json;

namespace lit.Module.Clients
{
    internal class DocumentStatusResponse
    {
        public decimal amount;
        public string currency;
        public string customerPartyName;
        public string customerPartyVATId;
        public string documentId;
        public string documentType;
        public int id;
        public string insertedOn;
        public string issuedOn;
        public string modifiedOn;
        public DocumentStatusEnum status;
        public DocumentStatusHistory[] statusHistory;
        public string supplierPartyName;
        public string supplierPartyVATId;
        public string customerPartyBusinessUnit;
        public string customerPartyGLN;
        public EReportingRequest[] eReportingRequests;
        public string supplierPartyBusinessUnit;
        public string supplierPartyGLN;
    }
}
