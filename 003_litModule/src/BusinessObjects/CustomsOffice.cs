/*
 * Stores one customs office as an XPO-persisted code-list record under the CodeList navigation
 * group. Each property writes through SetPropertyValue, which records the change in the session
 * and notifies bound views. Four properties refer to other CustomsOffice records, so offices link
 * to a higher authority, a main office and competent authorities within the same table.
 * DisplayName is computed by the data layer from ReferenceNumber and UsualName and serves as the
 * record's caption.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// DefaultProperty makes DisplayName the caption shown wherever another object references an
    /// office.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("DisplayName")]
    [NavigationItem("CodeList")]
    public class CustomsOffice : BaseExternalMonitoredPersistentObject
    {
        public CustomsOffice(Session session) : base(session) { }
        /// <summary>
        /// Runs once for a newly created object, not for loaded ones. Default values for a new
        /// office belong after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        /// <summary>
        /// XPO evaluates the alias, so it can be used in criteria and sorting as well as read here.
        /// For example, ReferenceNumber AB123456 and UsualName Harbour give "AB123456 - Harbour".
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(ReferenceNumber,' - ',UsualName)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        /// <summary>
        /// Key(false) marks this as a key whose value is not generated, so it must be set before
        /// saving. NonCloneable leaves it empty on a cloned office, so the copy does not repeat the
        /// original's key. Size(8) caps the stored text at eight characters.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("Reference Number")]
        [NonCloneable()]
        [Key(false)]
        [Browsable(true)]
        [Size(8)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                // The name string must match the property exactly, because it is used for change
                // notification.
                SetPropertyValue("ReferenceNumber", ref _ReferenceNumber, value);
            }
        }
        string _ReferenceNumber;



        /// <summary>
        /// Two-character column.
        /// </summary>
        [XafDisplayName("LanguageCode")]
        [ToolTip("Language Code")]
        [Size(2)]
        public string LanguageCode
        {
            get
            {
                return _LanguageCode;
            }
            set
            {
                SetPropertyValue("LanguageCode", ref _LanguageCode, value);
            }
        }
        string _LanguageCode;

        [XafDisplayName("UsualName")]
        [ToolTip("Usual Name")]
        [Size(120)]
        public string UsualName
        {
            get
            {
                return _UsualName;
            }
            set
            {
                SetPropertyValue("UsualName", ref _UsualName, value);
            }
        }
        string _UsualName;

        /// <summary>
        /// These four address fields share one Address group in the left column of the detail view.
        /// </summary>
        [XafDisplayName("StreetAndNumber")]
        [ToolTip("Street And Number")]
        [Size(120)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Address", 1)]
        public string StreetAndNumber
        {
            get
            {
                return _StreetAndNumber;
            }
            set
            {
                SetPropertyValue("StreetAndNumber", ref _StreetAndNumber, value);
            }
        }
        string _StreetAndNumber;

        [XafDisplayName("City")]
        [ToolTip("City")]
        [Size(120)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Address", 1)]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                SetPropertyValue("City", ref _City, value);
            }
        }
        string _City;

        [XafDisplayName("CountryCode")]
        [ToolTip("Country Code")]
        [Size(2)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Address", 1)]
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                SetPropertyValue("CountryCode", ref _CountryCode, value);
            }
        }
        string _CountryCode;

        [XafDisplayName("PostalCode")]
        [ToolTip("Postal Code")]
        [Size(20)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Address", 1)]
        public string PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                SetPropertyValue("PostalCode", ref _PostalCode, value);
            }
        }
        string _PostalCode;

        /// <summary>
        /// Phone, fax and telex share the Contact/tel group; e-mail sits in its own Contact/e-mail
        /// group.
        /// </summary>
        [XafDisplayName("PhoneNumber")]
        [ToolTip("Phone number")]
        [Size(40)]
        [DetailViewLayout("Contact/tel", 2)]
        public string PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                SetPropertyValue("PhoneNumber", ref _PhoneNumber, value);
            }
        }
        string _PhoneNumber;

        /// <summary>
        /// The property name starts in lowercase. The same spelling must be used in
        /// SetPropertyValue and in any criteria that refer to it.
        /// </summary>
        [XafDisplayName("faxNumber")]
        [ToolTip("Telefax number ")]
        [Size(40)]
        [DetailViewLayout("Contact/tel", 2)]
        public string faxNumber
        {
            get
            {
                return _faxNumber;
            }
            set
            {
                SetPropertyValue("faxNumber", ref _faxNumber, value);
            }
        }
        string _faxNumber;

        /// <summary>
        /// These tooltips come from model defaults rather than the ToolTip attribute, so they can
        /// be changed in the application model.
        /// </summary>
        [XafDisplayName("TelexNumber")]
        [ModelDefault("ToolTipTitle", "Telex Number")]
        [ModelDefault("ToolTip", "Telex Number if anybody uses it anymore.")]
        [Size(40)]
        [DetailViewLayout("Contact/tel", 2)]
        public string TelexNumber
        {
            get
            {
                return _TelexNumber;
            }
            set
            {
                SetPropertyValue("TelexNumber", ref _TelexNumber, value);
            }
        }
        string _TelexNumber;

        [XafDisplayName("EmailAddress")]
        [ToolTip("E-mail Address")]
        [Size(120)]
        [DetailViewLayout("Contact/e-mail", 3)]
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                SetPropertyValue("EmailAddress", ref _EmailAddress, value);
            }
        }
        string _EmailAddress;

        /// <summary>
        /// Five-character column.
        /// </summary>
        [XafDisplayName("GeoInfoCode")]
        [ToolTip("Geo Info Code")]
        [Size(5)]
        public string GeoInfoCode
        {
            get
            {
                return _GeoInfoCode;
            }
            set
            {
                SetPropertyValue("GeoInfoCode", ref _GeoInfoCode, value);
            }
        }
        string _GeoInfoCode;

        /// <summary>
        /// Reference to another CustomsOffice row. XPO stores it as a foreign key into this same
        /// table, and it may be left null.
        /// </summary>
        [XafDisplayName("ReferenceNumberHigherAuthority")]
        [ToolTip("Reference Number of Higher Authority")]
        public CustomsOffice ReferenceNumberHigherAuthority
        {
            get
            {
                return _ReferenceNumberHigherAuthority;
            }
            set
            {
                // The generic form keeps the reference typed, and XPO tracks the old and new
                // values for this change.
                SetPropertyValue<CustomsOffice>("ReferenceNumberHigherAuthority", ref _ReferenceNumberHigherAuthority, value);
            }
        }
        CustomsOffice _ReferenceNumberHigherAuthority;

        [XafDisplayName("ReferenceNumberMainOffice")]
        [ToolTip("Reference Number of Main Office")]
        public CustomsOffice ReferenceNumberMainOffice
        {
            get
            {
                return _ReferenceNumberMainOffice;
            }
            set
            {
                SetPropertyValue<CustomsOffice>("ReferenceNumberMainOffice", ref _ReferenceNumberMainOffice, value);
            }
        }
        CustomsOffice _ReferenceNumberMainOffice;

        [XafDisplayName("ReferenceNumberCompetentAuthorityOfEnquiry")]
        [ToolTip("Reference Number of Competent Authority Of Enquiry")]
        public CustomsOffice ReferenceNumberCompetentAuthorityOfEnquiry
        {
            get
            {
                return _ReferenceNumberCompetentAuthorityOfEnquiry;
            }
            set
            {
                SetPropertyValue<CustomsOffice>("ReferenceNumberCompetentAuthorityOfEnquiry", ref _ReferenceNumberCompetentAuthorityOfEnquiry, value);
            }
        }
        CustomsOffice _ReferenceNumberCompetentAuthorityOfEnquiry;

        [XafDisplayName("ReferenceNumberCompetentAuthorityOfRecovery")]
        [ToolTip("Reference Number of Competent Authority Of Recovery")]
        public CustomsOffice ReferenceNumberCompetentAuthorityOfRecovery
        {
            get
            {
                return _ReferenceNumberCompetentAuthorityOfRecovery;
            }
            set
            {
                SetPropertyValue<CustomsOffice>("ReferenceNumberCompetentAuthorityOfRecovery", ref _ReferenceNumberCompetentAuthorityOfRecovery, value);
            }
        }
        CustomsOffice _ReferenceNumberCompetentAuthorityOfRecovery;

        [XafDisplayName("NctsEntryDate")]
        [ToolTip("NctsEntryDate")]
        public DateTime NctsEntryDate
        {
            get
            {
                return _NctsEntryDate;
            }
            set
            {
                SetPropertyValue("NctsEntryDate", ref _NctsEntryDate, value);
            }
        }
        DateTime _NctsEntryDate;

        /// <summary>
        /// Three-character column.
        /// </summary>
        [XafDisplayName("UnLocodeId")]
        [ToolTip("UN Location Code Id")]
        [Size(3)]
        public string UnLocodeId
        {
            get
            {
                return _UnLocodeId;
            }
            set
            {
                SetPropertyValue("UnLocodeId", ref _UnLocodeId, value);
            }
        }
        string _UnLocodeId;


        /// <summary>
        /// Three characters, the same width as UnLocodeId.
        /// </summary>
        [XafDisplayName("RegionCode")]
        [ToolTip("Region Code")]
        [Size(3)]
        public string RegionCode
        {
            get
            {
                return _RegionCode;
            }
            set
            {
                SetPropertyValue("RegionCode", ref _RegionCode, value);
            }
        }
        string _RegionCode;

        /// <summary>
        /// Free text of up to 40 characters, not a reference to another office record.
        /// </summary>
        [XafDisplayName("NearestOffice")]
        [ToolTip("Nearest Office")]
        [Size(40)]
        public string NearestOffice
        {
            get
            {
                return _NearestOffice;
            }
            set
            {
                SetPropertyValue("NearestOffice", ref _NearestOffice, value);
            }
        }
        string _NearestOffice;

    }
}
