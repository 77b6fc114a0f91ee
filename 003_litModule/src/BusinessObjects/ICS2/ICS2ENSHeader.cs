/*
 * Defines the persistent header of an entry summary declaration in an XPO/XAF business model. It
 * holds the declaring parties, the active border transport data, the departure and arrival times,
 * the routing countries and a master consignment with house consignments and goods items. New
 * instances are pre-filled in AfterConstruction from the current user's business environment. On
 * save, OnSaving gives the header a generated LRN when it has none. Validation runs on Save
 * through class-level criteria rules and through computed boolean properties checked by
 * RuleFromBoolProperty. UpdateTotals rolls goods-item mass and package counts up into the header
 * totals unless SkipUpdateTotals is set.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators;
using System;
using System.ComponentModel;
using System.Linq;
using DateTime = System.DateTime;

namespace lit.Module.BusinessObjects.ICS2
{
    // XAF evaluates the criteria rules below on Save. In the R3040 M1 expressions && binds tighter
    // than ||, so a rule passes when the party has a phone or an e-mail, or when the contact
    // person has both. M2 applies only when no contact person is chosen. Unset DateTime fields
    // hold 0001-01-01, which is why R3035 compares against that literal and sets
    // SkipNullOrEmptyValues to false so it still runs on empty values. In R3053, arrival 10:00
    // with estimated departure 08:00 passes, while arrival 07:00 fails. An unset departure never
    // blocks arrival.
    [DefaultProperty("LRN")]
    [NavigationItem("ICS2")]
    [DevExpress.ExpressApp.DC.XafDisplayName("ISSD")]
    #region 3033
    [RuleCriteria("ICS-R3033-hdr-Representative"
        , DefaultContexts.Save, "Representative.EORI != Declarant.EORI", CustomMessageTemplate = "Zastupnik mora biti različit od deklaranta."
        , UsedProperties = nameof(Representative)
        , Name = "R3033")]
    #endregion
    #region 3005
    [RuleCriteria("ICS2-hd-R3005-Declarant",
        DefaultContexts.Save, "!IsNullOrEmpty(Declarant.EORI)", CustomMessageTemplate = "EORI broj deklaranta je obavezan podatak. Smiju se koristiti samo važeći brojevi.",
        UsedProperties = nameof(Declarant)
        , Name = "R3005")]
    #endregion
    #region R3009 
    [RuleCriteria("ICS2-hd-Declarant-Name-M", DefaultContexts.Save, 
        "!IsNullOrEmpty(Declarant.Name)", CustomMessageTemplate = "Naziv deklaranta je obavezan podatak",
        UsedProperties = nameof(Declarant), Name = "Declarant")]
    #endregion
    #region R3037 
    [RuleCriteria("ICS2-hd-Declarant-Address-M", DefaultContexts.Save, 
        "!IsNullOrEmpty(Declarant.StreetName) && !IsNullOrEmpty(Declarant.StreetName) && !IsNullOrEmpty(Declarant.BuildingNumber)" +
        " && !IsNullOrEmpty(Declarant.PostalZone) && !IsNullOrEmpty(Declarant.CityName) && !IsNullOrEmpty(Declarant.Country.a2Code)", 
        CustomMessageTemplate = "Adresa deklaranta je obavezan podatak",
        UsedProperties = nameof(Declarant), Name = "Declarant")]
    #endregion
    #region R3040 M1 - broj telefona ili email deklaranta
    [RuleCriteria("ICS2-hd-Declarant-Communication-M1", DefaultContexts.Save,
        @"!IsNullOrEmpty(Declarant.PhoneNumber) || !IsNullOrEmpty(Declarant.EmailAddress) || !IsNullOrEmpty(DeclarantContactPerson.PhoneNumber) && !IsNullOrEmpty(DeclarantContactPerson.EmailAddress)",
        CustomMessageTemplate = "E-mail adresa ili broj telefona deklaranta ili kontakt osobe je obavezan podatak",
        UsedProperties = nameof(Declarant) + ", " + nameof(DeclarantContactPerson), Name = "Declarant")]
    #endregion
    #region R3040 M2 - broj telefona ili email deklaranta kontakt osobe
    [RuleCriteria("ICS2-hd-Declarant-Communication-M2", DefaultContexts.Save,
        @"!IsNullOrEmpty(Declarant.PhoneNumber) || !IsNullOrEmpty(Declarant.EmailAddress) || !IsNullOrEmpty(DeclarantContactPerson.PhoneNumber) && !IsNullOrEmpty(DeclarantContactPerson.EmailAddress)",
        CustomMessageTemplate = "E-mail adresa ili broj telefona deklaranta ili kontakt osobe je obavezan podatak",
        TargetCriteria = "IsNull(DeclarantContactPerson)",
        UsedProperties = nameof(Declarant), Name = "Declarant")]
    #endregion

    #region 3005
    [RuleCriteria("ICS2-hd-R3005-Representative",
        DefaultContexts.Save, "!IsNullOrEmpty(Representative.EORI)", CustomMessageTemplate = "EORI broj zastupnika je obavezan podatak. Smiju se koristiti samo važeći brojevi.",
        UsedProperties = nameof(Representative)
        , Name = "R3005")]
    #endregion
    #region R3009 
    [RuleCriteria("ICS2-hd-Representative-Name-M", DefaultContexts.Save,
        "!IsNullOrEmpty(Representative.Name)", CustomMessageTemplate = "Naziv zastupnika je obavezan podatak",
        UsedProperties = nameof(Representative), Name = "Representative")]
    #endregion
    #region R3037
    [RuleCriteria("ICS2-hd-Representative-Address-M", DefaultContexts.Save,
        "!IsNullOrEmpty(Representative.StreetName) && !IsNullOrEmpty(Representative.StreetName) && !IsNullOrEmpty(Representative.BuildingNumber)" +
        " && !IsNullOrEmpty(Representative.PostalZone) && !IsNullOrEmpty(Representative.CityName) && !IsNullOrEmpty(Representative.Country.a2Code)",
        CustomMessageTemplate = "Adresa zastupnika je obavezan podatak",
        UsedProperties = nameof(Representative), Name = "Representative")]
    #endregion
    #region R3040 M1 - broj telefona ili email zastupnika
    [RuleCriteria("ICS2-hd-Representative-Communication-M1", DefaultContexts.Save,
        "!IsNullOrEmpty(Representative.PhoneNumber) || !IsNullOrEmpty(Representative.EmailAddress)" +
        " || !IsNullOrEmpty(RepresentativeContactPerson.PhoneNumber) && !IsNullOrEmpty(RepresentativeContactPerson.EmailAddress)",
        CustomMessageTemplate = "E-mail adresa ili broj telefona zastupnika ili kontakt osobe je obavezan podatak",
        UsedProperties = nameof(Representative) + ", " + nameof(RepresentativeContactPerson), Name = "Representative")]
    #endregion
    #region R3040 M2 - broj telefona ili email zastupnika - kontakt osobe
    [RuleCriteria("ICS2-hd-Representative-Communication-M2", DefaultContexts.Save,
        @"!IsNullOrEmpty(Representative.PhoneNumber) || !IsNullOrEmpty(Representative.EmailAddress)",
        CustomMessageTemplate = "E-mail adresa ili broj telefona zastupnika ili kontakt osobe je obavezan podatak",
        TargetCriteria = "IsNull(RepresentativeContactPerson)",
        UsedProperties = nameof(Representative) + ", " + nameof(RepresentativeContactPerson), Name = "Representative")]
    #endregion

    #region 3053
    [RuleCriteria("ICS2-hd-R3053-EstimatedDateAndTimeOfArrival-1",
        DefaultContexts.Save, "EstimatedDateAndTimeOfArrival> EstimatedDateAndTimeOfDeparture", 
        CustomMessageTemplate = "Očekivani datum i vrijeme dolaska mora biti veći od očekivanog datuma i vremena polaska.",
        UsedProperties = nameof(EstimatedDateAndTimeOfArrival) + ", " + nameof(EstimatedDateAndTimeOfDeparture)
       , Name = "R3053")]

    [RuleCriteria("ICS2-hd-R3053-EstimatedDateAndTimeOfArrival-2", 
        DefaultContexts.Save, "EstimatedDateAndTimeOfArrival> ActualDateAndTimeOfDeparture", 
        CustomMessageTemplate = "Očekivani datum i vrijeme dolaska mora biti veći od stvarnog datuma i vremena polaska.",
        UsedProperties = nameof(EstimatedDateAndTimeOfArrival) + ", " + nameof(ActualDateAndTimeOfDeparture)
       , Name = "R3053")]
    #endregion
    #region 3035
    [RuleCriteria("ICS2-hd-R3035",
        DefaultContexts.Save, "ActualDateAndTimeOfDeparture > #0001-01-01# OR EstimatedDateAndTimeOfDeparture > #0001-01-01#", CustomMessageTemplate = "Očekivani ili stvarni datum i vrijeme polaska moraju biti popunjeni.",
        UsedProperties = nameof(EstimatedDateAndTimeOfDeparture) + ", " + nameof(ActualDateAndTimeOfDeparture)
        , SkipNullOrEmptyValues = false, Name = "R3035")]
    #endregion

    public class ICS2ENSHeader : BaseObject
    {
        
        // Created on first use in GenerateLRN and then reused by this instance, so every LRN it
        // produces comes from the same sequence name and session.
        private lit.Module.Generators.LRNGenerator LRNGenerator;
        // Not stored and hidden from the UI. While it is true, UpdateTotals returns at once and
        // the stored totals keep their previous values until it is cleared and UpdateTotals runs
        // again.
        [System.ComponentModel.Browsable(false)]
        [NonPersistent]
        public bool SkipUpdateTotals;

        // XPO needs this session constructor for loading and creating objects. Defaults for new
        // records belong in AfterConstruction rather than here, because XPO runs AfterConstruction
        // only for newly created objects, not for ones loaded from the database.
        public ICS2ENSHeader(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            
            // The environment object may be null. In that case only the master consignment and
            // IssueDate are initialised, and company, employee, unit, customs office and place
            // stay empty.
            var user = litModule.CurrentUserBusinessEnvironmentObject;

            // Each new header gets its own master consignment in the same session, and the
            // back-reference is set at once so the pair is linked before any view or save sees
            // them.
            ConsignmentMasterLevel = new ICS2ENSMasterConsignment(Session);
            ConsignmentMasterLevel.Header = this;
            IssueDate = DateTime.Now;
            if (user != null)
            {
                // The company's city is only a first guess for IssuePlace. The organisational
                // unit's city overrides it further down when that is present.
                if (user.Company?.BasicData is not null)
                    IssuePlace = user.Company.BasicData.CityName;
                // The user's environment objects may live in another session, so each reference is
                // reloaded by key into this header's Session. XPO refuses references that cross
                // sessions.
                if (user.Employee is not null)
                    Employee = Session.GetObjectByKey<OurEmployee>(user.Employee.Oid);
                if (user.Company is not null)
                    Company = Session.GetObjectByKey<OurCompany>(user.Company.Oid);
                if (user.OrganisationalUnit is not null)
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(user.OrganisationalUnit.Oid);
                // The customs office is looked up by its ReferenceNumber as key, not by an Oid
                // like the other references.
                if (user.OrganisationalUnit?.HomeCustomsOffice is not null)
                    CustomsOfficeOfFirstEntry = Session.GetObjectByKey<CustomsOffice>(user.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                // This reads the OrganisationalUnit just assigned to this header. A unit city such
                // as "Rijeka" replaces a company city set above, so the unit's city wins whenever
                // it is known.
                if (OrganisationalUnit?.CityName is not null)
                    IssuePlace = OrganisationalUnit.CityName;
            }
            
        }

        /// <summary>
        /// Inicijalno generiranje serije. Ne pomiče se.
        /// </summary>
        string sequenceName = "ICS2ENSLRN" + DateTime.Now.Year;
        // Generates an LRN only for a header that is still blank and only when the session is not
        // a NestedUnitOfWork. A header edited in a nested unit therefore gets its number when the
        // outer session saves it, and an existing LRN is never replaced.
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                // The base call runs first, so the base class's saving logic is applied before the
                // LRN is filled in.
                if (!(Session is NestedUnitOfWork) && (string.IsNullOrWhiteSpace(LRN)))
                {
                    GenerateLRN();
                }
            }
            catch { throw; }
        }
        // Adds nothing beyond the base behaviour; the rethrowing catch leaves exceptions
        // unchanged.
        protected override void OnSaved()
        {
            try
            {
                base.OnSaved();
            }
            catch { throw; }
        }
        // Generates an LRN on demand and saves the header only when one was produced. If neither a
        // company EORI nor a Representative is available, LRN stays blank and nothing is saved.
        public void AssignLRN()
        {
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN))
            {
                Save();
            }
        }
        // Fills LRN only when it is blank. The company EORI from the current user's environment
        // comes first. When that EORI is empty or the environment is missing, the Representative's
        // EORI is passed to the generator as it stands. With no Representative, LRN remains blank.
        // The sequence name is built from the year when this instance was created, so a header
        // created in one year and numbered in the next still uses the earlier year's sequence.
        public void GenerateLRN()
        {
            try
            {
                // Each step of the chain below is null-checked, so a missing environment, company
                // or basic data just falls through to the Representative branch.
                CurrentUserBusinessEnvironment FINAApp = litModule.CurrentUserBusinessEnvironmentObject;
                // Created lazily so that loading a header from the database does not build a
                // generator it never uses.
                if (LRNGenerator == null)
                {
                    LRNGenerator = new LRNGenerator(sequenceName, Session);
                }
                // Repeated calls return early once an LRN exists, so AssignLRN and OnSaving can
                // both call this without numbering a header twice.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    if (!string.IsNullOrWhiteSpace(FINAApp?.Company?.BasicData?.EORI))
                        LRN = LRNGenerator.GenerateLRN(FINAApp.Company.BasicData.EORI);
                    else
                        if (Representative != null)
                        LRN = LRNGenerator.GenerateLRN(Representative.EORI);
                }
            }
            catch { throw; }
        }
        // Goes through the property setter, so the change is tracked by SetPropertyValue like an
        // edit from the UI.
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        // Walks master consignment, then each house consignment, then each goods item, and
        // overwrites the three totals. Example: items of 12.5 and 7.5 gross mass, one with a
        // packaging of 5 ordinary packages and one with a bulk-coded packaging whose
        // NumberOfPackages is 0. That gives GrossMass 20, NumberOfPackages 6 and
        // NumberOfGoodsItems 2. ConsignmentMasterLevel must be set, which AfterConstruction does
        // for new headers.
        public void UpdateTotals()
        {
            if (SkipUpdateTotals) return;

            // The sums are built in locals and assigned once at the end, so each property fires a
            // single change rather than one per item.
            double sumGoodsItems_GrossMass = 0;
            int sumGoodsItems_NumberOfPackages = 0;
            int sumGoodsItems_NumberOfGoodsItems = 0;
            // With no house consignments or no goods items, all three totals become zero.
            foreach (ICS2ENSHouseConsignment GoodsShipment in ConsignmentMasterLevel.ConsignmentHouseLevel)
            {
                foreach (ICS2ENSGoodsItem GoodsShipmentItem in GoodsShipment.GoodsItem)
                {
                    sumGoodsItems_GrossMass += GoodsShipmentItem.GrossMass;
                    // A packaging whose type code is in BULK counts as exactly one package
                    // whatever its NumberOfPackages says. A missing type or code falls back to "",
                    // which matches no bulk code, so the declared number is used.
                    sumGoodsItems_NumberOfPackages
                        += GoodsShipmentItem.Packaging.Sum(Packaging => 
                        BULK.Contains(Packaging.TypeOfPackages?.Code ?? "")
                        ? 1
                        : Packaging.NumberOfPackages
                        );                    

                    // Counts goods items across all house consignments, not per consignment.
                    sumGoodsItems_NumberOfGoodsItems++;
                }
            }
            GrossMass = sumGoodsItems_GrossMass;
            NumberOfPackages = sumGoodsItems_NumberOfPackages;
            NumberOfGoodsItems = sumGoodsItems_NumberOfGoodsItems;
        }

        // Only delegates to the base implementation, so collections are created exactly as XPO
        // does by default.
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            return base.CreateCollection<T>(property);
        }

        // Recomputes totals when a goods item is removed from a collection this handler is
        // attached to. Additions and other change kinds are ignored here.
        private void GoodsShipmentItem_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // Skipped while XPO is loading or saving the header, when collection events come from
            // persistence rather than from user edits.
            if (!IsLoading && !IsSaving)
            {
                if (e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
                {
                    if (e.ChangedObject is ICS2ENSGoodsItem)
                    {
                        UpdateTotals();
                    }
                }
            }
        }
        #region fields

        // Backing field for ConsignmentMasterLevel, whose property is declared further down among
        // the collections.
        ICS2ENSMasterConsignment _ConsignmentMasterLevel;
        // Hidden in all views. NonCloneable keeps a cloned header from inheriting the original's
        // owner.
        [DevExpress.ExpressApp.DC.XafDisplayName("Owner"), ToolTip("Current object owner."), DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Footer")
        , VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)
        , NonCloneable]
        public SecuritySystemUser Owner
        {
            get => _Owner;
            set => SetPropertyValue(nameof(Owner), ref _Owner, value);
        }
        private SecuritySystemUser _Owner;

        // Set from the current user's company in AfterConstruction, hidden in every view and not
        // copied when the header is cloned.
        OurCompany _Company;
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), DevExpress.ExpressApp.DC.XafDisplayName("Company"), ToolTip("Company which owns this document.")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Footer")
        ]
        public OurCompany Company
        {
            get => _Company;
            set => SetPropertyValue(nameof(Company), ref _Company, value);
        }

        OurEmployee _Employee;
        // Read-only in the UI and hidden. It is filled from the current user's employee when the
        // header is created.
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), ModelDefault("AllowEdit", "False"), DevExpress.ExpressApp.DC.XafDisplayName("Employee"), ToolTip("Employee in company which owns this document.")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Footer")
        ]
        public OurEmployee Employee
        {
            get => _Employee;
            set => SetPropertyValue(nameof(Employee), ref _Employee, value);
        }

        OurOrganisationalUnit _OrganisationalUnit;
        // Provides the IssuePlace city and the home customs office defaults used in
        // AfterConstruction.
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), DevExpress.ExpressApp.DC.XafDisplayName("Organisational Unit"), ToolTip("Organisational Unit of company which owns this document.")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get => _OrganisationalUnit;
            set => SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value);
        }

        string _OurReferenceNumber;
        // A free reference kept next to LRN and MRN in the ReferenceNumbers group and shown in
        // list and detail views.
        [DevExpress.ExpressApp.DC.XafDisplayName("OurReferenceNumber"), ToolTip("Our reference number")
        , VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "ReferenceNumbers", 0)
        , Index(0)]
        public string OurReferenceNumber
        {
            get => _OurReferenceNumber;
            set => SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value);
        }

        string _LRN;
        // Column size is 22. NonCloneable leaves a cloned header with a blank LRN, and OnSaving
        // then gives it a fresh number instead of a duplicate.
        [DevExpress.ExpressApp.DC.XafDisplayName("LRN"), ToolTip("Local reference number (LRN)")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "ReferenceNumbers", 0), Index(0), NonCloneable, Size(22)]
        public string LRN
        {
            get => _LRN;
            set => SetPropertyValue(nameof(LRN), ref _LRN, value);
        }

        string _MRN;
        // Column size is 18. Not copied on clone, so a copy starts without the original's MRN.
        [DevExpress.ExpressApp.DC.XafDisplayName("MRN"), ToolTip("Movement reference number (MRN)")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "ReferenceNumbers", 0), NonCloneable, Size(18)
        , Index(2)]
        public string MRN
        {
            get => _MRN;
            set => SetPropertyValue(nameof(MRN), ref _MRN, value);
        }

        DateTime _IssueDate;
        // Required on Save. AfterConstruction sets it to the current time, so a new header
        // satisfies the rule without user input.
        [DevExpress.ExpressApp.DC.XafDisplayName("IssueDate"), ToolTip("Date when this document was created."), VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false), ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G"), RuleRequiredField(DefaultContexts.Save), NonCloneable]
        public DateTime IssueDate
        {
            get => _IssueDate;
            set => SetPropertyValue(nameof(IssueDate), ref _IssueDate, value);
        }

        string _IssuePlace;
        // Filled from the company or organisational unit city at creation and editable afterwards.
        [DevExpress.ExpressApp.DC.XafDisplayName("IssuePlace"), ToolTip("Place where this document was created."), VisibleInLookupListView(true), NonCloneable]
        public string IssuePlace
        {
            get => _IssuePlace;
            set => SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value);
        }
        
        ICS2SpecificCircumstanceIndicator _SpecificCircumstanceIndicator;
        // Must be chosen before the header can be saved.
        [DevExpress.ExpressApp.DC.XafDisplayName("SpecificCircumstanceIndicator"), ToolTip("Indicator of specific circumstance"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , RuleRequiredField(DefaultContexts.Save)]
        public ICS2SpecificCircumstanceIndicator SpecificCircumstanceIndicator
        {
            get => _SpecificCircumstanceIndicator;
            set => SetPropertyValue(nameof(SpecificCircumstanceIndicator), ref _SpecificCircumstanceIndicator, value);
        }

        bool _ReEntryIndicator;
        // Defaults to false for new headers, since bool has no empty state.
        [DevExpress.ExpressApp.DC.XafDisplayName("ReEntryIndicator"), ToolTip("Indicator of subsequent entry."), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        ,Index(0),        ]
        public bool ReEntryIndicator
        {
            get => _ReEntryIndicator;
            set => SetPropertyValue(nameof(ReEntryIndicator), ref _ReEntryIndicator, value);
        }

        Party _Representative;
        // Class-level rules check this party's EORI, name, address and contact data, and R3006
        // checks its phone format. GenerateLRN also falls back to its EORI when the company has
        // none.
        [DevExpress.ExpressApp.DC.XafDisplayName("Representative"), ToolTip("Representative"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , Index(5)
        , DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Participants", 0)]
        public Party Representative
        {
            get => _Representative;
            set => SetPropertyValue(nameof(Representative), ref _Representative, value);
        }

        RDRepresentativeStatus _RepresentativeStatus;
        // A reference value shown in the Participants group next to the representative.
        [DevExpress.ExpressApp.DC.XafDisplayName("RepresentativeStatus"), ToolTip("Representative Status"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Participants", 0)
        , Index(7)
        ]
        public RDRepresentativeStatus RepresentativeStatus
        {
            get { return _RepresentativeStatus; }
            set => SetPropertyValue(nameof(RepresentativeStatus), ref _RepresentativeStatus, value);
        }

        ContactPerson _RepresentativeContactPerson;
        // The lookup is limited to the chosen Representative's ContactPerson collection. Leaving
        // it empty switches the R3040 check to its M2 variant.
        [DevExpress.ExpressApp.DC.XafDisplayName("RepresentativeContactPerson"), ToolTip("Representative Contact Person"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Participants", 0)
        , Index(9)
        , DataSourceProperty(nameof(Representative) + "." + nameof(Representative.ContactPerson))]
        public ContactPerson RepresentativeContactPerson
        {
            get { return _RepresentativeContactPerson; }
            set => SetPropertyValue(nameof(RepresentativeContactPerson), ref _RepresentativeContactPerson, value);
        }

        string _ActiveBorderTransportMeansIdentity;
        // Required on Save and limited to 27 characters in storage.
        [DevExpress.ExpressApp.DC.XafDisplayName("MeansOfTransportCrossingBorderIdentity"), ToolTip("Identification Number of active  means of transport crossing border."), DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Transport", 0), Size(27)
        , RuleRequiredField(DefaultContexts.Save)]
        public string ActiveBorderTransportMeansIdentity
        {
            get { return _ActiveBorderTransportMeansIdentity; }
            set => SetPropertyValue(nameof(ActiveBorderTransportMeansIdentity), ref _ActiveBorderTransportMeansIdentity, value);
        }

        RDTypeOfIdentificationOfMeansOfTransport _ActiveBorderTransportMeansTypeOfIdentification;
        // Required on Save together with the other active border transport fields.
        [DevExpress.ExpressApp.DC.XafDisplayName("typeOfIdentification"), ToolTip("Type of identification"),
        RuleRequiredField(DefaultContexts.Save)]
        public RDTypeOfIdentificationOfMeansOfTransport ActiveBorderTransportMeansTypeOfIdentification
        {
            get => _ActiveBorderTransportMeansTypeOfIdentification;
            set => SetPropertyValue(nameof(ActiveBorderTransportMeansTypeOfIdentification), ref _ActiveBorderTransportMeansTypeOfIdentification, value);
        }

        RDTypeOfMeansOfTransport _ActiveBorderTransportMeansTypeOfMeansOfTransport;
        // Required on Save.
        [DevExpress.ExpressApp.DC.XafDisplayName("TypeOfMeansOfTransport"), ToolTip("Type of transport means"),
        RuleRequiredField(DefaultContexts.Save)]
        public RDTypeOfMeansOfTransport ActiveBorderTransportMeansTypeOfMeansOfTransport
        {
            get => _ActiveBorderTransportMeansTypeOfMeansOfTransport;
            set => SetPropertyValue(nameof(ActiveBorderTransportMeansTypeOfMeansOfTransport), ref _ActiveBorderTransportMeansTypeOfMeansOfTransport, value);
        }

        Country _ActiveBorderTransportMeansNationality;
        // Required on Save; shown in the Transport group.
        [DevExpress.ExpressApp.DC.XafDisplayName("ActiveBorderTransportMeansNationality"), ToolTip("Nationality of means of transport crossing border."), DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Transport", 0)
        , RuleRequiredField(DefaultContexts.Save)]
        public Country ActiveBorderTransportMeansNationality
        {
            get => _ActiveBorderTransportMeansNationality;
            set => SetPropertyValue(nameof(ActiveBorderTransportMeansNationality), ref _ActiveBorderTransportMeansNationality, value);
        }

        RDTransportMode _ActiveBorderTransportMeansModeOfTransport;
        // Required on Save. The tooltip carries the rule for air cargo moved by another mode.
        [DevExpress.ExpressApp.DC.XafDisplayName("TransportModeAtTheBorder"), ToolTip("R826 For air cargo transported with other modes of transported than air, the other mode of transport shall be declared(e.g. for air cargo transported on road, the mode of transport '3'(road) shall be declared)."), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Transport", 0)
        ,RuleRequiredField(DefaultContexts.Save)]
        public RDTransportMode ActiveBorderTransportMeansModeOfTransport
        {
            get { return _ActiveBorderTransportMeansModeOfTransport; }
            set => SetPropertyValue(nameof(ActiveBorderTransportMeansModeOfTransport), ref _ActiveBorderTransportMeansModeOfTransport, value);
        }

        DateTime _ActualDateAndTimeOfDeparture;
        // Optional by itself. R3035 needs either this or the estimated departure to be set, and
        // R3053 requires arrival to be later than it.
        [DevExpress.ExpressApp.DC.XafDisplayName("ActualDateAndTimeOfDeparture"), ToolTip("Date and time of actual departure."), VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false), NonCloneable]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        public DateTime ActualDateAndTimeOfDeparture
        {
            get { return _ActualDateAndTimeOfDeparture; }
            set => SetPropertyValue(nameof(ActualDateAndTimeOfDeparture), ref _ActualDateAndTimeOfDeparture, value);
        }

        DateTime _EstimatedDateAndTimeOfDeparture;
        // Optional by itself but paired with the actual departure under R3035. An unset value
        // stays 0001-01-01.
        [DevExpress.ExpressApp.DC.XafDisplayName("EstimatedDateAndTimeOfDeparture"), ToolTip("Date and time of estimated departure."), VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false), NonCloneable]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        public DateTime EstimatedDateAndTimeOfDeparture
        {
            get { return _EstimatedDateAndTimeOfDeparture; }
            set => SetPropertyValue(nameof(EstimatedDateAndTimeOfDeparture), ref _EstimatedDateAndTimeOfDeparture, value);
        }

        DateTime _EstimatedDateAndTimeOfArrival;
        // Required on Save and compared with both departure times by the R3053 rules.
        [DevExpress.ExpressApp.DC.XafDisplayName("EstimatedDateAndTimeOfArrival"), ToolTip("Date and time of estimated arrival."), VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)
        , RuleRequiredField(DefaultContexts.Save), NonCloneable]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        public DateTime EstimatedDateAndTimeOfArrival
        {
            get { return _EstimatedDateAndTimeOfArrival; }
            set => SetPropertyValue(nameof(EstimatedDateAndTimeOfArrival), ref _EstimatedDateAndTimeOfArrival, value);
        }

        // Aggregated, so routing rows belong to this header and are removed with it. The
        // value-comparison rule demands a count greater than 1: one country fails, two pass. The
        // association name must match the one on the routing class for XPO to pair both ends.
        [Association("ICS2F50Header - ICS2F50CountriesOfRoutingOfMeansOfTransport"), Aggregated
        , VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , DetailViewLayoutAttribute("Other", DevExpress.ExpressApp.Model.LayoutGroupType.TabbedGroup)
        , RuleValueComparison("ICS2F50-hd-CountriesOfRoutingOfMeansOfTransport", DefaultContexts.Save
            , DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 1, TargetCollectionAggregate = DevExpress.Data.Filtering.Aggregate.Count)
        , RuleRequiredField(DefaultContexts.Save)
        ]
        public XPCollection<ICS2ENSCountriesOfRoutingOfMeansOfTransport> CountriesOfRoutingOfMeansOfTransport
        {
            get
            {
                // XPO builds and caches the collection under this property name, which must match
                // the association member.
                return GetCollection<ICS2ENSCountriesOfRoutingOfMeansOfTransport>(nameof(CountriesOfRoutingOfMeansOfTransport));
            }
        }
        // Aggregated, so the consignment tree is owned by this header. ExpandObjectMembers.Always
        // shows its members inline in the detail view instead of as a link.
        [DevExpress.ExpressApp.DC.XafDisplayName("Consignment"), ToolTip("Data of goods shipment."),
        DevExpress.Persistent.Base.ExpandObjectMembers(DevExpress.Persistent.Base.ExpandObjectMembers.Always),
        DetailViewLayoutAttribute("Tab", DevExpress.ExpressApp.Model.LayoutGroupType.TabbedGroup, 100)
        , VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , Aggregated]
        public ICS2ENSMasterConsignment ConsignmentMasterLevel
        {
            get => _ConsignmentMasterLevel;
            set => SetPropertyValue(nameof(ConsignmentMasterLevel), ref _ConsignmentMasterLevel, value);
        }

        Party _Declarant;
        // Required, with violations reported as errors. The class-level rules additionally check
        // its EORI, name, address and contact data.
        [DevExpress.ExpressApp.DC.XafDisplayName("Declarant"), ToolTip("Declarant"), DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Participants", 0)
        , RuleRequiredField(ResultType = ValidationResultType.Error), Index(1)]
        public Party Declarant
        {
            get => _Declarant;
            set => SetPropertyValue(nameof(Declarant), ref _Declarant, value);
        }

        /// <summary>
        /// Kontakt osoba za deklaranta - ponekad nije unesena
        /// </summary>
        ContactPerson _DeclarantContactPerson;
        // Hidden in every view. The lookup is limited to the chosen Declarant's ContactPerson
        // collection. When empty, the declarant's R3040 check uses the M2 variant.
        [DevExpress.ExpressApp.DC.XafDisplayName("ContactPerson"), ToolTip("Declarant contact person"), DetailViewLayoutAttribute(LayoutColumnPosition.Left, "Participants", 0)
        , Index(5), DataSourceProperty(nameof(Declarant) + "." + nameof(Declarant.ContactPerson))
        , VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)
        ]
        public ContactPerson DeclarantContactPerson
        {
            get => _DeclarantContactPerson;
            set => SetPropertyValue(nameof(DeclarantContactPerson), ref _DeclarantContactPerson, value);
        }

        CustomsOffice _CustomsOfficeOfFirstEntry;
        // Pre-filled from the organisational unit's home customs office. R3018 uses its
        // CountryCode to check the routing countries.
        [DevExpress.ExpressApp.DC.XafDisplayName("CustomsOfficeOfFirstEntry"), ToolTip("Customs Office Of First Entry"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , Index(2)
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Customs", 0)
        , RuleRequiredField(DefaultContexts.Save), NonCloneable
        ]
        public CustomsOffice CustomsOfficeOfFirstEntry
        {
            get => _CustomsOfficeOfFirstEntry;
            set => SetPropertyValue(nameof(CustomsOfficeOfFirstEntry), ref _CustomsOfficeOfFirstEntry, value);
        }

        /// <summary>
        /// R107	The total number of goods items is equal to the total number of instances of the Consignment item (0.M).
        /// </summary>
        int _NumberOfGoodsItems;
        // Read-only in the UI and written only by UpdateTotals, as a count of goods items across
        // all house consignments.
        [DevExpress.ExpressApp.DC.XafDisplayName("NumberOfGoodsItems"), ToolTip("NumberOfGoodsItems")
        , ModelDefault("EditMask", "d"), ModelDefault("AllowEdit", "False")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Totals", 0)
        ]
        public int NumberOfGoodsItems
        {
            get => _NumberOfGoodsItems;
            set => SetPropertyValue(nameof(NumberOfGoodsItems), ref _NumberOfGoodsItems, value);
        }

        int _NumberOfPackages;
        // Read-only and written by UpdateTotals, where each bulk packaging adds 1 and every other
        // packaging adds its declared number.
        [DevExpress.ExpressApp.DC.XafDisplayName("NumberOfPackages"), ToolTip("R105 The total number of packages is equal to the sum of all ‘Number of packages’ +all ‘Number of pieces’ +a value of ‘1’ for each declared ‘bulk’.")
        , ModelDefault("EditMask", "d"), ModelDefault("AllowEdit", "False")
        , VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        ]
        public int NumberOfPackages
        {
            get => _NumberOfPackages;
            set => SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
        }

        double _GrossMass;
        // Read-only sum of goods-item gross masses from UpdateTotals, shown with up to three
        // decimals.
        [DevExpress.ExpressApp.DC.XafDisplayName("GrossMass"), ToolTip("Gross Mass"), ModelDefault("AllowEdit", "False")
        , ModelDefault("DisplayFormat", "0.###"), ModelDefault("EditMask", "n3")
        , DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Totals", 0)
        , VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        ]
        public double GrossMass
        {
            get => _GrossMass;
            set => SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);
        }

        CustomsStatus _CustomsStatus;
        // Read-only in the UI. Code changes it through WriteCustomsStatus. Not copied on clone.
        [DevExpress.ExpressApp.DC.XafDisplayName("CustomsStatus"), ToolTip("Customs Status"), DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Status", 0)
        , ModelDefault("AllowEdit", "False"), NonCloneable
        ]
        public CustomsStatus CustomsStatus
        {
            get => _CustomsStatus;
            set => SetPropertyValue(nameof(CustomsStatus), ref _CustomsStatus, value);
        }

        lit.Module.BusinessObjects.Sales.BillingStatus _BillingStatus;
        // Read-only and shown only in list views; not copied on clone.
        [DevExpress.ExpressApp.DC.XafDisplayName("BillingStatus"), ToolTip("Billing Status"), DetailViewLayoutAttribute(LayoutColumnPosition.Right, "Status", 0)
        , VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)
        , ModelDefault("AllowEdit", "False"), NonCloneable]
        public lit.Module.BusinessObjects.Sales.BillingStatus BillingStatus
        {
            get => _BillingStatus;
            set => SetPropertyValue(nameof(BillingStatus), ref _BillingStatus, value);
        }

        #region NonPersistent Fields R3006 - Format: +<country prefix> 
        #region R3006
        /// <summary>
        /// <para>Validation rule for emtity: ICS2ENSHeader, property: Representative, context: Save, as criteria: Validate_PhoneNumber(Representative?.PhoneNumber)
        /// </para>
        /// Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 1 234 5678).
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-hd-Representative", DefaultContexts.Save, 
         CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 1 234 5678). "
        , ResultType = ValidationResultType.Error 
        , Name = "R3006" 
        , UsedProperties = nameof(Representative)
        )]
        public bool R3006_Representative
        { 
            // Computed on every read with no stored value; a false result makes the Save
            // validation fail with the R3006 error.
            get {
                return Validate_PhoneNumber(Representative?.PhoneNumber);
            }
        }
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-hd-RepresentativeContactPerson", DefaultContexts.Save, 
         CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 1 234 5678). ",
        ResultType = ValidationResultType.Error
       , Name = "R3006"
       , UsedProperties = nameof(RepresentativeContactPerson) )]
        public bool R3006_RepresentativeContactPerson
        {
            get
            {
                // A missing contact person gives null, which Validate_PhoneNumber accepts, so the
                // rule only bites when a number is entered.
                return Validate_PhoneNumber(RepresentativeContactPerson?.PhoneNumber);
            }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-hd-Declarant", DefaultContexts.Save, 
        CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 1 234 5678). ",
        ResultType = ValidationResultType.Error
       , Name = "R3006"
       , UsedProperties = nameof(Declarant) 
       )]
        public bool R3006_Declarant
        {
            get
            {
                // Same phone check applied to the declarant's own number.
                return Validate_PhoneNumber(Declarant?.PhoneNumber);
            }
        }
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3006-hd-DeclarantContactPerson", DefaultContexts.Save, 
         CustomMessageTemplate = "Telefonski broj treba biti upisan u formatu '+<prefiks države> <tel broj>' prema ITU-T preporuci E.123 (npr. +385 1 234 5678). ",
        ResultType = ValidationResultType.Error
       , Name = "R3006"
       , UsedProperties = nameof(DeclarantContactPerson))]
        public bool R3006_DeclarantContactPerson
        {
            get
            {
                // Same phone check applied to the declarant contact person's number.
                return Validate_PhoneNumber(DeclarantContactPerson?.PhoneNumber);
            }
        }
        // Null or empty input passes. Otherwise the trimmed text must be a '+', then 7 to 15
        // digits, with at most one space after any digit except the last. "+385 1 234 5678" has 11
        // digits and passes. "385 1 234 5678" (no plus), "+385-1-234" (dashes) and "+385  1 234
        // 5678" (double space) fail.
        private bool Validate_PhoneNumber(string v)
        {
            bool bb = true;
            if (!string.IsNullOrEmpty(v))
            {
                //regularni izraz
                bb = System.Text.RegularExpressions.Regex.Match(v.Trim(), @"^\+(?:[0-9] ?){6,14}[0-9]$").Success;
            };
            // Stays true when the input was empty, so a missing phone number is left to the R3040
            // rules.
            return bb;
        }
        #endregion 

        #region R3013 Prva država rutiranja mora biti jednaka državi utovara.
        /// <summary>
        /// Validirano u odnosu na polje "država utovara" ili prema UN lokodu.
        /// <para>Validation rule for emtity: ICS2ENSHeader, property: CountriesOfRoutingOfMeansOfTransport, 
        /// context: Save, as criteria: CountriesOfRoutingOfMeansOfTransport.FirstOrDefault(x => x.Seq
        /// == 1)?.Country?.a2Code == ConsignmentMasterLevel?.PlaceOfLoadingAddressCountry?.a2Code
        /// </para>
        /// Prva država usmjeravanja prijevoznog sredstva mora biti jednaka državi utovara.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3013", DefaultContexts.Save, 
        CustomMessageTemplate = "Prva država usmjeravanja prijevoznog sredstva mora biti jednaka državi utovara."
         , ResultType = ValidationResultType.Error
         , Name = "R3013"
         , UsedProperties = nameof(CountriesOfRoutingOfMeansOfTransport)
         )]
        public bool R3013
        {
            // Passes when routing is empty, because the count rule on the collection already
            // reports that. The first country is the row with Seq 1, not the first row in the
            // list. ConsignmentMasterLevel must be set, since the UNLOCODE read below dereferences
            // it directly.
            get
            {                
                if (CountriesOfRoutingOfMeansOfTransport.Count == 0) return true;
                // A row with Seq 1 but no country, or no such row, yields "" and the rule passes
                // as unknown.
                var Seq1 = CountriesOfRoutingOfMeansOfTransport.FirstOrDefault(x => x.Seq == 1)?.Country?.a2Code ?? "";
                if (string.IsNullOrEmpty(Seq1)) return true; //nepoznato
                // The UNLOCODE is preferred over the address country, and the check uses
                // StartsWith because a UN/LOCODE begins with the two-letter country code. "HRRJK"
                // matches first country "HR". With no UNLOCODE, the country code "HR" is compared
                // with itself.
                var PoLN = ConsignmentMasterLevel.PlaceOfLoadingUNLOCODE ??
                    ConsignmentMasterLevel?.PlaceOfLoadingAddressCountry?.a2Code ?? "";
                if (string.IsNullOrEmpty(PoLN)) return true; //nepoznato                  
                return PoLN.StartsWith(Seq1, StringComparison.Ordinal);
            }
        }
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3014", DefaultContexts.Save, 
        CustomMessageTemplate = "Zadnja država usmjeravanja prijevoznog sredstva mora biti jednaka državi istovara."
         , ResultType = ValidationResultType.Error
         , Name = "R3014"
         , UsedProperties = nameof(CountriesOfRoutingOfMeansOfTransport)
         )]
        public bool R3014
        {
            get
            {
                // The last country is the row whose Seq equals the number of rows, so rows are
                // expected to be numbered 1 to n. With three rows it looks for Seq 3. If no row
                // has that Seq, the rule passes as unknown.
                int cnt = CountriesOfRoutingOfMeansOfTransport.Count();
                if (cnt == 0) return true;
                var SeqCnt = CountriesOfRoutingOfMeansOfTransport.FirstOrDefault(x => x.Seq == cnt)?.Country?.a2Code ?? "";
                if (string.IsNullOrEmpty(SeqCnt)) return true; //nepoznato 
                // This uses the place of unloading in the same UNLOCODE-first order as R3013.
                var PlU = ConsignmentMasterLevel.PlaceOfUnLoadingUNLOCODE ??
                    ConsignmentMasterLevel?.PlaceOfUnLoadingAddressCountry?.a2Code ?? "";
                if (string.IsNullOrEmpty(PlU)) return true; //nepoznato
                return PlU.StartsWith(SeqCnt, StringComparison.Ordinal);
            }
        }
        #endregion

        #region R3018 Država carinarnice prvog ulaska mora biti navedena kao država usmjeravanja prijevoznog sredstva. Ako je država carinarnice provog ulaska 'XI' navodi se 'GB'.
        /// <summary>
        /// <para>Validation rule for emtity: ICS2ENSHeader, property: CustomsOfficeOfFirstEntry, context: Save, as criteria:
        /// CountriesOfRoutingOfMeansOfTransport.Any(x => x.Country?.a2Code == (CustomsOfficeOfFirstEntry.CountryCode == "XI"? "GB"
        /// : CustomsOfficeOfFirstEntry.CountryCode))   </para>
        /// Država prvog ulaska mora biti navedena kao država usmjeravanja prijevoznog sredstva. 
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("ICS2-R3018", DefaultContexts.Save, 
        CustomMessageTemplate = "Država carinarnice prvog ulaska mora biti navedena kao država usmjeravanja prijevoznog sredstva."+
        " Ako je država carinarnice provog ulaska 'XI' navodi se 'GB'.",
         ResultType = ValidationResultType.Error,
         Name = "R3018",
         UsedProperties = nameof(CountriesOfRoutingOfMeansOfTransport))]
        public bool R3018
        {
            // Unlike R3013 and R3014, an empty routing list fails here. Without a customs office
            // country the rule passes. An office in "XI" must find "GB" among the routing
            // countries; any other code must appear as itself.
            get
            {
                if (CountriesOfRoutingOfMeansOfTransport.Count == 0) return false;  //prazan header nije OK
                var ldcty = CustomsOfficeOfFirstEntry?.CountryCode;
                if (string.IsNullOrEmpty(ldcty)) return true;  //nepoznato
                ldcty = (ldcty == "XI" ? "GB" : ldcty);
                return CountriesOfRoutingOfMeansOfTransport.Count(x => x.Country?.a2Code == ldcty) > 0;
            }
        }
        #endregion 
        #endregion

        #endregion fields

        // Packaging type codes that UpdateTotals counts as a single package each, whatever their
        // NumberOfPackages says.
        private static readonly string[] BULK = new string[] { "VQ", "VG", "VL", "VY", "VR", "VS", "VO" };
        private static readonly string[] UnPacked = new string[] { "NE", "NF", "NG" };
    }
}
