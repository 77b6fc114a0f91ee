/*
 * Persists one house consignment of an ICS2 pre-loading filing through XPO and checks it against
 * its master consignment when it is saved. The object belongs to a master consignment through the
 * MasterConsignment association, and the save rules read that master's header and documents. The
 * house can carry either a previous document (a type, a reference and two owned child lists) or a
 * transport document (a type and a reference number). Each rule compares the house's value with
 * the master's data to decide whether the house value must be empty or filled.
 */
namespace lit.Module.BusinessObjects.ICS2.PRE
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    using DevExpress.Xpo.DB;
    using DevExpress.Persistent.Base;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.Validation;
    using DevExpress.Persistent.BaseImpl;
    using System.ComponentModel;

    // Each rule is checked on Save only when its TargetCriteria holds. NR0012 and NR0019 require
    // the house-level type to be empty once the master already has previous documents or a
    // transport document type, so a document is never set at both levels. The paired NR0015 and
    // NR0020 rules require the reference to be filled when the header's presentation type code is
    // 'HTD' and to be empty for any other code. For example, with code 'HTD' an empty
    // TransportDocumentReferenceNumber fails the -R rule.
    [DefaultClassOptions]
    [RuleCriteria("ICS2PRE-NR0012-hc-PreviousDocumentType", DefaultContexts.Save, "IsNull(PreviousDocumentType)", UsedProperties = "PreviousDocumentType", TargetCriteria = "MasterConsignment.PreviousDocument.Count() > 0", ResultType = ValidationResultType.Inapplicable, CustomMessageTemplate = "Prethodni dokument se može koristiti na nivou glavne ili kućne pošiljke, ali ne na obje razine istodobno.", Name = "NR0012")]
    [RuleCriteria("ICS2PRE-NR0015-hc-PreviousDocumentReference-R", DefaultContexts.Save, "Not IsNullOrEmpty(PreviousDocumentReference)", UsedProperties = "PreviousDocumentReference", TargetCriteria = "MasterConsignment.Header.TypeOfpresentation.Code = 'HTD'", ResultType = ValidationResultType.Inapplicable, CustomMessageTemplate = "Podatkovni element Oznaka prethodnog dokumenta je obavezan za popunjavanje za vrstu podnošenja 'HTD', inače se ne smije koristiti.", Name = "NR0015")]
    [RuleCriteria("ICS2PRE-NR0015-hc-PreviousDocumentReference-N", DefaultContexts.Save, "IsNullOrEmpty(PreviousDocumentReference)", UsedProperties = "PreviousDocumentReference", TargetCriteria = "MasterConsignment.Header.TypeOfpresentation.Code != 'HTD'", ResultType = ValidationResultType.Inapplicable, CustomMessageTemplate = "Podatkovni element Oznaka prethodnog dokumenta je obavezan za popunjavanje za vrstu podnošenja 'HTD', inače se ne smije koristiti.", Name = "NR0015")]
    [RuleCriteria("ICS2PRE-NR0019-hc-TransportDocumentType-N", DefaultContexts.Save, "IsNull(TransportDocumentType)", UsedProperties = "TransportDocumentType", TargetCriteria = "Not IsNull(MasterConsignment.TransportDocumentType)", ResultType = ValidationResultType.Inapplicable, CustomMessageTemplate = "Prijevozna isprava se može koristiti na nivou glavne ili kućne pošiljke, ali ne na obje razine istodobno.", Name = "NR0019")]
    [RuleCriteria("ICS2PRE-NR0020-hc-TransportDocumentReferenceNumber-R", DefaultContexts.Save, "Not IsNullOrEmpty(TransportDocumentReferenceNumber)", UsedProperties = "TransportDocumentReferenceNumber", TargetCriteria = "MasterConsignment.Header.TypeOfpresentation.Code = 'HTD'", ResultType = ValidationResultType.Inapplicable, CustomMessageTemplate = "Podatkovni element Oznaka prijevozne isprave je obavezan za popunjavanje za vrstu podnošenja 'HTD', inače se ne smije koristiti.", Name = "NR0020")]
    [RuleCriteria("ICS2PRE-NR0020-hc-TransportDocumentReferenceNumber-N", DefaultContexts.Save, "IsNullOrEmpty(TransportDocumentReferenceNumber)", UsedProperties = "TransportDocumentReferenceNumber", TargetCriteria = "MasterConsignment.Header.TypeOfpresentation.Code != 'HTD'", ResultType = ValidationResultType.Inapplicable, CustomMessageTemplate = "Podatkovni element Oznaka prijevozne isprave je obavezan za popunjavanje za vrstu podnošenja 'HTD', inače se ne smije koristiti.", Name = "NR0020")]
    public class ICS2PREHouseConsignment : BaseObject
    {



        // Hooks XPO's pre-save step. The base call runs first, and any exception it raises is
        // rethrown unchanged so the save is aborted.
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
            }
            catch
            {
                throw;
            }
        }

        // Marked NonPersistent, so it is never stored in the database, and Browsable(false) keeps
        // it out of views. It starts as false for every new instance.
        [NonPersistent]
        [Browsable(false)]
        public bool SkipUpdateTotals = false;

        // XPO needs a session-taking constructor to create and load instances, and this passes the
        // session straight to BaseObject.
        public ICS2PREHouseConsignment(DevExpress.Xpo.Session session) : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }



        // Backing field for PreviousDocumentReference, which is limited by Size(70) to a
        // 70-character column.
        string _PreviousDocumentReference;
        // Index(1) places this after PreviousDocumentType (Index 0) in the "PreviousDocument"
        // layout group.
        [XafDisplayName("Reference")]
        [ToolTip("Reference")]
        [Size(70)]
        [Index(1)]
        [DetailViewLayoutAttribute(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "PreviousDocument", 0)]
        public string PreviousDocumentReference
        {
            get
            {
                return _PreviousDocumentReference;
            }
            set
            {
                // SetPropertyValue stores the value and raises change notification, so XPO tracks
                // the object as modified.
                SetPropertyValue<string>(nameof(PreviousDocumentReference), ref _PreviousDocumentReference, value);
            }
        }

        // Reference to a lookup object holding the previous document type. NR0012 requires this to
        // stay null when the master consignment already lists previous documents.
        RDPreviousDocumentType _PreviousDocumentType;
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [Index(0)]
        [DetailViewLayoutAttribute(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "PreviousDocument", 0)]
        public RDPreviousDocumentType PreviousDocumentType
        {
            get
            {
                return _PreviousDocumentType;
            }
            set
            {
                SetPropertyValue<RDPreviousDocumentType>(nameof(PreviousDocumentType), ref _PreviousDocumentType, value);
            }
        }

        // Aggregated makes these identifiers part of this consignment, so they are deleted with
        // it. The shared association name pairs this collection with the back-reference on
        // ICS2PREGoodsItemIdentifier.
        [Association(@"ICS2PREHouseConsignment - ICS2PREGoodsItemIdentifier"), Aggregated, VisibleInDetailView(true), VisibleInListView(false), VisibleInLookupListView(false)]
        [DetailViewLayoutAttribute(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "PreviousDocument", 0)]
        public XPCollection<ICS2PREGoodsItemIdentifier> PreviousDocumentGoodsItemIdentifier
        {
            // GetCollection returns the association collection that XPO keeps for this object
            // under the given property name.
            get { return GetCollection<ICS2PREGoodsItemIdentifier>(nameof(PreviousDocumentGoodsItemIdentifier)); }
        }

        // Owned transport equipment for the previous document, shown only in the detail view under
        // the same group.
        [Association(@"ICS2PREHouseConsignment - ICS2PRETransportEquipment"), Aggregated, VisibleInDetailView(true), VisibleInListView(false), VisibleInLookupListView(false)]
        [DetailViewLayoutAttribute(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "PreviousDocument", 0)]
        public XPCollection<ICS2PRETransportEquipment> PreviousDocumentTransportEquipment
        {
            get { return GetCollection<ICS2PRETransportEquipment>(nameof(PreviousDocumentTransportEquipment)); }
        }


        // Backing field for the transport document reference number, stored in a 70-character
        // column. NR0020 decides whether it must be filled or left empty.
        string _TransportDocumentReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [Size(70)]
        [DetailViewLayoutAttribute(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "TransportDocument", 0)]
        public string TransportDocumentReferenceNumber
        {
            get
            {
                return _TransportDocumentReferenceNumber;
            }
            set
            {
                SetPropertyValue<string>(nameof(TransportDocumentReferenceNumber), ref _TransportDocumentReferenceNumber, value);
            }
        }

        // Backing field for the transport document type. NR0019 requires it to be null when the
        // master consignment sets its own transport document type.
        RDTransportDocumentType _TransportDocumentType;
        [XafDisplayName("TransportDocumentType")]
        [ToolTip("TransportDocumentType")]
        [DetailViewLayoutAttribute(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "TransportDocument", 0)]
        public RDTransportDocumentType TransportDocumentType
        {
            get
            {
                return _TransportDocumentType;
            }
            set
            {
                SetPropertyValue<RDTransportDocumentType>(nameof(TransportDocumentType), ref _TransportDocumentType, value);
            }
        }

        // Owning master consignment, kept hidden from the UI. Every validation rule above
        // navigates through this reference to read the master's header and documents.
        ICS2PREMasterConsignment _MasterConsignment;
        [Association(@"ICS2PREMasterConsignment - ICS2PREHouseConsignment")]
        [Browsable(false)]
        public ICS2PREMasterConsignment MasterConsignment
        {
            get
            {
                return _MasterConsignment;
            }
            set
            {
                // Because the association is declared on this property, setting it also updates
                // the master's matching collection of house consignments.
                SetPropertyValue<ICS2PREMasterConsignment>(nameof(MasterConsignment), ref _MasterConsignment, value);
            }
        }

    }

}
