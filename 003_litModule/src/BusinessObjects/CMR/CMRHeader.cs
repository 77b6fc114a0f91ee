/*
 * Stores the header of a CMR transport document as an XPO persistent object: parties, places,
 * payment terms, ADR fields and where and when it was issued. AfterConstruction runs only for
 * newly created objects. It creates one CMRItem in the same Session and points that item back at
 * this header. It also stamps the issue date and fills Company, Employee, OrganisationalUnit and
 * IssuePlace from the current user's business environment. When the user changes Consignor,
 * Consignee or Carrier, the setter rewrites the matching *Txt field as a multi-line address.
 * During loading and saving the setters leave the text alone, so edits made to it are kept.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Security.Strategy;

namespace lit.Module.BusinessObjects.CMR
{
    /// <summary>
    /// The navigation item lists headers under "Documents". DefaultProperty makes
    /// CMRReferenceNumber the text shown when a header appears in lookups and captions.
    /// </summary>
    [NavigationItem("Documents")]
    [XafDisplayName("CMR")]
    [DefaultProperty(nameof(CMRReferenceNumber))]
    public class CMRHeader : DevExpress.Persistent.BaseImpl.BaseObject
    {
        /// <summary>
        /// XPO calls this constructor both for new objects and for objects loaded from the
        /// database. Defaults therefore belong in AfterConstruction, which XPO calls for new
        /// objects only.
        /// </summary>
        public CMRHeader(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Base initialization must run first, before any persistent property is assigned through
        /// SetPropertyValue.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The environment may be null. In that case only the item, the flag and the issue date
            // get defaults, and Company, Employee, OrganisationalUnit and IssuePlace stay null.
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            // The item is created in this header's Session, so it is committed or rolled back
            // together with the header.
            Item = new CMRItem(this.Session);
            Item.Header = this;
            MoreThenOneItem = false;


            // DateTime.Now is local time and keeps the time of day, not only the date.
            IssueDate = DateTime.Now;
            if (env != null)
            {
                // Both levels are checked because either Company or its BasicData may be missing.
                // If IssuePlace stays null, the save-time warning on IssuePlace fires.
                if (env.Company != null && env.Company.BasicData != null)
                {
                    IssuePlace = env.Company.BasicData.CityName;
                }
                if (env.Employee != null)
                {
                    // The environment's objects can belong to another session, and XPO refuses
                    // references across sessions. Each one is therefore loaded again by its Oid in
                    // this Session before it is assigned.
                    Employee = Session.GetObjectByKey<OurEmployee>(env.Employee.Oid);
                }
                if (env.Company != null)
                {
                    Company = Session.GetObjectByKey<OurCompany>(env.Company.Oid);
                }
                if (env.OrganisationalUnit != null)
                {
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(env.OrganisationalUnit.Oid);
                }
            }
        }

        /// <summary>
        /// Owner is hidden in every view and is not copied when the object is cloned. Nothing in
        /// this class assigns it.
        /// </summary>
        SecuritySystemUser _Owner;
        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 100)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [NonCloneable]
        public SecuritySystemUser Owner
        {
            get { return _Owner; }
            set
            {
                SetPropertyValue("Owner", ref _Owner, value);
            }
        }


        /// <summary>
        /// Company, Employee and OrganisationalUnit are hidden and marked NonCloneable. A cloned
        /// header therefore gets empty values rather than another header's values, unless
        /// AfterConstruction fills them.
        /// </summary>
        private OurCompany _Company;
        [NonCloneable]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer", 100)]
        public OurCompany Company
        {
            get
            {
                return _Company;
            }
            set
            {
                SetPropertyValue(nameof(Company), ref _Company, value);
            }
        }


        private OurEmployee _Employee;
        [NonCloneable]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 100)]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue(nameof(Employee), ref _Employee, value); }
        }

        private OurOrganisationalUnit _OrganisationalUnit;
        [NonCloneable]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer", 100)]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
        }

        /// <summary>
        /// The reference number is the default property and is NonCloneable, so a cloned header
        /// starts without one.
        /// </summary>
        string _CMRReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("CMR Reference Number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        [NonCloneable]
        public string CMRReferenceNumber
        {
            get { return this._CMRReferenceNumber; }
            set { SetPropertyValue(nameof(CMRReferenceNumber), ref _CMRReferenceNumber, value); }
        }

        /// <summary>
        /// Unlike CMRReferenceNumber, this value is copied when the object is cloned.
        /// </summary>
        string _OurReferenceNumber;
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(1)]
        public string OurReferenceNumber
        {
            get { return this._OurReferenceNumber; }
            set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); }
        }

        /// <summary>
        /// RuleRequiredField with a Warning result only reports a missing consignor; it does not
        /// block the save.
        /// </summary>
        private Party _Consignor;
        [XafDisplayName("Consignor")]
        [ToolTip("Party which sends goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Index(0)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public Party Consignor
        {
            get
            {
                return _Consignor;
            }
            set
            {
                SetPropertyValue(nameof(Consignor), ref _Consignor, value);
                // IsLoading is true while XPO fills the object from the database, and IsSaving is
                // true during the save. Skipping the rewrite at those times keeps the stored
                // ConsignorTxt, including any manual edits, instead of rebuilding it from the
                // party.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        // Street and building number are joined without a separator. For example,
                        // Name "North", StreetName "Main St ", BuildingNumber "5", Country a2Code
                        // "DE", PostalZone "10115", CityName "Berlin" and Country Name "Germany"
                        // give four lines: "North", "Main St 5", "DE-10115 Berlin", "Germany".
                        // With no Country the third line starts with "-" and the last line is
                        // empty.
                        ConsignorTxt = value.Name + Environment.NewLine + value.StreetName + value.BuildingNumber + Environment.NewLine + (value.Country?.a2Code ?? "") + "-" + value.PostalZone + " " + value.CityName + Environment.NewLine + (value.Country?.Name ?? "");
                    }
                    else
                        ConsignorTxt = "";
                }
            }
        }
        /// <summary>
        /// This text is what the detail view shows for the consignor. The user can edit it, but any
        /// later change of Consignor outside load or save replaces it, or clears it to "" when
        /// Consignor is set to null.
        /// </summary>
        private string _ConsignorTxt;
        [ToolTip("Consignor")]
        [XafDisplayName("Consignor")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Size(512)]
        [Index(1)]
        public string ConsignorTxt
        {
            get
            {
                return _ConsignorTxt;
            }
            set
            {
                SetPropertyValue(nameof(ConsignorTxt), ref _ConsignorTxt, value);
            }
        }

        /// <summary>
        /// Unlike Consignor and Carrier, Consignee has no required-field rule.
        /// </summary>
        [XafDisplayName("Consignee")]
        [ToolTip("Party which receives goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Index(2)]
        public Party Consignee
        {
            get
            {
                return _Consignee;
            }
            set
            {
                SetPropertyValue(nameof(Consignee), ref _Consignee, value);

                // The load and save guard works as it does for Consignor, so stored ConsigneeTxt
                // is never rebuilt while the object is read or written.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null) { ConsigneeTxt = value.Name + Environment.NewLine + value.StreetName + value.BuildingNumber + Environment.NewLine + (value.Country?.a2Code ?? "") + "-" + value.PostalZone + " " + value.CityName + Environment.NewLine + (value.Country?.Name ?? ""); }
                    else
                        ConsigneeTxt = "";
                }
            }
        }
        /// <summary>
        /// Declaring the backing fields after the property does not change behaviour. Only the
        /// setters above write them, through SetPropertyValue.
        /// </summary>
        private Party _Consignee;
        /// <summary>
        /// XPO persists this field through its public property. The property is limited to 512
        /// characters and is refreshed from Consignee in the same way ConsignorTxt is refreshed
        /// from Consignor.
        /// </summary>
        private string _ConsigneeTxt;
        [ToolTip("Consignee")]
        [XafDisplayName("Consignee")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Size(512)]
        [Index(3)]
        public string ConsigneeTxt
        {
            get { return _ConsigneeTxt; }
            set
            {
                SetPropertyValue(nameof(ConsigneeTxt), ref _ConsigneeTxt, value);
            }
        }

        /// <summary>
        /// Free text of up to 512 characters; no party drives it.
        /// </summary>
        private string _PlaceOfDelivery;
        [ToolTip("Place Of Delivery")]
        [XafDisplayName("PlaceOfDelivery")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Size(512)]
        [Index(4)]
        public string PlaceOfDelivery
        {
            get { return _PlaceOfDelivery; }
            set { SetPropertyValue(nameof(PlaceOfDelivery), ref _PlaceOfDelivery, value); }
        }

        /// <summary>
        /// Free text of up to 512 characters, entered by hand like PlaceOfDelivery.
        /// </summary>
        private string _PlaceOfTakeover;
        [ToolTip("Place Of Takeover")]
        [XafDisplayName("PlaceOfTakeover")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Size(512)]
        [Index(5)]
        public string PlaceOfTakeover
        {
            get { return _PlaceOfTakeover; }
            set { SetPropertyValue(nameof(PlaceOfTakeover), ref _PlaceOfTakeover, value); }
        }

        /// <summary>
        /// Free text of up to 512 characters, listed in the "Participants" layout group.
        /// </summary>
        private string _AnnexedDocuments;
        [ToolTip("Annexed documents")]
        [XafDisplayName("Annexeddocuments")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 1)]
        [Size(512)]
        [Index(6)]
        public string AnnexedDocuments
        {
            get { return _AnnexedDocuments; }
            set { SetPropertyValue(nameof(AnnexedDocuments), ref _AnnexedDocuments, value); }
        }

        /// <summary>
        /// Like Consignor, a missing carrier gives only a warning and does not stop the save.
        /// </summary>
        [XafDisplayName("Carrier")]
        [ToolTip("Party which transport goods.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 1)]
        [Index(7)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public Party Carrier
        {
            get
            {
                return _Carrier;
            }
            set
            {
                SetPropertyValue(nameof(Carrier), ref _Carrier, value);

                // The same guard applies: CarrierTxt is rebuilt only on user or code assignments,
                // not while loading or saving.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null) { CarrierTxt = value.Name + Environment.NewLine + value.StreetName + value.BuildingNumber + Environment.NewLine + (value.Country?.a2Code ?? "") + "-" + value.PostalZone + " " + value.CityName + Environment.NewLine + (value.Country?.Name ?? ""); }
                    else
                        CarrierTxt = "";
                }
            }
        }
        private Party _Carrier;
        private string _CarrierTxt;
        [ToolTip("Carrier")]
        [XafDisplayName("Carrier")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 1)]
        [Size(512)]
        [Index(8)]
        public string CarrierTxt
        {
            get { return _CarrierTxt; }
            set { SetPropertyValue(nameof(CarrierTxt), ref _CarrierTxt, value); }
        }

        /// <summary>
        /// Plain text with no linked Party, so nothing fills or refreshes it automatically.
        /// </summary>
        private string _SuccessiveCarriersTxt;
        [ToolTip("Successive carriers")]
        [XafDisplayName("SuccessiveCarriers")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 1)]
        [Size(512)]
        [Index(9)]
        public string SuccessiveCarriersTxt
        {
            get { return _SuccessiveCarriersTxt; }
            set { SetPropertyValue(nameof(SuccessiveCarriersTxt), ref _SuccessiveCarriersTxt, value); }
        }

        /// <summary>
        /// Free text of up to 512 characters, shown in the right column of "Participants".
        /// </summary>
        private string _CarriersReservationsAndObservations;
        [ToolTip("Annexed documents")]
        [XafDisplayName("Carriersreservationsandobservations")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 1)]
        [Size(512)]
        [Index(10)]
        public string CarriersReservationsAndObservations
        {
            get { return _CarriersReservationsAndObservations; }
            set { SetPropertyValue(nameof(CarriersReservationsAndObservations), ref _CarriersReservationsAndObservations, value); }
        }

        /// <summary>
        /// Because the item is Aggregated, it is treated as part of this header and is deleted with
        /// it. ExpandObjectMembers.Never keeps the item's own members from being spread into the
        /// header's views.
        /// </summary>
        private CMRItem _Item;
        [ToolTip("Item")]
        [XafDisplayName("Item")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Item", 3)]
        [Index(0)]
        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        public CMRItem Item
        {

            get { return _Item; }
            set
            {
                SetPropertyValue(nameof(Item), ref _Item, value);
            }
        }


        /// <summary>
        /// Set to false in AfterConstruction and hidden in every view. Nothing in this class reads
        /// it.
        /// </summary>
        private bool _MoreThenOneItem;
        [ToolTip("More then one item")]
        [XafDisplayName(">1")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Item", 3)]
        [Index(0)]
        public bool MoreThenOneItem
        {
            get { return _MoreThenOneItem; }
            set { SetPropertyValue(nameof(MoreThenOneItem), ref _MoreThenOneItem, value); }
        }

        private string _ConsignorsInstructions;
        [ToolTip("Consignors Instructions")]
        [XafDisplayName("ConsignorsInstructions")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Terms", 2)]
        [Size(512)]
        [Index(0)]
        public string ConsignorsInstructions
        {
            get { return _ConsignorsInstructions; }
            set { SetPropertyValue(nameof(ConsignorsInstructions), ref _ConsignorsInstructions, value); }
        }

        private string _DirectionsToFreightPayment;
        [ToolTip("Directions to freight payment")]
        [XafDisplayName("DirectionsToFreightPayment")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Terms", 2)]
        [Size(512)]
        [Index(1)]
        public string DirectionsToFreightPayment
        {
            get { return _DirectionsToFreightPayment; }
            set { SetPropertyValue(nameof(DirectionsToFreightPayment), ref _DirectionsToFreightPayment, value); }
        }

        /// <summary>
        /// Franco and NonFranco are independent flags. Nothing here stops both from being true or
        /// both from being false.
        /// </summary>
        private bool _Franco;
        [ToolTip("Franco")]
        [XafDisplayName("Franco")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Terms", 3)]
        [Index(0)]
        public bool Franco
        {
            get { return _Franco; }
            set { SetPropertyValue(nameof(Franco), ref _Franco, value); }
        }

        private bool _NonFranco;
        [ToolTip("Non Franco")]
        [XafDisplayName("NonFranco")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Terms", 3)]
        [Index(0)]
        public bool NonFranco
        {
            get { return _NonFranco; }
            set { SetPropertyValue(nameof(NonFranco), ref _NonFranco, value); }
        }

        /// <summary>
        /// The Save-context rule only warns on a missing date. New headers always pass because
        /// AfterConstruction sets the date to now, and NonCloneable keeps a clone from copying the
        /// source document's date.
        /// </summary>
        DateTime _IssueDate;
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [ToolTip("Date when this document was created.")]
        [XafDisplayName("Date")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Issued", 2)]
        [Index(2)]
        [VisibleInLookupListView(true)]
        [NonCloneable]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
        }

        /// <summary>
        /// Filled from the company's BasicData city on creation when it is available; otherwise
        /// saving shows a warning.
        /// </summary>
        string _IssuePlace;
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [ToolTip("Place where this document was created.")]
        [XafDisplayName("Place")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Issued", 2)]
        [Index(3)]
        [VisibleInLookupListView(true)]
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set { SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value); }
        }



        string _SpecialAgreements;
        [ToolTip("Special agreements")]
        [XafDisplayName("SpecialAgreements")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Terms", 2)]
        [Size(512)]
        [Index(4)]
        public string SpecialAgreements
        {
            get { return _SpecialAgreements; }
            set { SetPropertyValue(nameof(SpecialAgreements), ref _SpecialAgreements, value); }
        }

        string _Reimbursement;
        [ToolTip("Reimbursement")]
        [XafDisplayName("Reimbursement")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Terms", 2)]
        [Size(512)]
        [Index(5)]
        public string Reimbursement
        {
            get { return _Reimbursement; }
            set { SetPropertyValue(nameof(Reimbursement), ref _Reimbursement, value); }
        }

        /// <summary>
        /// Each of the ADR class, number and letter fields is limited to 20 characters.
        /// </summary>
        string _ADRClass;
        [ToolTip("ADR Class")]
        [XafDisplayName("ADRClass")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(20)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ADR", 3)]
        [Index(7)]
        public string ADRClass
        {
            get { return _ADRClass; }
            set { SetPropertyValue(nameof(ADRClass), ref _ADRClass, value); }
        }

        string _ADRNumber;
        [ToolTip("ADR Number")]
        [XafDisplayName("ADRNumber")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(20)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ADR", 3)]
        [Index(8)]
        public string ADRNumber
        {
            get { return _ADRNumber; }
            set { SetPropertyValue(nameof(ADRNumber), ref _ADRNumber, value); }
        }

        string _ADRLetter;
        [ToolTip("ADR Letter")]
        [XafDisplayName("ADRLetter")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(20)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ADR", 3)]
        [Index(9)]
        public string ADRLetter
        {
            get { return _ADRLetter; }
            set { SetPropertyValue(nameof(ADRLetter), ref _ADRLetter, value); }
        }

        /// <summary>
        /// No Size attribute is set, so XPO's default string length of 100 characters applies.
        /// </summary>
        string _ADRReferenceNumber;
        [ToolTip("ADR Reference Number")]
        [XafDisplayName("ADRReferenceNumber")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ADR", 3)]
        [Index(10)]
        public string ADRReferenceNumber
        {
            get { return _ADRReferenceNumber; }
            set { SetPropertyValue(nameof(ADRReferenceNumber), ref _ADRReferenceNumber, value); }
        }

        /// <summary>
        /// GetCollection builds the collection from the association named "CMRHeader - CMRItem".
        /// The name must match the attribute on CMRItem's side for XPO to pair them. Aggregated
        /// makes these items part of the header as well.
        /// </summary>
        [XafDisplayName("Items")]
        [ToolTip("CMR Items")]
        [Association("CMRHeader - CMRItem")]
        [Aggregated]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public XPCollection<CMRItem> Items { get { return GetCollection<CMRItem>(nameof(Items)); } }
    }


}
