/*
 * Persists one master consignment of an ICS2 PRE declaration as an XPO business object that XAF
 * shows in its generated views. Class-level criteria rules are checked on save. They tie which
 * child collections and fields may be filled to the presentation type code, which is reached
 * through the Header reference. Four aggregated collections hold the previous documents,
 * receptacles, house consignments and transport equipment owned by this consignment. Scalar and
 * reference properties describe the transport document and the location of goods. Every property
 * setter goes through SetPropertyValue so XPO tracks changes and bound views are notified.
 */
using System;

using System.ComponentModel;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;



using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.Exceptions;
using DevExpress.ExpressApp.Editors;
using System.Data.SqlClient;



namespace lit.Module.BusinessObjects.ICS2.PRE
{
    // The six rules come in pairs that share a Name. The R rule demands a value when the
    // presentation type code is in its set, and the N rule demands emptiness for the other codes.
    // Traced for code 'MTD': NR0014-R needs at least one previous document, NR0017-N needs zero
    // receptacles and NR0021-R needs a non-empty transport document reference number. For code
    // 'REC' the receptacle list must be non-empty and the reference number empty. All rules run in
    // the Save context, so a failing rule blocks the commit rather than a single field edit.
    [DevExpress.Persistent.Base.DefaultClassOptions]
    [RuleCriteria("ICS2PRE-NR0014-mc-PreviousDocument-R", DevExpress.Persistent.Validation.DefaultContexts.Save, "PreviousDocument.Count() > 0", UsedProperties = "PreviousDocument", TargetCriteria = "Header.TypeOfpresentation.Code in ('MRN','MTD','REC')", Name = "NR0014",ResultType =DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatkovni element Prethodni dokument za popunjavanje za vrste podnošenja 'MRN','MTD','REC', inače se ne smije koristiti.")]
    [RuleCriteria("ICS2PRE-NR0014-mc-PreviousDocument-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "PreviousDocument.Count() = 0", UsedProperties = "PreviousDocument", TargetCriteria = "Not (Header.TypeOfpresentation.Code in ('MRN','MTD','REC'))", Name = "NR0014", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatkovni element Prethodni dokument je obavezan za popunjavanje za vrste podnošenja 'MRN','MTD','REC', inače se ne smije koristiti.")]
    [RuleCriteria("ICS2PRE-NR0017-mc-Receptacle-R", DevExpress.Persistent.Validation.DefaultContexts.Save, "Receptacle.Count() > 0", UsedProperties = "Receptacle", TargetCriteria = "Header.TypeOfpresentation.Code = 'REC'", Name = "NR0017", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatkovni element Vreća je obavezan za popunjavanje za vrstu podnošenja 'REC', inače se ne smije koristiti.")]
    [RuleCriteria("ICS2PRE-NR0017-mc-Receptacle-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "Receptacle.Count() = 0", UsedProperties = "Receptacle", TargetCriteria = "Header.TypeOfpresentation.Code != 'REC'", Name = "NR0017", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatkovni element Vreća je obavezan za popunjavanje za vrstu podnošenja 'REC', inače se ne smije koristiti.")]
    [RuleCriteria("ICS2PRE-NR0021-mc-TransportDocumentReferenceNumber-R", DevExpress.Persistent.Validation.DefaultContexts.Save, "Not IsNullOrEmpty(TransportDocumentReferenceNumber)", UsedProperties = "TransportDocumentReferenceNumber", TargetCriteria = "Header.TypeOfpresentation.Code = 'MTD'", Name = "NR0021", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatkovni element Oznaka prijevozne isprave je obavezan za popunjavanje za vrstu podnošenja 'MTD', inače se ne smije koristiti.")]
    [RuleCriteria("ICS2PRE-NR0021-mc-TransportDocumentReferenceNumber-N", DevExpress.Persistent.Validation.DefaultContexts.Save, "IsNullOrEmpty(TransportDocumentReferenceNumber)", UsedProperties = "TransportDocumentReferenceNumber", TargetCriteria = "Header.TypeOfpresentation.Code != 'MTD'", Name = "NR0021", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error, CustomMessageTemplate = "Podatkovni element Oznaka prijevozne isprave je obavezan za popunjavanje za vrstu podnošenja 'MTD', inače se ne smije koristiti.")]

    public class ICS2PREMasterConsignment : BaseObject 
    {
        // Backing fields for the persistent properties below; the shown setters write them only
        // through SetPropertyValue so that XPO sees every change.
        private string _TransportDocumentReferenceNumber;
        private RDTransportDocumentType _TransportDocumentType;
        private string _LocationOfGoodsUN_LOCODE;
        private string _LocationOfGoodsAdditionalIdentifier;
        private RDTypeOfLocation _LocationOfGoodsType;
        private CustomsOffice _LocationOfGoodsCustomsOffice;
        private string _LocationOfGoodsGNSSLatitude;
        private string _LocationOfGoodsGNSSLongitude;
        // Backs the property LocationOfGoodsGNSSEconomicOperator; the name passed to
        // SetPropertyValue follows that property, not this field.
        private Party _LocationOfGoodsEconomicOperator;
        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        private string _LocationOfGoodsAuthorisationNumber;
        private string _LocationOfGoodsAddressStreetAndNumber;
        private string _LocationOfGoodsAddressPostcode;
        private string _LocationOfGoodsAddressCity;
        private Country _LocationOfGoodsAddressCountry;
        private string _LocationOfGoodsPostcodeAddressPostcode;
        private string _LocationOfGoodsPostcodeAddressHouseNumber;
        private Country _LocationOfGoodsPostcodeAddressCountry;
        // Owning header; the save rules read Header.TypeOfpresentation.Code through it, so it has
        // to be assigned before saving for the rules to choose the intended branch.
        private ICS2PREHeader _Header;

        // XPO uses this session constructor both to create new instances and to materialize loaded
        // ones, binding the object to that session.
        public ICS2PREMasterConsignment(DevExpress.Xpo.Session session) : base(session) { }
        // Runs once for a newly created object and not when an existing one is loaded, so defaults
        // for new consignments belong after the base call.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        

        // Called just before XPO writes the object; the base call keeps BaseObject's own save
        // handling in place.
        protected override void OnSaving()
        {
            base.OnSaving();
           
        }


        // Called after XPO has filled the object from storage; during that fill IsLoading is true,
        // which the Header setter checks.
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }


        #region Associations
        // Aggregated makes each previous document part of this consignment, edited inside its
        // detail view and deleted together with it. The association name must match the one on the
        // ICS2PREPreviousDocument side or XPO cannot pair the two ends. Rule NR0014 counts this
        // collection.
        [Association("ICS2PREMasterConsignment - ICS2PREPreviousDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<ICS2PREPreviousDocument> PreviousDocument
        {
            // GetCollection returns the lazily loaded collection registered under the given
            // property name, so the string has to equal the property name.
            get { return GetCollection<ICS2PREPreviousDocument>("PreviousDocument"); }
        }

        // Owned receptacles, deleted with the consignment; rule NR0017 requires this list to be
        // non-empty for presentation type 'REC' and empty for any other code.
        [Association("ICS2PREMasterConsignment - ICS2PREReceptacle"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<ICS2PREReceptacle> Receptacle
        {
            // Same property-name lookup as PreviousDocument; renaming the property means changing
            // this string too.
            get { return GetCollection<ICS2PREReceptacle>("Receptacle"); }
        }

        // Owned house consignments; no rule on this class constrains their count, so an empty list
        // passes validation here.
        [Association("ICS2PREMasterConsignment - ICS2PREHouseConsignment"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<ICS2PREHouseConsignment> HouseConsignment
        {
            get { return GetCollection<ICS2PREHouseConsignment>("HouseConsignment"); }
        }

        #endregion Associations
        // Size(70) sets both the column width and the editor's maximum length. Rule NR0021 makes
        // this value mandatory for 'MTD' and requires it null or empty for other codes.
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [Size(70)]
        [DetailViewLayout(LayoutColumnPosition.Left, "TransportDocument", 0)]
        public string TransportDocumentReferenceNumber
        {
            get
            {
                return _TransportDocumentReferenceNumber;
            }
            set
            {
                // The string name raises the change notification and marks the object modified; it
                // must equal the property name or views and rules watching it miss the change.
                SetPropertyValue("TransportDocumentReferenceNumber", ref _TransportDocumentReferenceNumber, value);
            }
        }
        // Both transport document properties share the TransportDocument layout group at index 0
        // in the left column; no save rule ties this type to the presentation type.
        [XafDisplayName("TransportDocumentType")]
        [ToolTip("TransportDocumentType")]
        [DetailViewLayout(LayoutColumnPosition.Left, "TransportDocument", 0)]
        public RDTransportDocumentType TransportDocumentType
        {
            get
            {
                return _TransportDocumentType;
            }
            set
            {
                SetPropertyValue<RDTransportDocumentType>("TransportDocumentType", ref _TransportDocumentType, value);
            }
        }

        // Owned transport equipment, deleted with the consignment like the other aggregated
        // collections, and shown only in the detail view.
        [Association("ICS2PREMasterConsignment - ICS2PRETransportEquipment"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<ICS2PRETransportEquipment> TransportEquipment
        {
            get { return GetCollection<ICS2PRETransportEquipment>("TransportEquipment"); }
        }

        // The location of goods properties all sit in the LocationOfGoods layout group, in the
        // left or right column as given; this code allows at most 17 characters.
        [XafDisplayName("LocationOfGoodsUN_LOCODE")]
        [ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsUN_LOCODE
        {
            get
            {
                return _LocationOfGoodsUN_LOCODE;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsUN_LOCODE", ref _LocationOfGoodsUN_LOCODE, value);
            }
        }
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier")]
        [ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public string LocationOfGoodsAdditionalIdentifier
        {
            get
            {
                return _LocationOfGoodsAdditionalIdentifier;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAdditionalIdentifier", ref _LocationOfGoodsAdditionalIdentifier, value);
            }
        }
        // Required on save, and the lookup offers only types whose Code is A, B, C or D.
        // ImmediatePostData pushes a new choice to the object as soon as the editor changes, so
        // dependent view logic reacts before the user leaves the field.
        [XafDisplayName("LocationOfGoodsType")]
        [ToolTip("LocationOfGoods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [ImmediatePostData()]
        [RuleRequiredField()]
        [DataSourceCriteria("Code in ('A','B','C','D')")]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get
            {
                return _LocationOfGoodsType;
            }
            set
            {
                SetPropertyValue<RDTypeOfLocation>("LocationOfGoodsType", ref _LocationOfGoodsType, value);
            }
        }
        // Optional customs office reference shown in the detail view; no rule here ties it to the
        // chosen location type.
        [XafDisplayName("LocationOfGoodsCustomsOffice")]
        [ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get
            {
                return _LocationOfGoodsCustomsOffice;
            }
            set
            {
                SetPropertyValue<CustomsOffice>("LocationOfGoodsCustomsOffice", ref _LocationOfGoodsCustomsOffice, value);
            }
        }
        // Latitude kept as text of at most 17 characters and hidden from list, detail and lookup
        // views, so users cannot edit it in the default views.
        [XafDisplayName("LocationOfGoodsGNSSLatitude")]
        [ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLatitude
        {
            get
            {
                return _LocationOfGoodsGNSSLatitude;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsGNSSLatitude", ref _LocationOfGoodsGNSSLatitude, value);
            }
        }
        // Longitude counterpart of the latitude property, with the same 17-character cap and the
        // same hiding in all three views.
        [XafDisplayName("LocationOfGoodsGNSSLongitude")]
        [ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLongitude
        {
            get
            {
                return _LocationOfGoodsGNSSLongitude;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsGNSSLongitude", ref _LocationOfGoodsGNSSLongitude, value);
            }
        }
        // Economic operator reference hidden in all three views; it is stored in
        // _LocationOfGoodsEconomicOperator.
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator")]
        [ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get
            {
                return _LocationOfGoodsEconomicOperator;
            }
            set
            {
                SetPropertyValue<Party>("LocationOfGoodsGNSSEconomicOperator", ref _LocationOfGoodsEconomicOperator, value);
            }
        }
        // Required on save; the lookup is limited to qualifier codes V, Y and Z, and
        // ImmediatePostData commits each change at once so the view can refresh.
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification")]
        [ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [ImmediatePostData()]
        [RuleRequiredField()]
        [DataSourceCriteria("Code in ('V','Y','Z')")]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get
            {
                return _LocationOfGoodsQualifierOfIdentification;
            }
            set
            {
                SetPropertyValue<RDQualifierOfTheIdentification>("LocationOfGoodsQualifierOfIdentification", ref _LocationOfGoodsQualifierOfIdentification, value);
            }
        }
        // Authorisation number of up to 35 characters, visible in the detail view; no rule links
        // it to the chosen qualifier.
        [XafDisplayName("LocationOfGoodsAuthorisationNumber")]
        [ToolTip("Authorisation Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAuthorisationNumber
        {
            get
            {
                return _LocationOfGoodsAuthorisationNumber;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAuthorisationNumber", ref _LocationOfGoodsAuthorisationNumber, value);
            }
        }
        // The address properties from here to the end of the location group are hidden from all
        // three views, so they hold whatever code assigns; street and number allow 70 characters.
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber")]
        [ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get
            {
                return _LocationOfGoodsAddressStreetAndNumber;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressStreetAndNumber", ref _LocationOfGoodsAddressStreetAndNumber, value);
            }
        }
        [XafDisplayName("LocationOfGoodsAddressPostcode")]
        [ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get
            {
                return _LocationOfGoodsAddressPostcode;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressPostcode", ref _LocationOfGoodsAddressPostcode, value);
            }
        }
        [XafDisplayName("LocationOfGoodsAddressCity")]
        [ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get
            {
                return _LocationOfGoodsAddressCity;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsAddressCity", ref _LocationOfGoodsAddressCity, value);
            }
        }
        [XafDisplayName("LocationOfGoodsAddressCountry")]
        [ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get
            {
                return _LocationOfGoodsAddressCountry;
            }
            set
            {
                SetPropertyValue<Country>("LocationOfGoodsAddressCountry", ref _LocationOfGoodsAddressCountry, value);
            }
        }
        // Postcode of the postcode-style address, kept apart from LocationOfGoodsAddressPostcode
        // and capped at 17 characters.
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode")]
        [ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get
            {
                return _LocationOfGoodsPostcodeAddressPostcode;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsPostcodeAddressPostcode", ref _LocationOfGoodsPostcodeAddressPostcode, value);
            }
        }
        // House number held as text of up to 35 characters.
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber")]
        [ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get
            {
                return _LocationOfGoodsPostcodeAddressHouseNumber;
            }
            set
            {
                SetPropertyValue("LocationOfGoodsPostcodeAddressHouseNumber", ref _LocationOfGoodsPostcodeAddressHouseNumber, value);
            }
        }
        // Country of the postcode-style address, independent of LocationOfGoodsAddressCountry.
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry")]
        [ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get
            {
                return _LocationOfGoodsPostcodeAddressCountry;
            }
            set
            {
                SetPropertyValue<Country>("LocationOfGoodsPostcodeAddressCountry", ref _LocationOfGoodsPostcodeAddressCountry, value);
            }
        }

        // Browsable(false) keeps the header out of generated views, so it is assigned from code
        // rather than picked by the user. It carries no Association attribute, so this property
        // alone gives the header no reverse collection of consignments.
        [Browsable(false)]
        public ICS2PREHeader Header
        {
            get { return _Header; }
            set
            {
                SetPropertyValue<ICS2PREHeader>("Header", ref _Header, value);
                // XPO assigns stored values through this setter while loading. The IsLoading check
                // returns early, so any logic placed after it runs only for assignments made by
                // users or code.
                if (IsLoading) return;

            }
        }
    }

}
