/*
 * Persists one eReporting record. It stores who submitted it (company, employee and organisational
 * unit), which document it refers to, the party and endpoint involved, and the outcome, split into
 * success, error, response, payment and rejection groups. A new record is stamped with the current
 * time and the current user's business environment in AfterConstruction, and everything else is
 * filled in by the caller. Three dates are required on save. Many identifier and outcome fields
 * are NonCloneable, so a copy keeps the party, dates and payment data but not the document number,
 * reference, response, error or rejection.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//Additional filters
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using lit.Module.BusinessObjects.Sales;
using DevExpress.ExpressApp;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Xpo;
using System.Xml.Serialization;
using customsg2bclient;
using static customsg2bclient.CustWs;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Exceptions;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Shown under the Commercial navigation group. As a BaseObject it gets a Guid Oid key.
    /// </summary>
    [NavigationItem("Commercial")]
    [XafDisplayName("eReporting")]
    public class eReporting : BaseObject
    {
        public eReporting(Session session):base(session)
        {}

        /// <summary>
        /// Runs only when a new object is created, not when one is loaded, so saved records keep
        /// their original Date and owners.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // If no environment is returned, only Date is set and the three owner references stay
            // null.
            var buildEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            Date = DateTime.Now;
            if (buildEnvironment != null)
            {
                // Each owner is re-fetched by Oid through this object's Session instead of being
                // assigned directly, because XPO refuses a reference to an object that belongs to
                // another session. Each of the three is checked separately, so a missing employee
                // does not block the company or unit.
                if (buildEnvironment.Employee != null) { Employee = Session.GetObjectByKey<OurEmployee>(buildEnvironment.Employee.Oid); }
                if (buildEnvironment.Company != null) { Company = Session.GetObjectByKey<OurCompany>(buildEnvironment.Company.Oid); }
                if (buildEnvironment.OrganisationalUnit != null) { OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(buildEnvironment.OrganisationalUnit.Oid); }
            }
        }

        /// <summary>
        /// Adds nothing to the base save behaviour. The required-date rules are enforced by XAF
        /// validation, not here.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        /// <summary>
        /// The owner references are hidden in every view and are NonCloneable, so they are set only
        /// in code and a clone does not copy them from its source.
        /// </summary>
        private OurCompany _Company;

        [NonCloneable()]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue(nameof(Company), ref _Company, value); }
        }

        private OurEmployee _Employee;

        [NonCloneable()]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic data", 100)]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue(nameof(Employee), ref _Employee, value); }
        }

        private OurOrganisationalUnit _OrganisationalUnit;

        [NonCloneable()]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
        }

        /// <summary>
        /// Kind of eReporting. It is not required on save and is kept when cloning.
        /// </summary>
        private eReportingType _Type;

        [XafDisplayName("eReportingType")]
        [ToolTip("eReporting type")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        public eReportingType Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }

        /// <summary>
        /// Number of the reported document. It is NonCloneable, so a copy must be given its own.
        /// </summary>
        private string _DocumentId;

        [XafDisplayName("Nr.")]
        [ToolTip("")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [NonCloneable()]
        public string DocumentId
        {
            get { return _DocumentId; }
            set { SetPropertyValue(nameof(DocumentId), ref _DocumentId, value); }
        }

        private DateTime _DocumentDate;

        /// <summary>
        /// RuleRequiredField treats a DateTime at DateTime.MinValue as empty, so DocumentDate must
        /// be set explicitly before the record can be saved. Unlike Date, nothing sets it on
        /// construction.
        /// </summary>
        [XafDisplayName("DocumentDate")]
        [ToolTip("Date when this Invoice was created.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime DocumentDate
        {
            get { return _DocumentDate; }
            set { SetPropertyValue(nameof(DocumentDate), ref _DocumentDate, value); }
        }

        private DateTime _Date;

        /// <summary>
        /// Filled with DateTime.Now in AfterConstruction, so the required-field rule on save
        /// normally passes without user input.
        /// </summary>
        [XafDisplayName("Date")]
        [ToolTip("Date when this delivery record was created.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime Date
        {
            get { return _Date; }
            set { SetPropertyValue(nameof(Date), ref _Date, value); }
        }

        private DateTime _CompletedOnDate;

        /// <summary>
        /// Also required on save and never defaulted, so even an unfinished record needs a
        /// completion date before it can be stored.
        /// </summary>
        [XafDisplayName("CompletedOnDate")]
        [ToolTip("Date when this eReporting  was completed.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime CompletedOnDate
        {
            get { return _CompletedOnDate; }
            set { SetPropertyValue(nameof(CompletedOnDate), ref _CompletedOnDate, value); }
        }

        private Party _Party;

        /// <summary>
        /// Reference to the sender or receiver. PartyID holds an identifier as text beside it and
        /// is not derived from Party here.
        /// </summary>
        [XafDisplayName("Party")]
        [ToolTip("Sender or receiver of message.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [Size(512)]
        public Party Party
        {
            get { return _Party; }
            set { SetPropertyValue(nameof(Party), ref _Party, value); }
        }

        private string _PartyID;

        [XafDisplayName("Party ID ")]
        [ToolTip("Id of Message sender or receiver.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [Size(512)]
        public string PartyID
        {
            get { return _PartyID; }
            set { SetPropertyValue(nameof(PartyID), ref _PartyID, value); }
        }

        private string _EndPointId;

        /// <summary>
        /// Has no Size attribute, so it uses the XPO default string column length of 100
        /// characters.
        /// </summary>
        [XafDisplayName("Endpoint")]
        [ToolTip("Id of endpoint")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        public string EndPointId
        {
            get { return _EndPointId; }
            set { SetPropertyValue(nameof(EndPointId), ref _EndPointId, value); }
        }

        private bool _Success;

        /// <summary>
        /// Outcome flag, false by default. It is shown only in the detail view and is not copied
        /// when cloning.
        /// </summary>
        [XafDisplayName("Success")]
        [ToolTip("Do not send as eInvoice. Send to eReporting instead.")]

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [NonCloneable()]
        public Boolean Success
        {
            get { return _Success; }
            set { SetPropertyValue(nameof(Success), ref _Success, value); }
        }


        private string _ErrorCode;

        /// <summary>
        /// Sits in the Error layout group with ErrorDescription, which allows up to 4096
        /// characters. Neither is copied to a clone.
        /// </summary>
        [XafDisplayName("ErrorCode")]
        [ToolTip("Error Code")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Error")]
        [NonCloneable()]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ErrorCode
        {
            get { return _ErrorCode; }
            set { SetPropertyValue(nameof(ErrorCode), ref _ErrorCode, value); }
        }

        private string _ErrorDescription;

        [XafDisplayName("ErrorDescription")]
        [ToolTip("Error Description")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Error")]
        [NonCloneable()]
        [Size(4096)]
        public string ErrorDescription
        {
            get { return _ErrorDescription; }
            set { SetPropertyValue(nameof(ErrorDescription), ref _ErrorDescription, value); }
        }

        private string _Message;

        /// <summary>
        /// Allows up to 4096 characters and sits in the Response group with ResponseId, whose
        /// column is limited to 128 characters.
        /// </summary>
        [XafDisplayName("Message")]
        [ToolTip("Message")]

        [Size(4096)]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Response")]
        [NonCloneable()]
        public string Message
        {
            get { return _Message; }
            set { SetPropertyValue(nameof(Message), ref _Message, value); }
        }

        private string _ResponseId;

        [XafDisplayName("ResponseId")]
        [ToolTip("ResponseId")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Response")]
        [NonCloneable()]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(128)]
        public string ResponseId
        {
            get { return _ResponseId; }
            set { SetPropertyValue(nameof(ResponseId), ref _ResponseId, value); }
        }


        /// <summary>
        /// PaymentDate has no required rule, so it can stay at its default until a payment is
        /// recorded.
        /// </summary>
        private DateTime _PaymentDate;

        [XafDisplayName("PaymentDate")]
        [ToolTip("Date when payment is done.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Payment")]
        [VisibleInLookupListView(true)]
        public DateTime PaymentDate
        {
            get { return _PaymentDate; }
            set { SetPropertyValue(nameof(PaymentDate), ref _PaymentDate, value); }
        }

        private decimal _PaymentAmount;

        /// <summary>
        /// The "n" format shows the number with group separators and, in an en-US culture, two
        /// decimals, so 1234.5 appears as 1,234.50.
        /// </summary>
        [XafDisplayName("PaymentAmount")]
        [ToolTip("Payment Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Payment")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal PaymentAmount
        {
            get { return _PaymentAmount; }
            set { SetPropertyValue(nameof(PaymentAmount), ref _PaymentAmount, value); }
        }

        private eReportingPaymentTypeEnum _PaymentType;

        /// <summary>
        /// Payment group values are copied when a record is cloned, unlike the rejection group
        /// below.
        /// </summary>
        [XafDisplayName("PaymentType")]
        [ToolTip("Type of payment")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Payment")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public eReportingPaymentTypeEnum PaymentType
        {
            get { return _PaymentType; }
            set { SetPropertyValue(nameof(PaymentType), ref _PaymentType, value); }
        }

        private DateTime _RejectionDate;

        /// <summary>
        /// The rejection group (date, reason up to 4096 characters, and type) is NonCloneable. A
        /// copied record therefore starts with no rejection and RejectionDate at its default value.
        /// </summary>
        [XafDisplayName("RejectionDate")]
        [ToolTip("Date when document is rejected.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Rejection")]
        [NonCloneable()]
        [VisibleInLookupListView(true)]
        public DateTime RejectionDate
        {
            get { return _RejectionDate; }
            set { SetPropertyValue(nameof(RejectionDate), ref _RejectionDate, value); }
        }

        private string _RejectionReason;

        [XafDisplayName("RejectionReason")]
        [ToolTip("Reason of rejection")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Rejection")]
        [NonCloneable()]
        [Size(4096)]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string RejectionReason
        {
            get { return _RejectionReason; }
            set { SetPropertyValue(nameof(RejectionReason), ref _RejectionReason, value); }
        }

        private eReportingRejectionTypeEnum _RejectionType;

        [XafDisplayName("RejectionType")]
        [ToolTip("Type of rejection")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Rejection")]
        [NonCloneable()]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public eReportingRejectionTypeEnum RejectionType
        {
            get { return _RejectionType; }
            set { SetPropertyValue(nameof(RejectionType), ref _RejectionType, value); }
        }

        private string _ProviderId;

        /// <summary>
        /// Plain text identifier that is copied on clone, unlike ReferenceId, which each record
        /// must get anew.
        /// </summary>
        [XafDisplayName("ProviderId")]
        [ToolTip("ID of eDelivery provider")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ProviderId
        {
            get { return _ProviderId; }
            set { SetPropertyValue(nameof(ProviderId), ref _ProviderId, value); }
        }

        private string _ReferenceId;

        [XafDisplayName("ReferenceId")]
        [ToolTip("ReferenceId")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 100)]
        [NonCloneable()]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ReferenceId
        {
            get { return _ReferenceId; }
            set { SetPropertyValue(nameof(ReferenceId), ref _ReferenceId, value); }
        }

      
    }
}
