/*
 * Defines the persistent eDelivery record, which tracks an electronic document sent to or received
 * from a party, together with its stored payload and its status history. AfterConstruction sets
 * Date to the current time and copies the employee, company and organisational unit from the
 * current user's environment into this object's session. Content and CurrentStatus are aggregated,
 * so they are saved and deleted with the owning record. Status is the aggregated one-to-many side
 * of an association with eDeliveryStatus. eDeliveryContent holds the raw bytes in a delayed
 * property that is loaded only when it is read.
 */
using System;
using System.ComponentModel;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace lit.Module.BusinessObjects.Sales {
    /// <summary>
    /// The RuleIsReferenced rule below, with InvertResult, fails on delete whenever an Invoice's
    /// eDelivery property points at this record, so such records cannot be deleted.
    /// </summary>
    [NavigationItem("Commercial")]
    [XafDisplayName("eDelivery")]
    [RuleIsReferenced("eDelivery_IsReferenced", DefaultContexts.Delete, typeof(Invoice), "eDelivery", InvertResult = true, CustomMessageTemplate = "Zapis se ne može izbrisati jer račun ima vezu na njega.")]
    public class eDelivery : BaseObject {
        public eDelivery(Session session) : base(session) { }
        /// <summary>
        /// DocumentDate, Direction, DocumentType and the remaining fields are not set here; the new
        /// record only gets Date and the owner references.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            CurrentUserBusinessEnvironment Cube = litModule.CurrentUserBusinessEnvironmentObject;
            this.Date = DateTime.Now;
            if (Cube != null) {
                // Each owner object is fetched by Oid in this record's Session because XPO
                // references must belong to the same session; missing environment parts are left
                // null.
                if (Cube.Employee != null)
                    this.Employee = Session.GetObjectByKey<OurEmployee>(Cube.Employee.Oid);
                if (Cube.Company != null)
                    this.Company = Session.GetObjectByKey<OurCompany>(Cube.Company.Oid);
                if (Cube.OrganisationalUnit != null)
                    this.OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(Cube.OrganisationalUnit.Oid);
            };
        }
        /// <summary>
        /// Adds nothing to the base save logic; no number or status is generated on save.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
        }


        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private eDeliveryDirectionType _Direction;
        private eDocumentType _DocumentType;
        private string _DocumentId;
        private DateTime _DocumentDate;
        private DateTime _Date;
        private Party _Party;
        private string _PartyID;
        private string _EndPointId;
        private eDeliveryChannel _eDeliveryChannel;
        private eDeliveryContent _Content;
        private eDeliveryStatus _CurrentStatus;
        private string _ProviderId;

        [ToolTip("Company which owns this document.")]
        [XafDisplayName("Company")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer", 100)]
        public OurCompany Company {
            get { return _Company; }
            set { SetPropertyValue(nameof(Company), ref _Company, value); }
        }
        [ToolTip("Employee in company which owns this document.")]
        [XafDisplayName("Employee")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 100)]
        public OurEmployee Employee {
            get { return _Employee; }
            set { SetPropertyValue(nameof(Employee), ref _Employee, value); }
        }
        [ToolTip("Organisational Unit of company which owns this document.")]
        [XafDisplayName("Organisational Unit")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer", 100)]
        public OurOrganisationalUnit OrganisationalUnit {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
        }
        [ToolTip(""), XafDisplayName("Direction")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        public eDeliveryDirectionType Direction {
            get { return _Direction; }
            set { SetPropertyValue(nameof(Direction), ref _Direction, value); }
        }
        [ToolTip(""), XafDisplayName("Documenttype")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        public eDocumentType DocumentType {
            get { return _DocumentType; }
            set { SetPropertyValue(nameof(DocumentType), ref _DocumentType, value); }
        }
        /// <summary>
        /// Excluded from cloning, so a copied record starts without the document number of its
        /// source.
        /// </summary>
        [ToolTip(""), XafDisplayName("Nr.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        [NonCloneable]
        public string DocumentId {
            get { return _DocumentId; }
            set { SetPropertyValue(nameof(DocumentId), ref _DocumentId, value); }
        }
        /// <summary>
        /// Not filled by AfterConstruction, so it has to be supplied before the Save-context
        /// required rule passes; both dates show and edit with the "G" general date-time format.
        /// </summary>
        [ToolTip("Date when this Invoice was created.")][XafDisplayName("DocumentDate")][VisibleInLookupListView(true)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G"), RuleRequiredField(DefaultContexts.Save)]
        public DateTime DocumentDate {
            get { return _DocumentDate; }
            set { SetPropertyValue(nameof(DocumentDate), ref _DocumentDate, value); }
        }
        /// <summary>
        /// Set to the creation time in AfterConstruction, while DocumentDate is the date of the
        /// document itself.
        /// </summary>
        [ToolTip("Date when this delivery record was created.")][XafDisplayName("Date")][VisibleInLookupListView(true)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G"), RuleRequiredField(DefaultContexts.Save)]
        public DateTime Date {
            get { return _Date; }
            set { SetPropertyValue(nameof(Date), ref _Date, value); }
        }
        [Size(512)]
        [ToolTip("Sender or receiver of message.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("Party")]
        public Party Party {
            get { return _Party; }
            set { SetPropertyValue(nameof(Party), ref _Party, value); }
        }
        [ToolTip("Id of Message sender or receiver.")][Size(512)]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("Party ID ")]
        public string PartyID {
            get { return _PartyID; }
            set { SetPropertyValue(nameof(PartyID), ref _PartyID, value); }
        }
        [ToolTip("Id of endpoint")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("Endpoint")]
        public string EndPointId {
            get { return _EndPointId; }
            set { SetPropertyValue(nameof(EndPointId), ref _EndPointId, value); }
        }
        [ToolTip("eDeliveryChannel")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("eDeliveryChannel")]
        public eDeliveryChannel eDeliveryChannel {
            get { return _eDeliveryChannel; }
            set { SetPropertyValue(nameof(eDeliveryChannel), ref _eDeliveryChannel, value); }
        }
        /// <summary>
        /// Aggregated means the content object is created, saved and deleted as part of this
        /// record, and it is hidden from every view.
        /// </summary>
        [ToolTip("Content")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("Content")]
        [Aggregated]
        public eDeliveryContent Content {
            get { return _Content; }
            set { SetPropertyValue(nameof(Content), ref _Content, value); }
        }
        /// <summary>
        /// Expanded so the status object's own members appear as columns and fields of this
        /// record's views; aggregated like Content.
        /// </summary>
        [ToolTip("Current Status")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("CurrentStatus")]
        [ExpandObjectMembers(ExpandObjectMembers.InDetailView | ExpandObjectMembers.InListView)]
        [Aggregated]
        public eDeliveryStatus CurrentStatus {
            get { return _CurrentStatus; }
            set { SetPropertyValue(nameof(CurrentStatus), ref _CurrentStatus, value); }
        }
        [ToolTip("ID of eDelivery provider")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [XafDisplayName("ProviderId")]
        public string ProviderId {
            get { return _ProviderId; }
            set { SetPropertyValue(nameof(ProviderId), ref _ProviderId, value); }
        }
        /// <summary>
        /// One-to-many link to eDeliveryStatus named "eDelivery-eDeliveryStatus"; the other side
        /// needs the same association name, and aggregation deletes the statuses with the record.
        /// </summary>
        [Association("eDelivery-eDeliveryStatus")]
        [XafDisplayName("Status")]
        [Aggregated]
        [ToolTip("List of statuses")]
        public XPCollection<eDeliveryStatus> Status {
            get { return GetCollection<eDeliveryStatus>(nameof(Status)); }
        }


    }

    /// <summary>
    /// Holds only the document payload, so loading eDelivery lists does not read the bytes.
    /// </summary>
    public class eDeliveryContent : BaseObject {

        public eDeliveryContent(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        protected override void OnSaving() {
            base.OnSaving();
        }

        /// <summary>
        /// Hidden from the UI, and marked delayed so XPO fetches the byte array from the database
        /// only on first access of the getter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DelayedAttribute(true)]
        public byte[] Content {
            get { return GetDelayedPropertyValue<byte[]>(nameof(Content)); }
            set { SetDelayedPropertyValue<byte[]>(nameof(Content), value); }
        }
    }




}
