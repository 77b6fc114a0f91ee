/*
 * Holds the data of one rejection message as a plain, non-persisted object. It carries the
 * reference numbers and customs registration number, the rejection time, type, code and reason, a
 * list of functional errors and the sender. A hidden link points to the declaration header the
 * rejection concerns.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using System.Drawing;
using System.Xml.Serialization;
using System.Net.Http.Headers;
using DevExpress.ExpressApp.Security.ClientServer;
using SecureBlackbox.PKI;
using System.Security.Cryptography.X509Certificates;
using lit.Module.Controllers;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class CC456I2AData
    {
        /// <summary>
        /// This is the key views use to tell instances apart, and it is hidden from the UI. It is a
        /// public field rather than a property, and the constructor never sets it, so whoever
        /// creates an instance must assign it.
        /// </summary>
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        [Size(18)]
        public string CustomsRegistrationNumber { get; set; }
        public DateTime RejectionDateAndTime { get; set; }
        [Size(3)]
        public string BusinessRejectionType { get; set; }
        [Size(1)]
        public string RejectionCode { get; set; }
        [Size(512)]
        public string RejectionReason { get; set; }
        public IList<FunctionalErrorType> FunctionalError { get; set; }
        [VisibleInListView(false), VisibleInDetailView(false), Browsable(false)]
        public HRAIS2I2Header declaration { get; set; }
        public string MessageSender { get; set; }

        public CC456I2AData()
        {
            // The list starts empty so callers can add functional errors without a null check. The
            // public setter can still replace the list, or set it to null.
            FunctionalError = new List<FunctionalErrorType>();
        }
    }
}
