/*
 * Persists the header of a PNTS customs declaration as an XPO object. It owns one master
 * consignment and a collection of attached documents, and holds participants, customs offices,
 * presentation dates and reference numbers. A new instance takes default company, employee, unit,
 * office and place from the current user's business environment. Saving re-links the master
 * consignment when its back-reference is missing, then recomputes total gross mass and renumbers
 * goods items, and creates an LRN when none is set. Once a customs status is written, the Delete
 * action is hidden and the delete rule fails.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.Generators;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.PNTS
{
    /// <summary>
    /// Deletion is guarded twice. The appearance rule hides the Delete action whenever
    /// CustomsStatus carries a non-empty StatusCode. The Delete-context criteria rule passes only
    /// while CustomsStatus is null, so a delete made in code is also rejected once any status
    /// object is attached.
    /// </summary>
    [DefaultProperty("LRN")]
    [NavigationItem("PNTS")]
    [XafDisplayName("PNTS Declaration")]
    [Appearance("PNTS-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
    [RuleCriteria("PNTS-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status"
            , SkipNullOrEmptyValues = true)]
    public class PNTSHeader : BaseObject, ICustomsDocument, ILRN
    {
        /// <summary>
        /// Created lazily by GenerateLRN and kept for the life of this instance, bound to this
        /// object's Session and to sequenceName.
        /// </summary>
        private LRNGenerator LRNGenerator;

        /// <summary>
        /// Not persisted and hidden from views; while true, UpdateTotals returns at once and leaves
        /// MasterConsignment.TotalGrossMass unchanged.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool SkipUpdateTotals;

        /// <summary>
        /// Not persisted; while true, UpdateDeclarationItemNumber returns without touching any
        /// DeclarationGoodsItemNumber.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool SkipUpdateDeclarationItemNumber;

        /// <summary>
        /// The year is read when the instance is constructed, not when the LRN is generated. An
        /// object built in one year therefore draws from that year's sequence even if its LRN is
        /// generated later.
        /// </summary>
        private string sequenceName = "PNTSLRN" + DateTime.Now.Year.ToString();

        public PNTSHeader(Session session) : base(session)
        {

        }

        /// <summary>
        /// XPO calls this only for newly created objects, not for objects loaded from the database,
        /// so these defaults are never reapplied to stored declarations.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // The environment object may be null, for example when no user context exists. Every
            // default that depends on it is then skipped, and only the master consignment and
            // IssueDate are set.
            var cube = litModule.CurrentUserBusinessEnvironmentObject;
            
            // The master consignment is created here and linked back to this header. OnLoaded and
            // OnSaving dereference MasterConsignment without a null check, so they expect this
            // object to exist.
            MasterConsignment = new PNTSMasterConsignment(Session);
            MasterConsignment.Header = this;
            IssueDate = DateTime.Now;

            if (cube != null)
            {
                if (cube.Company?.BasicData != null)
                {
                    IssuePlace = cube.Company.BasicData.CityName;
                }

                if (cube.Employee != null)
                {
                    // Objects from the environment live in another session. Each one is fetched
                    // again by key into this Session so the reference belongs to the same unit of
                    // work as the header.
                    Employee = Session.GetObjectByKey<OurEmployee>(cube.Employee.Oid);
                }

                if (cube.Company != null)
                {
                    Company = Session.GetObjectByKey<OurCompany>(cube.Company.Oid);
                }

                if (cube.OrganisationalUnit != null)
                {
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(cube.OrganisationalUnit.Oid);
                }

                if (cube.OrganisationalUnit?.HomeCustomsOffice != null)
                {
                    // Customs offices are looked up by ReferenceNumber, which serves as their key
                    // here.
                    CustomsOfficeOfPresentation = Session.GetObjectByKey<CustomsOffice>(cube.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                }

                // The organisational unit's city overrides the company's city set above. If the
                // unit has no city, the company's city stays as IssuePlace.
                if (OrganisationalUnit?.CityName != null)
                {
                    IssuePlace = OrganisationalUnit.CityName;
                }
            }
        }

        /// <summary>
        /// Generates an LRN if none exists and saves only when one results. If no EORI source is
        /// available, the LRN stays empty and nothing is saved.
        /// </summary>
        public void AssignLRN()
        {
            GenerateLRN();

            if (!string.IsNullOrWhiteSpace(LRN))
            {
                // Save runs OnSaving again. GenerateLRN returns early there because LRN is already
                // filled.
                Save();
            }
        }

        protected override void OnLoaded()
        {
            try
            {
                base.OnLoaded();

                // Repairs a master consignment whose Header reference is null after loading, so
                // code that navigates from the consignment back to the header finds this object.
                if (MasterConsignment.Header == null)
                {
                    MasterConsignment.Header = this;
                }
            }
            catch
            {
                throw;
            }
        }

        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();

                // Totals and item numbers are recalculated only in the branch where the
                // back-reference had to be restored. In all other saves they change only when a
                // caller invokes UpdateTotals or UpdateDeclarationItemNumber directly.
                if (MasterConsignment.Header == null)
                {
                    MasterConsignment.Header = this;

                    UpdateTotals();
                    UpdateDeclarationItemNumber();
                }

                // An LRN is generated at save time only if one is still missing. An LRN that is
                // already set, whether generated earlier or entered by hand, is kept.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    GenerateLRN();
                }
            }
            catch
            {
                throw;
            }
        }

        protected override void OnSaved()
        {
            try
            {
                base.OnSaved();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Chooses the EORI that seeds the LRN in a fixed order: the current user's company, then
        /// Representative, then Declarant. The first non-blank company EORI wins. If there is no
        /// company EORI and both parties are null, LRN remains empty.
        /// </summary>
        public void GenerateLRN()
        {
            try
            {
                var cube = litModule.CurrentUserBusinessEnvironmentObject;

                if (LRNGenerator == null)
                {
                    LRNGenerator = new LRNGenerator(sequenceName, Session);
                }

                // This guard stops a new LRN from being generated, and a sequence value from being
                // consumed, when an LRN is already present.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    if(!string.IsNullOrWhiteSpace(cube?.Company?.BasicData?.EORI))
                    {
                        LRN = LRNGenerator.GenerateLRN(cube.Company.BasicData.EORI);
                    }
                    else if (Representative != null)
                    {
                        // Unlike the company branch, the Representative and Declarant branches
                        // check only that the party exists, not that its EORI is filled.
                        LRN = LRNGenerator.GenerateLRN(Representative.EORI);
                    }
                    else if (Declarant != null)
                    {
                        LRN = LRNGenerator.GenerateLRN(Declarant.EORI);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// CustomsStatus is read-only in the UI (AllowEdit is False), so this method is the path
        /// code uses to set it. Assigning a status also triggers the delete guards declared on the
        /// class.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        /// <summary>
        /// Sums gross mass across the whole master consignment. The master-level items contribute
        /// GrossMass and each house consignment contributes its own TotalGrossMass. For example,
        /// items of 10.5 and 4 plus one house consignment of 20 give 34.5. With no items and no
        /// house consignments, the result is 0.
        /// </summary>
        public void UpdateTotals()
        {
            if (SkipUpdateTotals)
            {
                return;
            }

            decimal totalGW = 0;

            foreach (PNTSMasterConsignmentItem item in MasterConsignment.ConsignmentItem)
            {
                totalGW = totalGW + item.GrossMass;
            }

            foreach (PNTSHouseConsignment hc in MasterConsignment.HouseConsignment)
            {
                // House consignment totals are read as stored values. If a house total is stale,
                // this sum is stale as well.
                totalGW = totalGW + hc.TotalGrossMass;
            }

            MasterConsignment.TotalGrossMass = totalGW;
        }

        /// <summary>
        /// Gives every house consignment item a running declaration number from 1, ordered first by
        /// house consignment number and then by goods item number.
        /// </summary>
        public void UpdateDeclarationItemNumber()
        {
            if (SkipUpdateDeclarationItemNumber)
            {
                return;
            }

            try
            {
                // The key is HouseConsignmentNumber × 1000 + GoodsItemNumber. House 2 item 3
                // becomes 2003, which sorts after house 1 item 999 (1999). This ordering holds
                // only while GoodsItemNumber is below 1000. If two items produce the same key,
                // ToDictionary throws ArgumentException, no item is renumbered, and the exception
                // propagates.
                Dictionary<int, PNTSHouseConsignmentItem> kvp = MasterConsignment.HouseConsignment.SelectMany(x => x.ConsignmentItem)
                        .ToDictionary(x => x.HouseConsignment.HouseConsignmentNumber * 1000 + x.GoodsItemNumber, x => x);

                int itemNumber = 1;

                // For keys 1001, 1002 and 2001, the items receive 1, 2 and 3. Gaps in the stored
                // numbers are closed by this pass.
                foreach (var node in kvp.OrderBy(x => x.Key))
                {
                    // The value is written only when it differs, so items already numbered
                    // correctly are not marked as changed.
                    if (node.Value.DeclarationGoodsItemNumber != itemNumber)
                    {
                        node.Value.DeclarationGoodsItemNumber = itemNumber;
                    }

                    itemNumber++;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region POLJA

        #region [ DataArea ]
        //12001
        #region [ SpecificCircumstanceIndicator ]

        [XafDisplayName("SpecificCircumstanceIndicator")]
        [ToolTip("Indicator of specific circumstance")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]

        public RDSpecificCircumstanceIndicatorCode SpecificCircumstanceIndicator
        {
            // Marked as a Save-context warning, so a missing value is reported but does not block
            // saving.
            get { return _SpecificCircumstanceIndicator; }
            set
            {
                SetPropertyValue<RDSpecificCircumstanceIndicatorCode>(nameof(SpecificCircumstanceIndicator), ref _SpecificCircumstanceIndicator, value);
            }
        }

        #endregion
        //12002
        #region [ Master Consignment ]

        [XafDisplayName("MasterConsignment")]
        [ToolTip("Data of Consignment at master level.")]
        [ExpandObjectMembers(ExpandObjectMembers.Always)]
        [DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Aggregated]
        public PNTSMasterConsignment MasterConsignment
        {
            // Aggregated means the master consignment belongs to this header and is deleted with
            // it. ExpandObjectMembers.Always shows its members inline in the header's detail view,
            // and the layout attribute places it in a tabbed group.
            get
            {
                return _MasterConsignment;
            }
            set
            {
                SetPropertyValue<PNTSMasterConsignment>("MasterConsignment", ref _MasterConsignment, value);
            }
        }

        #endregion
        //12004
        #region [ ReuseIndicator ]
        [XafDisplayName("ReuseIndicator")]
        [ToolTip("Indicator of data reuse.")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public bool ReuseIndicator
        {
            // Not shown in any list, detail or lookup view, so it changes only through code.
            get { return _ReuseIndicator; }
            set
            {
                SetPropertyValue("ReuseIndicator", ref _ReuseIndicator, value);
            }
        }

        #endregion
        //12005
        #region [SupervisingCustomsOffice]
        [XafDisplayName("SupervisingCustomsOffice")]
        [ToolTip("Supervising Customs Office.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(2)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice SupervisingCustomsOffice
        {
            get
            {
                return _SupervisingCustomsOffice;
            }
            set
            {
                SetPropertyValue<CustomsOffice>("SupervisingCustomsOffice", ref _SupervisingCustomsOffice, value);
            }
        }

        #endregion
        //12010
        #region [ Goods presented ]
        [XafDisplayName("GoodsArePresented")]
        [ToolTip("Goods are Presented.")]
        [Index(0)]
        public bool GoodsPresentedIndicator
        {
            // Drives which presentation date is required and shown. When true,
            // DateAndTimeOfPresentationOfTheGoods and PersonPresentingTheGoods become required,
            // and the estimated date is hidden.
            get { return _GoodsPresentedIndicator; }
            set
            {
                SetPropertyValue("GoodsPresentedIndicator", ref _GoodsPresentedIndicator, value);
            }
        }
        #endregion

        //12011
        #region EstimatedDateAndTimeOfPresentationOfTheGoods

        [XafDisplayName("DateOfEstimatedPresentation")]
        [ToolTip("EstimatedDateAndTimeOfPresentationOfTheGoods.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "Not GoodsPresentedIndicator")]
        [Appearance("gds", AppearanceItemType = "ViewItem", Criteria = "GoodsPresentedIndicator", Visibility = ViewItemVisibility.Hide)]
        public DateTime EstimatedDateAndTimeOfPresentationOfTheGoods
        {
            // A warning is raised on save only while goods are not presented. The "gds" appearance
            // rule hides this field once GoodsPresentedIndicator is true. This is the inverse of
            // DateAndTimeOfPresentationOfTheGoods.
            get { return _EstimatedDateAndTimeOfPresentationOfTheGoods; }
            set
            {
                SetPropertyValue("EstimatedDateAndTimeOfPresentationOfTheGoods", ref _EstimatedDateAndTimeOfPresentationOfTheGoods, value);
            }
        }

        #endregion
        //12012
        #region DateAndTimeOfPresentationOfTheGoods

        [XafDisplayName("Date of presentation")]
        [ToolTip("date and time when goods are presented.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "GoodsPresentedIndicator")]
        [NonCloneable()]
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime DateAndTimeOfPresentationOfTheGoods
        {
            // Required (as a warning) only when GoodsPresentedIndicator is true. It is displayed
            // and edited in the general date-time format "G", and it is not copied when the object
            // is cloned.
            get { return _DateAndTimeOfPresentationOfTheGoods; }
            set
            {
                SetPropertyValue("DateAndTimeOfPresentationOfTheGoods", ref _DateAndTimeOfPresentationOfTheGoods, value);
            }
        }

        #endregion
        //12013
        #region [ Customs Office of presentation ]

        [XafDisplayName("CustomsOfficeOfPresentation")]
        [ToolTip("Customs office of presentation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
        [Index(1)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfPresentation
        {
            // AfterConstruction prefills this from the organisational unit's home customs office
            // when one exists.
            get { return _CustomsOfficeOfPresentation; }
            set
            {
                SetPropertyValue<CustomsOffice>("CustomsOfficeOfPresentation", ref _CustomsOfficeOfPresentation, value);
            }
        }

        #endregion
        //12018
        #region [ PersonPresentingTheGoods ]
        [XafDisplayName("PersonPresentingTheGoods")]
        [ToolTip("Person which is presenting the goods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(3)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning, TargetCriteria = "GoodsPresentedIndicator")]
        public Party PersonPresentingTheGoods
        {
            // The required rule names no context, and its warning applies only when
            // GoodsPresentedIndicator is true.
            get { return _PersonPresentingTheGoods; }
            set
            {
                SetPropertyValue<Party>("PersonPresentingTheGoods", ref _PersonPresentingTheGoods, value);
            }
        }
        #endregion

        //12019
        #region [ Declarant ]
        [XafDisplayName("Declarant")]
        [ToolTip("Third declaring party (TDP)")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [Index(1)]
        public Party Declarant
        {
            // Third in the EORI order used by GenerateLRN, consulted only when there is no company
            // EORI and no Representative.
            get { return _Declarant; }
            set
            {
                SetPropertyValue<Party>("Declarant", ref _Declarant, value);
            }
        }
        #endregion

        //12027
        #region [ RepresentativeStatus ]

        [XafDisplayName("RepresentativeStatus")]
        [ToolTip("Representative Status")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [Index(6)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNull(Representative)")]    // potrebno je da se selektuje status za dokument, ne sme biti prazan objekat RD DA

        public RDRepresentativeStatus RepresentativeStatus
        {
            // Required as a save warning only while Representative is set.
            get { return _RepresentativeStatus; }
            set
            {
                SetPropertyValue<RDRepresentativeStatus>("RepresentativeStatus", ref _RepresentativeStatus, value);
            }
        }

        #endregion
        //1202A
        #region [ Representative ]

        [XafDisplayName("Representative")]
        [ToolTip("Representative")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(5)]
        public Party Representative
        {
            // Second in GenerateLRN's EORI order; consulted when the current user's company has no
            // EORI.
            get
            {
                return _Representative;
            }
            set
            {
                SetPropertyValue<Party>("Representative", ref _Representative, value);
            }
        }

        #endregion
        //12028
        #region [ Language Code ]

        [XafDisplayName("LanguageCode")]
        [ToolTip("LanguageCode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [Size(2)]
        public string LanguageCode
        {
            // Limited to two characters by Size(2) and hidden from every view.
            get
            {
                return _LanguageCode;
            }
            set
            {
                SetPropertyValue("LanguageCode", ref _LanguageCode, value);
            }
        }

        #endregion
        #endregion

        #endregion

        #region BASIC AREA ATRIBUTI

        #region [ OurReferenceNumber ]
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        public string OurReferenceNumber
        {
            get { return _OurReferenceNumber; }
            set
            {
                SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value);
            }
        }

        #endregion
        #region [ LRN ]
        /// <summary>
        /// Limited to 22 characters. It is not copied on clone, so a cloned declaration starts
        /// empty and OnSaving generates a fresh LRN for it. The required rule is only a warning,
        /// which allows a save to proceed while no EORI source is available.
        /// </summary>
        [XafDisplayName("LRN")]
        [ToolTip("Local reference number (LRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        [NonCloneable()]
        [Size(22)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string LRN
        {
            get { return _LRN; }
            set
            {
                SetPropertyValue("LRN", ref _LRN, value);
            }
        }

        #endregion
        #region [ MRN ]
        /// <summary>
        /// Limited to 18 characters and not copied on clone, so a cloned declaration starts with an
        /// empty MRN.
        /// </summary>
        [XafDisplayName("MRN")]
        [ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(2)]
        [NonCloneable()]
        [Size(18)]
        public string MRN
        {
            get { return _MRN; }
            set
            {
                SetPropertyValue("MRN", ref _MRN, value);
            }
        }
        #endregion
        
        [XafDisplayName("Date of declaration")]
        [ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [NonCloneable()]
        public DateTime DeclarationDateAndTime
        {
            get { return _DeclarationDateAndTime; }
            set
            {
                SetPropertyValue("DeclarationDateAndTime", ref _DeclarationDateAndTime, value);
            }
        }

        #region [ Customs Status ]

        /// <summary>
        /// Also the field tested by the class-level appearance and delete rules. Any non-null value
        /// blocks deletion through the rule, while only a non-empty StatusCode hides the Delete
        /// action.
        /// </summary>
        [XafDisplayName("CustomsStatus")]
        [ToolTip("Customs Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
        [NonCloneable()]
        [ModelDefault("AllowEdit", "False")]
        public CustomsStatus CustomsStatus
        {
            get
            {
                return _CustomsStatus;
            }
            set
            {
                SetPropertyValue("CustomsStatus", ref _CustomsStatus, value);
            }
        }
        #endregion

        #endregion

        #region [ Fields ]
        private SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private string _OurReferenceNumber;
        private DateTime _IssueDate;
        private string _IssuePlace;
        private string _LRN;
        private string _MRN;
        /// <summary>
        /// These SetPropertyValue backing fields are the persisted values. Assigning them directly
        /// bypasses XPO change tracking, so code should go through the properties.
        /// </summary>
        private RDSpecificCircumstanceIndicatorCode _SpecificCircumstanceIndicator;     // Enum za SAD box 30.1
        private bool _ReuseIndicator;
        private bool _GoodsPresentedIndicator;
        private DateTime _EstimatedDateAndTimeOfPresentationOfTheGoods;
        private string _LanguageCode;
        private Party _Representative;
        private RDRepresentativeStatus _RepresentativeStatus;   // Enum za SAD box 17
        private Party _Declarant;
        private Party _PersonPresentingTheGoods;
        private DateTime _DateAndTimeOfPresentationOfTheGoods;
        private DateTime _DeclarationDateAndTime;
        private PNTSMasterConsignment _MasterConsignment;
        private CustomsOffice _SupervisingCustomsOffice;
        private CustomsOffice _CustomsOfficeOfPresentation;
        private CustomsStatus _CustomsStatus;
        #endregion

        #region BASIC AREA DOCUMENTS

        /// <summary>
        /// Hidden in every view and not copied on clone; nothing in this class assigns it.
        /// </summary>
        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [NonCloneable()]
        public SecuritySystemUser Owner
        {
            get { return _Owner; }
            set
            {
                SetPropertyValue<SecuritySystemUser>(nameof(Owner), ref _Owner, value);
            }
        }

        /// <summary>
        /// Set in AfterConstruction from the current user's company, fetched into this Session.
        /// </summary>
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [NonCloneable()]
        public OurCompany Company
        {
            get
            {
                return _Company;
            }
            set
            {
                SetPropertyValue<OurCompany>(nameof(Company), ref _Company, value);
            }
        }

        /// <summary>
        /// Set in AfterConstruction from the current user's employee, fetched by Oid into this
        /// Session.
        /// </summary>
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [NonCloneable()]
        public OurEmployee Employee
        {
            get
            {
                return _Employee;
            }
            set
            {
                SetPropertyValue<OurEmployee>(nameof(Employee), ref _Employee, value);
            }
        }

        /// <summary>
        /// Set in AfterConstruction. Its CityName, when present, also becomes IssuePlace.
        /// </summary>
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [NonCloneable()]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get
            {
                return _OrganisationalUnit;
            }
            set
            {
                SetPropertyValue<OurOrganisationalUnit>(nameof(OrganisationalUnit), ref _OrganisationalUnit, value);
            }
        }

        /// <summary>
        /// AfterConstruction sets this to the local time of creation. It is not copied on clone.
        /// </summary>
        [XafDisplayName("IssueDate")]
        [ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [NonCloneable()]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
        }

        /// <summary>
        /// Defaults first to the company's city and then to the organisational unit's city when the
        /// unit has one.
        /// </summary>
        [XafDisplayName("IssuePlace")]
        [ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        public string IssuePlace
        {
            get
            {
                return _IssuePlace;
            }
            set
            {
                SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value);
            }
        }



        //12051
        #region [ AttachedDocuments ]

        [XafDisplayName("AttachedDocuments")]
        [ToolTip("AttachedDocuments")]
        [Association("PNTSHeader - PNTSAttachedDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<PNTSAttachedDocument> PNTSAttachedDocument
        {
            get
            {
                // The association is aggregated, so attached documents are owned by this header
                // and deleted along with it. GetCollection returns the collection that XPO
                // maintains for this association.
                return GetCollection<PNTSAttachedDocument>(nameof(PNTSAttachedDocument));
            }
        }
        #endregion

        #endregion
    }
}
