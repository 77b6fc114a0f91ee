/*
 * Holds the header of an exit summary declaration as a persisted object, with its save and delete
 * rules and its detail-view field visibility declared on the class. A new header gets, in
 * AfterConstruction, its own consignment linked back to it, plus defaults taken from the current
 * user's business environment. The LRN comes from GenerateLRN, either on request through
 * AssignLRN, which then saves, or automatically in OnSaving while the LRN is still blank. Most
 * save rules read the consignment's location qualifier code, so each qualifier letter requires its
 * own group of location fields and forbids the others. Customs status arrives through
 * WriteCustomsStatus, and a status with a code hides the Delete action.
 */
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXT {
	// In each C0394 rule, the pattern IsNull(field) == (Code != 'letter') makes a field required
	// exactly when the qualifier equals that letter, and forbidden otherwise. For example, with
	// qualifier 'U', the UN_LOCODE rule gives IsNull(UN_LOCODE) == false, so UN_LOCODE must be
	// filled. The customs office rule gives IsNull(office) == true, so the office must be empty.
	// The GNSS, address and postcode-address rules also compare their parts with one another, so
	// those parts must be filled or left empty together. Each matching appearance rule hides a
	// field only when it is not required and already empty. A leftover value therefore stays
	// visible and can be cleared.
	[DefaultProperty("LRN")]
	[NavigationItem("AES")]
	[XafDisplayName("Exit Summary declaration")]
	[RuleCriteria("AESEXT-HasCustomsStatus", DefaultContexts.Delete, @"CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues=true)]
	[Appearance("AESEXT-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsCustomsOffice",  DefaultContexts.Save, " IsNull(Consignment.LocationOfGoodsCustomsOffice) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'V')", CustomMessageTemplate= "Ako je kvalifikator lokacije = 'V', obavezan je unos Carinskog ureda, inače se ne smije koristiti.", Name = "C0394", UsedProperties = "Consignment.LocationOfGoodsCustomsOffice", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0394-hdr-cs-LocationOfGoodsCustomsOffice", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsCustomsOffice", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'V' && IsNull(Consignment.LocationOfGoodsCustomsOffice)", Visibility = ViewItemVisibility.Hide)]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsUN_LOCODE",  DefaultContexts.Save, " IsNull(Consignment.LocationOfGoodsUN_LOCODE) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'U')", CustomMessageTemplate= "Ako je kvalifikator lokacije = 'U', obavezan je unos UNLOCODE, inače se ne smije koristiti.", Name = "C0394", UsedProperties = "Consignment.LocationOfGoodsUN_LOCODE", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0394-hdr-cs-LocationOfGoodsUN_LOCODE", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsUN_LOCODE", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'U' && IsNull(Consignment.LocationOfGoodsUN_LOCODE)", Visibility = ViewItemVisibility.Hide )]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsGNSS",  DefaultContexts.Save, " (IsNullOrEmpty(Consignment.LocationOfGoodsGNSSLatitude) == IsNullOrEmpty(Consignment.LocationOfGoodsGNSSLongitude)) AND (IsNullOrEmpty(Consignment.LocationOfGoodsGNSSLatitude) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'W'))", CustomMessageTemplate= "Ako je kvalifikator lokacije = 'W', obavezan je unos zemljopisne dužine i širine, inače se ne smije koristiti.", Name = "C0394", UsedProperties = "Consignment.LocationOfGoodsGNSSLongitude, Consignment.LocationOfGoodsGNSSLatitude", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0394-hdr-cs-LocationOfGoodsGNSS", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsGNSSLatitude,Consignment.LocationOfGoodsGNSSLongitude", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'W' && IsNull(Consignment.LocationOfGoodsGNSSLatitude) && IsNull(Consignment.LocationOfGoodsGNSSLongitude)", Visibility = ViewItemVisibility.Hide  )]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsGNSSEconomicOperator", DefaultContexts.Save, " IsNullOrEmpty(Consignment.LocationOfGoodsGNSSEconomicOperator) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'X')", CustomMessageTemplate= "Ako je kvalifikator lokacije = 'X', obavezan je unos gospodarskog subjekta, inače se ne smije koristiti.", Name = "C0394", UsedProperties = " Consignment.LocationOfGoodsGNSSEconomicOperator", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0394-hdr-cs-LocationOfGoodsGNSSEconomicOperator", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsGNSSEconomicOperator", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'X' && IsNull(Consignment.LocationOfGoodsGNSSEconomicOperator)", Visibility = ViewItemVisibility.Hide)]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsAuthorisationNumber",  DefaultContexts.Save, " IsNullOrEmpty(Consignment.LocationOfGoodsAuthorisationNumber) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Y')", CustomMessageTemplate= "Ako je kvalifikator lokacije = 'Y', obavezan je unos odobrenja, inače se ne smije koristiti.", Name = "C0394", UsedProperties = "Consignment.LocationOfGoodsAuthorisationNumber", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0394-hdr-cs-LocationOfGoodsAuthorisationNumber", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAuthorisationNumber", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Y' && IsNull(Consignment.LocationOfGoodsAuthorisationNumber)", Visibility = ViewItemVisibility.Hide)]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsAddress", DefaultContexts.Save, "(IsNullOrEmpty(Consignment.LocationOfGoodsAddressStreetAndNumber)==IsNullOrEmpty(Consignment.LocationOfGoodsAddressPostcode)) AND (IsNullOrEmpty(Consignment.LocationOfGoodsAddressStreetAndNumber) == IsNullOrEmpty(Consignment.LocationOfGoodsAddressCity)) AND (IsNullOrEmpty(Consignment.LocationOfGoodsAddressStreetAndNumber) == IsNull(Consignment.LocationOfGoodsAddressCountry)) AND (IsNullOrEmpty(Consignment.LocationOfGoodsAddressStreetAndNumber) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Z'))", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'Z', obavezan je unos adrese, inače se ne smije koristiti.", Name = "C0394", UsedProperties = "Consignment.LocationOfGoodsAddressStreetAndNumber,Consignment.LocationOfGoodsAddressPostcode,Consignment.LocationOfGoodsAddressCity,Consignment.LocationOfGoodsAddressCountry", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0394-hdr-cs-LocationOfGoodsAddress", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAddressStreetAndNumber,Consignment.LocationOfGoodsAddressPostcode,Consignment.LocationOfGoodsAddressCity,Consignment.LocationOfGoodsAddressCountry", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNull(Consignment.LocationOfGoodsAddressStreetAndNumber) && IsNull(Consignment.LocationOfGoodsAddressPostcode) && IsNull(Consignment.LocationOfGoodsAddressCity) && IsNull(Consignment.LocationOfGoodsAddressCountry)", Visibility = ViewItemVisibility.Hide)]
	[RuleCriteria("AESEXT-C0394-hdr-cs-LocationOfGoodsPostcodeAddress", DefaultContexts.Save, " (IsNullOrEmpty(Consignment.LocationOfGoodsPostcodeAddressHouseNumber)==IsNullOrEmpty(Consignment.LocationOfGoodsPostcodeAddressPostcode))AND (IsNullOrEmpty(Consignment.LocationOfGoodsPostcodeAddressHouseNumber) == IsNullOrEmpty(Consignment.LocationOfGoodsPostcodeAddressCountry)) AND (IsNullOrEmpty(Consignment.LocationOfGoodsPostcodeAddressHouseNumber) == (Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'T'))", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'T', obavezan je unos poštanske adrese, inače se ne smije koristiti.", Name = "C0394", UsedProperties = "Consignment.LocationOfGoodsPostcodeAddressHouseNumber, Consignment.LocationOfGoodsPostcodeAddressPostcode, Consignment.LocationOfGoodsPostcodeAddressCountry", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]

	[RuleCriteria("AESEXT-C0671-hdr-cs-LocationOfGoodsAdditionalIdentifier",  DefaultContexts.Save, " IsNullOrEmpty(Consignment.LocationOfGoodsAdditionalIdentifier)", TargetCriteria = "Not Consignment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')", CustomMessageTemplate= "Ako je kvalifikator lokacije različit 'Y' ili 'X', dodatna oznaka se ne smije koristiti.", Name = "C0671", UsedProperties =  "Consignment.LocationOfGoodsAdditionalIdentifier",  ResultType = ValidationResultType.Error)]
	[Appearance("AESEXT-C0671-hdr-cs-LocationOfGoodsAdditionalIdentifier", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAdditionalIdentifier", Criteria = "Not (Consignment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')) && IsNull(Consignment.LocationOfGoodsAdditionalIdentifier)", Visibility = ViewItemVisibility.Hide)]
	[RuleCriteria("AESEXT-R0471-hdr-RepresentativeStatus",  DefaultContexts.Save, "RepresentativeStatus.Code = 2", TargetCriteria = "!IsNull(Representative)", CustomMessageTemplate= "Za ovaj PE dopuštena je samo vrijednost '2'.", Name = "R0471", UsedProperties = "RepresentativeStatus", ResultType = ValidationResultType.Error)]

	[RuleCriteria("AESEXT-hdr-Declarant-EORI",  DefaultContexts.Save, "!IsnullOrEmpty(Declarant.EORI)", CustomMessageTemplate = "Deklarant bez EORI broja će biti prijavljen s ADHOC EORI brojem.", Name = "Declarant", UsedProperties = "Declarant", ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESEXT-hdr-RepresentativeContactPerson-N",  DefaultContexts.Save, "IsNull(RepresentativeContactPerson)", TargetCriteria = "IsNull(Representative)", CustomMessageTemplate = "Ovo polje se ne popunjava ako ne postoji zastupstvo.", Name = "", UsedProperties = "RepresentativeContactPerson", ResultType = ValidationResultType.Error)]

	[RuleCriteria("AESEXT-hdr-DeclarantContactPerson-PhoneNumber-R",  DefaultContexts.Save, "Not IsNullOrEmpty(DeclarantContactPerson.PhoneNumber)", CustomMessageTemplate = "Broj telefona je obavezan podatak.", Name = "", UsedProperties = "DeclarantContactPerson", ResultType = ValidationResultType.Error)]
	[RuleCriteria("AESEXT-hdr-RepresentativeContactPerson-PhoneNumber-R",  DefaultContexts.Save, "Not IsNullOrEmpty(RepresentativeContactPerson.PhoneNumber)", CustomMessageTemplate = "Broj telefona je obavezan podatak.", Name = "", UsedProperties = "RepresentativeContactPerson", ResultType = ValidationResultType.Error)]

	public class AESEXTHeader : BaseObject, ICustomsDocument, ILRN, IBillingStatus {
		// Built when the instance is created in memory, as "AESEXTLRN" followed by the current
		// year. A header that is loaded later therefore uses the year at load time, not the year
		// of its first save.
		string sequenceName = "AESEXTLRN" + DateTime.Now.Year.ToString();
		// Created on first use in GenerateLRN and then reused for the life of this instance. It is
		// tied to this object's Session.
		private LRNGenerator LRNGenerator;
		public AESEXTHeader(Session session)
			: base(session) {
		}
		// Runs only for newly created headers, not for headers loaded from the database, so the
		// defaults below never overwrite stored data.
		public override void AfterConstruction() {
			base.AfterConstruction();
			CurrentUserBusinessEnvironment currentUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
			// The consignment is created in the same session and given its back-reference, so the
			// Consignment.* paths in the class-level rules and appearances resolve from the first
			// edit.
			Consignment = new AESEXTConsignment(Session);
			Consignment.Header = this;
			IssueDate = DateTime.Now;
			if(currentUserBusinessEnvironmentObject != null) {
				// IssuePlace may be set twice: first from the company's city, then from the
				// organisational unit's city. The unit's city wins when it has one.
				if(currentUserBusinessEnvironmentObject.Company?.BasicData != null) {
					IssuePlace = currentUserBusinessEnvironmentObject.Company.BasicData.CityName;
				}
				if(currentUserBusinessEnvironmentObject.Employee != null) {
					// Each reference is looked up by key in this object's Session, because an XPO
					// object cannot reference an object that belongs to another session.
					Employee = Session.GetObjectByKey<OurEmployee>(currentUserBusinessEnvironmentObject.Employee.Oid);
				}
				if(currentUserBusinessEnvironmentObject.Company != null) {
					Company = Session.GetObjectByKey<OurCompany>(currentUserBusinessEnvironmentObject.Company.Oid);
				}
				if(currentUserBusinessEnvironmentObject.OrganisationalUnit != null) {
					OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(currentUserBusinessEnvironmentObject.OrganisationalUnit.Oid);
				}
				if(currentUserBusinessEnvironmentObject.OrganisationalUnit?.HomeCustomsOffice != null) {
					// Customs offices are keyed by ReferenceNumber, so the unit's home office
					// becomes the default exit office. That satisfies the required-field rule on
					// CustomsOfficeOfExitDeclared without user input.
					CustomsOfficeOfExitDeclared = Session.GetObjectByKey<CustomsOffice>(currentUserBusinessEnvironmentObject.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
				}
				// This reads the OrganisationalUnit property assigned just above, so it must stay
				// after that assignment.
				if(OrganisationalUnit?.CityName != null) {
					IssuePlace = OrganisationalUnit.CityName;
				}
			}
		}
		// Saves only when GenerateLRN produced an LRN. If no EORI source is available, the object
		// is left unsaved and the LRN stays blank.
		public void AssignLRN() {
			GenerateLRN();
			if(!string.IsNullOrWhiteSpace(LRN)) {
				Save();
			}
		}

		// Every save gets an LRN when none exists yet, including saves that do not go through
		// AssignLRN. An existing LRN is kept, because GenerateLRN skips non-blank values.
		override protected void OnSaving() {
			try {
				base.OnSaving();
				if(string.IsNullOrWhiteSpace(LRN)) {
					GenerateLRN();
				}
			} catch {
				throw;
			}
		}

		// Adds nothing after saving beyond the base behaviour, and exceptions propagate unchanged.
		override protected void OnSaved() {
			try {
				base.OnSaved();
			} catch {
				throw;
			}
		}

		// Chooses the EORI for the LRN in a fixed order. The current company's EORI comes first,
		// then the representative's EORI, then the declarant's EORI. If none of these apply, the
		// LRN stays blank. A non-blank LRN is never replaced.
		public void GenerateLRN() {
			try {
				CurrentUserBusinessEnvironment currentUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
				if(LRNGenerator == null) {
					LRNGenerator = new LRNGenerator(sequenceName, Session);
				}
				if(string.IsNullOrWhiteSpace(LRN)) {
					// The company EORI takes precedence even when a representative or declarant is
					// set. Only the company value is checked for blank. The representative's or
					// declarant's EORI is passed to the generator as it is.
					if(!string.IsNullOrWhiteSpace(currentUserBusinessEnvironmentObject?.Company?.BasicData?.EORI)) {
						LRN = LRNGenerator.GenerateLRN(currentUserBusinessEnvironmentObject.Company.BasicData.EORI);
					} else
						if(Representative != null) {
						LRN = LRNGenerator.GenerateLRN(Representative.EORI);
					} else
							if(Declarant != null) {
						LRN = LRNGenerator.GenerateLRN(Declarant.EORI);
					}
				}
			} catch {
				throw;
			}
		}

		// Backing fields for the persistent properties below. Each setter goes through
		// SetPropertyValue, so XPO tracks the change and raises change notifications.
		private SecuritySystemUser _Owner;
		private OurCompany _Company;
		private OurEmployee _Employee;
		private OurOrganisationalUnit _OrganisationalUnit;
		private string _OurReferenceNumber;
		private DateTime _IssueDate;
		private string _IssuePlace;
		private string _LRN;
		private string _MRN;
		private RDSpecificCircumstanceIndicatorCode _SpecificCircumstanceIndicator;
		private bool _StoringFlag;
		private CustomsOffice _CustomsOfficeOfExitDeclared;
		private CustomsOffice _CustomsOfficeOfLodgement;
		private Party _Declarant;
		private ContactPerson _DeclarantContactPerson;
		private Party _Representative;
		private RDRepresentativeStatus _RepresentativeStatus;
		private ContactPerson _RepresentativeContactPerson;
		private AESEXTConsignment _Consignment;
		private CustomsStatus _CustomsStatus;
		private BillingStatus _BillingStatus;

		#region ICustomsDocument
		// Entry point used through ICustomsDocument. It assigns through the property so the change
		// is tracked. Once the status has a code, the Delete action is hidden.
		public void WriteCustomsStatus(CustomsStatus CustomsStatus) {
			this.CustomsStatus = CustomsStatus;
		}
		#endregion

		#region Evidence fields
		// Not assigned here and hidden in every view. NonCloneable keeps a copied document from
		// inheriting the owner.
		[XafDisplayName("Owner"), ToolTip("Current object owner.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[NonCloneable]
		public SecuritySystemUser Owner {
			get { return _Owner; }
			set { SetPropertyValue("Owner", ref _Owner, value); }
		}
		// Defaulted in AfterConstruction from the current user's company and hidden in every view.
		// It is not copied when the document is cloned.
		[XafDisplayName("Company"), ToolTip("Company which owns this document.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[NonCloneable]
		public OurCompany Company {
			get { return _Company; }
			set { SetPropertyValue("Company", ref _Company, value); }
		}
		// Defaulted in AfterConstruction from the current user's employee. It is not copied on
		// clone.
		[XafDisplayName("Employee"), ToolTip("Employee in company which owns this document.")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[NonCloneable]
		public OurEmployee Employee {
			get { return _Employee; }
			set { SetPropertyValue("Employee", ref _Employee, value); }
		}
		// Defaulted in AfterConstruction. Its city also supplies IssuePlace and its home customs
		// office supplies the exit office.
		[XafDisplayName("Organisational Unit"), ToolTip("Organisational Unit of company which owns this document.")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[NonCloneable]
		public OurOrganisationalUnit OrganisationalUnit {
			get { return _OrganisationalUnit; }
			set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
		}
		// Free-text internal reference with no rules attached. Unlike LRN and MRN, it is copied on
		// clone.
		[XafDisplayName("OurReferenceNumber"), ToolTip("Our reference number")]
		[DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers",0)]
		[Index(0)]
		public string OurReferenceNumber {
			get { return _OurReferenceNumber; }
			set { SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value); }
		}
		// Set to the creation moment in AfterConstruction and not copied on clone.
		[XafDisplayName("IssueDate"), ToolTip("Date when this document was created.")]
		[VisibleInLookupListView(true)]
		[NonCloneable]
		public DateTime IssueDate {
			get { return _IssueDate; }
			set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
		}
		// Defaulted from the organisational unit's city, or else from the company's city.
		[XafDisplayName("IssuePlace"), ToolTip("Place where this document was created.")]
		[VisibleInLookupListView(true)]
		public string IssuePlace {
			get { return _IssuePlace; }
			set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
		}
		// Stored with a length of 22, so generated values must fit that size. Because it is not
		// copied on clone, a copy starts blank and receives a new LRN on its first save through
		// OnSaving.
		[XafDisplayName("LRN"), ToolTip("Local reference number (LRN)")]
		[DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
		[Index(0)]
		[Size(22)]
		[NonCloneable]
		public string LRN {
			get { return _LRN; }
			set { SetPropertyValue("LRN", ref _LRN, value); }
		}
		// Stored with a length of 18. It is never assigned in this class and is not copied on
		// clone.
		[XafDisplayName("MRN"), ToolTip("Movement reference number (MRN)")]
		[DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
		[Index(2)]
		[Size(18)]
		[NonCloneable]
		public string MRN {
			get { return _MRN; }
			set { SetPropertyValue("MRN", ref _MRN, value); }
		}
		#endregion
		#region Universal data
		#region Exit general details

		// Reference-data code shown only in the detail view.
		[XafDisplayName("SpecificCircumstanceIndicator"), ToolTip("Indicator of specific circumstance")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		public RDSpecificCircumstanceIndicatorCode SpecificCircumstanceIndicator {
			get { return _SpecificCircumstanceIndicator; }
			set { SetPropertyValue("SpecificCircumstanceIndicator", ref _SpecificCircumstanceIndicator, value); }
		}
		#endregion
		#region Store/Don't store

		// Hidden in every view and never set here, so it keeps whatever value is stored or
		// assigned elsewhere.
		[XafDisplayName("StoringFlag"), ToolTip("Storing flag")]
		[Index(0)]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		public bool StoringFlag {
			get { return _StoringFlag; }
			set { SetPropertyValue("StoringFlag", ref _StoringFlag, value); }
		}
		#endregion

		#region Customs

		// Required on save. It is usually prefilled from the organisational unit's home customs
		// office, and it is not copied on clone.
		[XafDisplayName("CustomsOfficeOfExitDeclared"), ToolTip("Supervising Customs Office.")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[Index(2)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0)]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
		[NonCloneable]
		public CustomsOffice CustomsOfficeOfExitDeclared {
			get { return _CustomsOfficeOfExitDeclared; }
			set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfExitDeclared", ref _CustomsOfficeOfExitDeclared, value); }
		}
		// Optional office, with no default and no rule in this class.
		[XafDisplayName("CustomsOfficeOfLodgement"), ToolTip("Customs Office of lodgement.")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[Index(2)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0)]
		public CustomsOffice CustomsOfficeOfLodgement {
			get { return _CustomsOfficeOfLodgement; }
			set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfLodgement", ref _CustomsOfficeOfLodgement, value); }
		}

		#endregion

		#region Participants
		// Required by validation, and its EORI is the last fallback for the LRN. A declarant
		// without an EORI only raises the class-level warning. Clearing it also clears the contact
		// person.
		[XafDisplayName("Declarant"), ToolTip("Third declaring party (TDP)")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Participants",0)]
		[RuleRequiredField(ResultType = ValidationResultType.Error)]
		[Index(1)]
		public Party Declarant {
			get { return _Declarant; }
			set {
				SetPropertyValue("Declarant", ref _Declarant, value);
				// The cascade runs only on user edits. While XPO loads or saves, properties may be
				// assigned in any order, and clearing then would wipe a stored contact person.
				if(!IsLoading && !IsSaving) {
					if(value == null) {
						DeclarantContactPerson = null;
					}
				}
			}
		}
		// The lookup offers only the selected declarant's contact persons. A class-level rule
		// requires this contact person to have a phone number.
		[XafDisplayName("ContactPerson"), ToolTip("Third declaring party (TDP) contact person")]
		[DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
		[Index(2)]
		[DataSourceProperty("Declarant.ContactPerson")]
		public ContactPerson DeclarantContactPerson {
			get { return _DeclarantContactPerson; }
			set { SetPropertyValue<ContactPerson>("DeclarantContactPerson", ref _DeclarantContactPerson, value); }
		}

		#endregion


		#region Representative
		// Setting a representative switches on several rules: RepresentativeStatus becomes
		// required and must have code 2, and its contact person may then be filled. Its EORI is
		// the second source for the LRN. Clearing it also clears the representative contact
		// person.
		[XafDisplayName("Representative"), ToolTip("Representative")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
		[Index(5)]
		public Party Representative {
			get { return _Representative; }
			set {
				SetPropertyValue("Representative", ref _Representative, value);
				// Guarded in the same way as Declarant, so loading or saving never clears the
				// stored contact person.
				if(!IsLoading && !IsSaving) {
					if(value == null) {
						RepresentativeContactPerson = null;
					}
				}
			}
		}
		// Required only when a representative is set. The R0471 class rule further limits it to
		// code 2 in that case.
		[XafDisplayName("RepresentativeStatus"), ToolTip("Representative Status")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
		[Index(6)]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error, TargetCriteria = "Not IsNull(Representative)")]
		public RDRepresentativeStatus RepresentativeStatus {
			get { return _RepresentativeStatus; }
			set { SetPropertyValue("RepresentativeStatus", ref _RepresentativeStatus, value); }
		}

		// The lookup offers only the chosen representative's contact persons. This field must stay
		// empty without a representative and must carry a phone number.
		[XafDisplayName("RepresentativeContactPerson"), ToolTip("Representative Contact Person")]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
		[Index(7)]
		[DataSourceProperty("Representative.ContactPerson")]
		public ContactPerson RepresentativeContactPerson {
			get { return _RepresentativeContactPerson; }
			set { SetPropertyValue<ContactPerson>("RepresentativeContactPerson", ref _RepresentativeContactPerson, value); }
		}
		#endregion
		#region Goods Shipment

		// Aggregated, so the consignment is saved and deleted together with the header. Its
		// members are expanded inline in the detail view, where the Consignment.* rules and
		// appearances apply.
		[XafDisplayName("Consignment"), ToolTip("Data of goods shipment.")]
		[DetailViewLayout("Tab", LayoutGroupType.SimpleEditorsGroup, 100)]
		[VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[Aggregated]
		[ExpandObjectMembers(ExpandObjectMembers.Always)]
		public AESEXTConsignment Consignment {
			get { return _Consignment; }
			set { SetPropertyValue("Consignment", ref _Consignment, value); }
		}
		#endregion
		#endregion
		#region Status
		// Read-only in the UI and changed through WriteCustomsStatus. A value blocks deletion by
		// the class-level delete rule, and a value with a status code hides Delete.
		[XafDisplayName("CustomsStatus"), ToolTip("Customs Status")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
		[ModelDefault("AllowEdit", "False")]
		[NonCloneable]
		public CustomsStatus CustomsStatus {
			get { return _CustomsStatus; }
			set { SetPropertyValue<CustomsStatus>("CustomsStatus", ref _CustomsStatus, value); }
		}



		#endregion
		#region Other
		// Part of IBillingStatus. It is read-only, shown only in list views, not assigned in this
		// class, and not copied on clone.
		[XafDisplayName("BillingStatus"), ToolTip("Billing Status")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
		[VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[ModelDefault("AllowEdit", "False")]
		[NonCloneable]
		public BillingStatus BillingStatus {
			get { return _BillingStatus; }
			set { SetPropertyValue<BillingStatus>("BillingStatus", ref _BillingStatus, value); }
		}

		#endregion
	}
}
