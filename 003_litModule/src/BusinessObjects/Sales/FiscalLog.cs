/*
 * Stores one logged fiscal exchange as three independent values with no logic of their own; the
 * caller sets the request, the response and the send time. Both text fields have unlimited size,
 * so whole SOAP envelopes fit in their columns.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.Fiscal
{
    /// <summary>
    /// One exchange with the fiscalisation service: the signed request, the answer and when it left.
    /// </summary>
    [NavigationItem("Commercial")]
    public class FiscalLog : BaseObject
    {
        public FiscalLog(Session session) : base(session) { }

        private string _SOAPRequest;
        [Size(SizeAttribute.Unlimited)]
        public string SOAPRequest
        {
            get { return _SOAPRequest; }
            set { SetPropertyValue(nameof(SOAPRequest), ref _SOAPRequest, value); }
        }

        private string _SOAPResponse;
        [Size(SizeAttribute.Unlimited)]
        public string SOAPResponse
        {
            get { return _SOAPResponse; }
            set { SetPropertyValue(nameof(SOAPResponse), ref _SOAPResponse, value); }
        }

        /// <summary>
        /// Has no default and holds DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _SentOn;
        public DateTime SentOn
        {
            get { return _SentOn; }
            set { SetPropertyValue(nameof(SentOn), ref _SentOn, value); }
        }
    }
}
