/*
 * Defines a persisted XPO business object for an arrival notification, together with the XAF
 * validation and appearance rules that govern it. When a new instance is created, it builds its
 * own aggregated goods shipment in the same session and links that shipment back to itself. It
 * also stamps the issue date and copies company, employee, organisational unit and issue place
 * from the current user's business environment. The class-level rules mostly test goods-shipment
 * location fields against the location qualifier code and raise save-time warnings. The customs
 * status, set through WriteCustomsStatus, controls whether the record can be deleted.
 */
#region using

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using Model = DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo.Metadata;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Xml.Serialization;

#endregion

namespace lit.Module.BusinessObjects.AES.ARR
{
    // The delete rule requires CustomsStatus to be null, and the Delete action is hidden once a
    // status with a non-empty code is attached. NP007 applies only when StoringFlag is true, and
    // then warns unless the border transport mode code is '1' or '4'. Each C0394 rule compares
    // "field is empty" with "qualifier is not its letter", so the two must agree. For example,
    // qualifier 'V' with an office set gives false == false and passes, while qualifier 'U' with
    // an office set gives false == true and warns. Address and GNSS rules also require their parts
    // to be all filled or all empty.
    [DefaultProperty("LRN")] [NavigationItemAttribute("AES")] [XafDisplayName("Notification of Arrival")]
    [RuleCriteria("AESARR-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = true)]
    [Appearance("AESARR-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
    [RuleCriteria("AESARR-NP007-hd-1", DefaultContexts.Save, "GoodsShipment.ModeOfTransportAtTheBorder.Code in ('1','4')", Name = "NP007", CustomMessageTemplate = "Robu je moguće skladištiti prije izlaza samo u slučaju kada je navedena vrsta prijevoza na granici zračni ili pomorski promet.", UsedProperties="StoringFlag", TargetCriteria = "StoringFlag", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]

	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsCustomsOffice", DefaultContexts.Save, " IsNull(GoodsShipment.LocationOfGoodsCustomsOffice) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'V')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'V', obavezan je unos Carinskog ureda, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsCustomsOffice", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsUN_LOCODE", DefaultContexts.Save, " IsNull(GoodsShipment.LocationOfGoodsUN_LOCODE) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'U')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'U', obavezan je unos UNLOCODE, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsUN_LOCODE", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsGNSS", DefaultContexts.Save, " (IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSLatitude) == IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSLongitude)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSLatitude) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'W'))", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'W', obavezan je unos zemljopisne dužine i širine, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsGNSSLongitude, GoodsShipment.LocationOfGoodsGNSSLatitude", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsGNSSEconomicOperator", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSEconomicOperator) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'X')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'X', obavezan je unos gospodarskog subjekta, inače se ne smije koristiti.", UsedProperties = " GoodsShipment.LocationOfGoodsGNSSEconomicOperator", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsAuthorisationNumber", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsAuthorisationNumber) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Y')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'Y', obavezan je unos odobrenja, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsAuthorisationNumber", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsAddress", DefaultContexts.Save, "(IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber)==IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressPostcode)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) == IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressCity)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) == IsNull(GoodsShipment.LocationOfGoodsAddressCountry)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Z'))", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'Z', obavezan je unos adrese, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsAddressStreetAndNumber,GoodsShipment.LocationOfGoodsAddressPostcode,GoodsShipment.LocationOfGoodsAddressCity,GoodsShipment.LocationOfGoodsAddressCountry", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
	[RuleCriteria("AESARR-C0394-hdr-gd-LocationOfGoodsPostcodeAddress", DefaultContexts.Save, " (IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber)==IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressPostcode))AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber) == IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressCountry)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'T'))", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'T', obavezan je unos poštanske adrese, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber, GoodsShipment.LocationOfGoodsPostcodeAddressPostcode, GoodsShipment.LocationOfGoodsPostcodeAddressCountry", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]


	[RuleCriteria("AESARR-C0671-hdr-gd-LocationOfGoodsAdditionalIdentifier", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsAdditionalIdentifier)", Name = "C0671", CustomMessageTemplate = "Ako je kvalifikator lokacije različit 'Y' ili 'X', dodatna oznaka se ne smije koristiti.", TargetCriteria = "Not GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')", UsedProperties = "GoodsShipment.LocationOfGoodsAdditionalIdentifier", ResultType = ValidationResultType.Warning)]

	[Appearance("AESARR-C0394-hdr-gd-LocationOfGoodsCustomsOffice", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsCustomsOffice", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'V' && IsNull(GoodsShipment.LocationOfGoodsCustomsOffice)", Visibility = ViewItemVisibility.Hide)]
	[Appearance("AESARR-C0394-hdr-gd-LocationOfGoodsUN_LOCODE", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsUN_LOCODE", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'U' && IsNull(GoodsShipment.LocationOfGoodsUN_LOCODE)", Visibility = ViewItemVisibility.Hide)]
	[Appearance("AESARR-C0394-hdr-gd-LocationOfGoodsGNSS", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsGNSSLatitude,GoodsShipment.LocationOfGoodsGNSSLongitude", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'W' && IsNull(GoodsShipment.LocationOfGoodsGNSSLatitude) && IsNull(GoodsShipment.LocationOfGoodsGNSSLongitude)", Visibility = ViewItemVisibility.Hide)]
	[Appearance("AESARR-C0394-hdr-gd-LocationOfGoodsGNSSEconomicOperator", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsGNSSEconomicOperator", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'X' && IsNull(GoodsShipment.LocationOfGoodsGNSSEconomicOperator)", Visibility = ViewItemVisibility.Hide)]
	[Appearance("AESARR-C0394-hdr-gd-LocationOfGoodsAuthorisationNumber", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsAuthorisationNumber", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Y' && IsNull(GoodsShipment.LocationOfGoodsAuthorisationNumber)", Visibility = ViewItemVisibility.Hide)]
	[Appearance("AESARR-C0394-hdr-gd-LocationOfGoodsAddress", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsAddressStreetAndNumber,GoodsShipment.LocationOfGoodsAddressPostcode,GoodsShipment.LocationOfGoodsAddressCity,GoodsShipment.LocationOfGoodsAddressCountry", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNull(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) && IsNull(GoodsShipment.LocationOfGoodsAddressPostcode) && IsNull(GoodsShipment.LocationOfGoodsAddressCity) && IsNull(GoodsShipment.LocationOfGoodsAddressCountry)", Visibility = ViewItemVisibility.Hide)]
	[Appearance("AESARR-C0671-hdr-gd-LocationOfGoodsAdditionalIdentifier", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsAdditionalIdentifier", Criteria = "Not (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')) && IsNull(GoodsShipment.LocationOfGoodsAdditionalIdentifier)", Visibility = ViewItemVisibility.Hide)]

	public class AESARRHeader : BaseObject, ICustomsDocument
	{
        #region Fields
        // Backing fields for the persistent properties below; they are written only through
        // SetPropertyValue so that XPO tracks the change and raises property-changed
        // notifications.
        SecuritySystemUser _Owner;
        OurCompany _Company;
        OurEmployee _Employee;
        OurOrganisationalUnit _OrganisationalUnit;
        string _OurReferenceNumber;
        System.DateTime _IssueDate;
        string _IssuePlace;
        string _MRN;
		DateTime _ArrivalNotificationDateAndTime;
		string _ArrivalNotificationPlace;
        bool _StoringFlag;
        bool _DiscrepanciesExist;
		CustomsOffice _CustomsOfficeOfExitActual;
		AESARRGoodsShipment _GoodsShipment;
        double _GrossMass;
        double _NetMass;
        int _NumberOfPackages;
        CustomsStatus _CustomsStatus;
        #endregion

        // XPO passes the session that loads or creates the object; all referenced objects must
        // live in this same session.
        public AESARRHeader(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
        // Runs only when a new object is created, not when an existing one is loaded, so these
        // defaults never overwrite stored data.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The environment may be null, for example when no user context exists, so every use
            // below is guarded and the related properties simply stay null.
            CurrentUserBusinessEnvironment CurrentBusinessEnvironment= litModule.CurrentUserBusinessEnvironmentObject;
            // The shipment is created in this object's Session so it is committed in the same unit
            // of work as the header; the class-level rules dereference GoodsShipment and rely on
            // it being present.
            GoodsShipment = new AESARRGoodsShipment(Session);
			// Sets the back reference so the shipment knows its owning header; without it the
			// shipment would be saved unattached.
			GoodsShipment.Header = this;



			// Uses local time, not UTC, and the property is NonCloneable, so a copy gets a fresh
			// date from its own construction rather than this value.
			IssueDate = System.DateTime.Now;
            if (CurrentBusinessEnvironment != null)
            {
				// The null-conditional check covers both a missing company and missing basic data;
				// in either case IssuePlace stays null instead of throwing.
				if (CurrentBusinessEnvironment.Company?.BasicData != null)
				{
					IssuePlace = CurrentBusinessEnvironment.Company.BasicData.CityName;

				}
                if (CurrentBusinessEnvironment.Employee != null)
                {
                    // Re-fetches by Oid in this object's Session because the environment object
                    // may belong to another session, and XPO rejects references to objects from a
                    // different session.
                    Employee = Session.GetObjectByKey<OurEmployee>(CurrentBusinessEnvironment.Employee.Oid);
                }
                if (CurrentBusinessEnvironment.Company != null)
                {
                    // Same session re-fetch as for Employee; if the key is not found in this
                    // session, GetObjectByKey returns null and Company stays unset.
                    Company = Session.GetObjectByKey<OurCompany>(CurrentBusinessEnvironment.Company.Oid);
                }
                if (CurrentBusinessEnvironment.OrganisationalUnit != null)
                {
                    // Same session re-fetch for the organisational unit, guarded separately so
                    // that a missing unit does not block the company and employee defaults.
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(CurrentBusinessEnvironment.OrganisationalUnit.Oid);
                }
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

        // Assigns through the property, not the field, so change tracking and the status-based
        // appearance and delete rules react immediately; passing null clears the status and lets
        // the delete rule pass again.
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        #region document properties
        // Hidden in every view and excluded from cloning, so a cloned document does not inherit
        // the source's owner; it is not set anywhere in this class.
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Owner"), ToolTip("Current object owner."), DetailViewLayout(LayoutColumnPosition.Left, DetailViewLayoutGroupId.Footer)]
        [NonCloneable]
        public SecuritySystemUser Owner
        {
            get { return _Owner; }
            set { SetPropertyValue<SecuritySystemUser>("Owner", ref _Owner, value); }
        }
        // Filled in AfterConstruction from the business environment; NonCloneable keeps a copy
        // from carrying over the original's company instead of its own defaults.
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Company"), ToolTip("Company which owns this document."), DetailViewLayout(LayoutColumnPosition.Right, DetailViewLayoutGroupId.Footer)]
        [NonCloneable]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue<OurCompany>("Company", ref _Company, value); }
        }
        // Filled in AfterConstruction from the environment employee, re-fetched into this session;
        // hidden in all views.
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Employee"), ToolTip("Employee in company which owns this document."), DetailViewLayout(LayoutColumnPosition.Left, DetailViewLayoutGroupId.Footer)]
        [NonCloneable]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue<OurEmployee>("Employee", ref _Employee, value); }
        }
        // Filled in AfterConstruction from the environment organisational unit; hidden in all
        // views and not cloned.
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit"), ToolTip("Organisational Unit of company which owns this document."), DetailViewLayout(LayoutColumnPosition.Right, DetailViewLayoutGroupId.Footer)]
        [NonCloneable]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue<OurOrganisationalUnit>("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }

        //Reference Numbers
		[DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", Index = 0)]
		[XafDisplayName("OurReferenceNumber"), ToolTip("Our reference number"), Index(0)]
		public string OurReferenceNumber
        {
            // A free-text internal reference with no validation; it shares the ReferenceNumbers
            // layout group with MRN and is ordered by Index.
            get { return _OurReferenceNumber; }
            set { SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value); }
        }
        [XafDisplayName("IssueDate"), ToolTip("Date when this document was created."), VisibleInLookupListView(true), NonCloneable]
        public System.DateTime IssueDate
        {
            get { return _IssueDate; }
            // Defaults to the construction time; the user can still edit it, because it has no
            // AllowEdit restriction.
            set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
        }
        [XafDisplayName("IssuePlace"), ToolTip("Place where this document was created."), VisibleInLookupListView(true)]
        public string IssuePlace
        {
            get { return _IssuePlace; }
            // Defaults to the company's city name when available; otherwise it stays null.
            set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
        }
        // Size(18) limits the stored column to 18 characters, and the Error-level required rule
        // blocks saving when the value is empty.
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", Index = 0)]
        [XafDisplayName("MRN"), ToolTip("Movement reference number (MRN)"), Index(2)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [NonCloneable, Size(18)]
		public string MRN
        {
            get { return _MRN; }
            set { SetPropertyValue("MRN", ref _MRN, value); }
        }

		// Shown with the general date and long time format "G"; the required rule is only a
		// Warning, so it does not block saving.
		[XafDisplayName("Date of arrival"), ToolTip("Arrival notification date and time"), VisibleInLookupListView(true), NonCloneable]
		[Model.ModelDefault("DisplayFormat", "{0:G}"), Model.ModelDefault("EditMask", "G")]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public System.DateTime ArrivalNotificationDateAndTime
		{
			get { return _ArrivalNotificationDateAndTime; }
			set { SetPropertyValue("ArrivalNotificationDateAndTime", ref _ArrivalNotificationDateAndTime, value); }
		}
		// Plain text place of arrival with no validation or default value.
		[XafDisplayName("ArrivalNotificationPlace"), ToolTip("Arrival notification place"), VisibleInLookupListView(true)]
		public string ArrivalNotificationPlace
		{
			get { return _ArrivalNotificationPlace; }
			set { SetPropertyValue("ArrivalNotificationPlace", ref _ArrivalNotificationPlace, value); }
		}

		// Defaults to false; setting it to true activates the NP007 rule, whose TargetCriteria is
		// this flag.
		[XafDisplayName("StoringFlag"), ToolTip("Storing flag"), Index(0), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		public bool StoringFlag
		{
			get { return _StoringFlag; }
			set { SetPropertyValue("StoringFlag", ref _StoringFlag, value); }
		}
		// A plain boolean marker with no rules attached in this class; it defaults to false.
		[XafDisplayName("DiscrepanciesExist"), ToolTip("Discrepancies exist"), Index(0), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		public bool DiscrepanciesExist
		{
			get { return _DiscrepanciesExist; }
			set { SetPropertyValue("DiscrepanciesExist", ref _DiscrepanciesExist, value); }
		}




		//Authorisation
		[XafDisplayName("Authorisation"), ToolTip("Authorisation"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), Aggregated, Association("AESARRHeader - AESARRAuthorisation")]
		public XPCollection<AESARRAuthorisation> Authorisation
		{
			// GetCollection builds the collection lazily from the named association; Aggregated
			// makes the authorisations part of this document, so they are deleted with it.
			get { return GetCollection<AESARRAuthorisation>("Authorisation"); }
		}

		//CUSTOMS OFFICE OF EXIT (ACTUAL)
		[DetailViewLayout(LayoutColumnPosition.Left, "Customs", Index = 0)]
		[XafDisplayName("CustomsOfficeOfExitActual"), ToolTip("CUSTOMS OFFICE OF EXIT (ACTUAL)"), Index(1), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
		public CustomsOffice CustomsOfficeOfExitActual
		{
			// The Error-level required rule blocks saving until an actual exit customs office is
			// chosen.
			get { return _CustomsOfficeOfExitActual; }
			set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfExitActual", ref _CustomsOfficeOfExitActual, value); }
		}

		//GoodsShipment
		[XafDisplayName("GoodsShipment"), ToolTip("Data of goods shipment."), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), ExpandObjectMembers(ExpandObjectMembers.Always)]
		[DetailViewLayout("Tab", LayoutGroupType.TabPage, 100)]
		[Aggregated]
		public AESARRGoodsShipment GoodsShipment
		{
			// Aggregated, and shown expanded in its own tab, so its members appear inline in the
			// header's detail view; this is what lets the class-level appearance rules target
			// GoodsShipment.* items.
			get { return _GoodsShipment; }
			set { SetPropertyValue<AESARRGoodsShipment>("GoodsShipment", ref _GoodsShipment, value); }
		}

		// Read-only and hidden in all views; nothing in this class computes it, so it holds
		// whatever value is assigned from outside.
		[Model.ModelDefault("AllowEdit", "False")]
		[XafDisplayName("GrossMass"), ToolTip("Gross Mass")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals", Index = 0)]
		public double GrossMass
		{
			get { return _GrossMass; }
			set { SetPropertyValue("GrossMass", ref _GrossMass, value); }
		}
		// Read-only and hidden like GrossMass; it is stored as a double with no rounding or range
		// check here.
		[Model.ModelDefault("AllowEdit", "False")]
		[XafDisplayName("NetMass"), ToolTip("Netto Mass")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals", Index = 0)]
		public double NetMass
		{
			get { return _NetMass; }
			set { SetPropertyValue("NetMass", ref _NetMass, value); }
		}
		// The edit mask "d" formats it as an integer; it is read-only, hidden, and not computed
		// within this class.
		[Model.ModelDefault("AllowEdit", "False"), Model.ModelDefault("EditMask", "d")]
		[XafDisplayName("NumberOfPackages"), ToolTip("NumberOfPackages")]
		[VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
		[DetailViewLayout(LayoutColumnPosition.Right, "Totals", Index = 0)]
		public int NumberOfPackages
		{
			get { return _NumberOfPackages; }
			set { SetPropertyValue("NumberOfPackages", ref _NumberOfPackages, value); }
		}

		//Customs Status
		[Model.ModelDefault("AllowEdit", "False")]
		[DetailViewLayout(LayoutColumnPosition.Right, "Status", Index = 0)]
		[XafDisplayName("CustomsStatus"), ToolTip("Customs Status")]
		[NonCloneable]
		public CustomsStatus CustomsStatus
		{
			get { return _CustomsStatus; }
			set { SetPropertyValue<CustomsStatus>("CustomsStatus", ref _CustomsStatus, value); }
		}

		#endregion
	}

}
