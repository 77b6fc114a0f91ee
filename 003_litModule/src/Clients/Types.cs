/*
 * Plain data shapes for the JSON bodies exchanged with the e-delivery service. Request classes
 * have constructors that fill every field, and response classes are filled by deserialization, as
 * eDeliveryClient does with JsonConvert for the get and visualization responses.
 */
using Newtonsoft.Json;
using System.Diagnostics.Contracts;

namespace lit.Module.Clients
{
    //HTTP request
    class DocumentGetResponse
    {
        public string document;
    }

    class DocumentVisualizationResponse
    {
        /// <summary>
        /// The PDF is kept as the string the service returns; GetVisualisation hands it back
        /// unchanged.
        /// </summary>
        public string pdf;
    }

    class DocumentSendRequest
    {
        public string document;
        public string softwareId;
        public bool sendAsEmail;

        /// <summary>
        /// sendAsEmail defaults to false, so a caller that passes only the document and software id
        /// asks for normal delivery.
        /// </summary>
        public DocumentSendRequest(string document, string softwareId, bool sendAsEmail=false)
        {
            this.document = document;
            this.softwareId = softwareId;
            this.sendAsEmail = sendAsEmail;
        }
    }
    class DocumentSendResponse
    {
        public int id;
        /// <summary>
        /// The timestamp stays a string; SendOutgoingDocument parses it with DateTimeOffset.Parse
        /// in round-trip mode and converts it to UTC.
        /// </summary>
        public string insertedOn;
        public string message;
    }

    class DocumentChangeStatusRequest
    {
        public string changedOn;
        public DocumentStatusEnum status;
        public string note;
        public decimal partialPaymentAmount;

        /// <summary>
        /// note defaults to an empty string and partialPaymentAmount to 0, so a plain status change
        /// sends both with neutral values rather than omitting them.
        /// </summary>
        public DocumentChangeStatusRequest(string changedOn, DocumentStatusEnum status, string note="", decimal partialPaymentAmount = 0)
        {
            this.changedOn = changedOn;
            this.status = status;
            this.note = note;
            this.partialPaymentAmount = partialPaymentAmount;
        }
    }
    class DocumentChangeStatusResponse
    {
        public string changedOn;
        public int id;
        public DocumentStatusEnum status;
    }


}
