/*
 * Stores settings for fiscalisation, GSI and eDelivery: a fiscal certificate with its password,
 * office and device codes and a test switch; a tax-on-payment flag; GSI login data; free-text
 * business data; and an eDelivery provider with login, certificate, thumbprint, API key, test
 * switch and a choice of documents fiscalised by the IT provider. Every property is a persistent
 * XPO field written through SetPropertyValue, so no field depends on another and they can be set
 * in any order. Attributes sort the fields into detail-view groups and hide every one of them from
 * list and lookup views.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Satisfies its four interfaces through its public properties. It shares IFiscalOU with
    /// OurOrganisationalUnit, which also declares FiscalOfficeCode, so code typed to that interface
    /// can receive either class.
    /// </summary>
    public class OurCompanyG2BData : BaseObject, IFiscalSetup, IFiscalOU, IFiscalDev, IeDeliverySetup
    {
        public OurCompanyG2BData(Session session) : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not when it loads stored ones. It only
        /// runs the base step, so a new record starts with every string and reference null and
        /// every flag false.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Aggregated makes the FileData part of this object: it is edited inside this detail view
        /// and deleted together with it. ExpandObjectMembers.Never keeps its inner fields from
        /// appearing as separate editors, and the filter limits the file picker to .p12 and .pfx
        /// files.
        /// </summary>
        private FileData _FiscalCertificate;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never), FileTypeFilter("Certificate", 1, "*.p12", "*.pfx"), DetailViewLayout("Fiscalisation"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public FileData FiscalCertificate
        {
            get { return _FiscalCertificate; }
            // SetPropertyValue assigns the field and raises the change notification only when the
            // value differs. That marks the object as modified for the next commit and refreshes
            // bound editors; writing the field directly would skip both.
            set { SetPropertyValue<FileData>(nameof(FiscalCertificate), ref _FiscalCertificate, value); }
        }

        /// <summary>
        /// PasswordPropertyText masks the value in the editor. Several fields share the caption
        /// Password, so only the layout group tells the user which one they are editing.
        /// </summary>
        private string _FisCertPwd;
        [PasswordPropertyText(true), ToolTip("Password for access fiscal certificate private key."), DetailViewLayout("Fiscalisation"), XafDisplayName("Password"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string FisCertPwd
        {
            get { return _FisCertPwd; }
            set { SetPropertyValue(nameof(FisCertPwd), ref _FisCertPwd, value); }
        }

        /// <summary>
        /// OurOrganisationalUnit has its own FiscalOfficeCode field, and nothing here keeps the two
        /// values in step.
        /// </summary>
        private string _FiscalOfficeCode;
        [XafDisplayName("FiscalOfficeCode"), ToolTip("Fiscal Office Code"), DetailViewLayout("Fiscalisation"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string FiscalOfficeCode
        {
            get { return _FiscalOfficeCode; }
            set { SetPropertyValue(nameof(FiscalOfficeCode), ref _FiscalOfficeCode, value); }
        }

        private string _FiscalDeviceCode;
        [XafDisplayName("FiscalDeviceCode"), ToolTip("Fiscal Device Code"), DetailViewLayout("Fiscalisation"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string FiscalDeviceCode
        {
            get { return _FiscalDeviceCode; }
            set { SetPropertyValue(nameof(FiscalDeviceCode), ref _FiscalDeviceCode, value); }
        }

        /// <summary>
        /// Independent of GSIModeIsTest and eDeliveryModeIsTest, so each service can be switched to
        /// its test service separately. All three show the caption TestMode and differ only by
        /// their layout group.
        /// </summary>
        private bool _FiscalModeIsTest;
        [XafDisplayName("TestMode"), ToolTip("Send data to fisccal test service."), DetailViewLayout("Fiscalisation"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool FiscalModeIsTest
        {
            get { return _FiscalModeIsTest; }
            set { SetPropertyValue(nameof(FiscalModeIsTest), ref _FiscalModeIsTest, value); }
        }

        /// <summary>
        /// XPO maps the property name to the stored column and nameof ties it to the change
        /// notification, so renaming affects both. It is shown first in the right column of Basic
        /// data. NonCloneable leaves it false on a cloned copy, so the tax-on-payment choice must
        /// be set again there.
        /// </summary>
        private bool _HRObracunPDVPoNaplati;
        [XafDisplayName("TaxOnPayment"), ToolTip("Tax is calculated on fee charged. A taxpayer who applies the method of taxation according to the collected fees must state on the invoice \"Calculation according to the collected fees\" in accordance with the law"), DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0), NonCloneable(), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool HRObracunPDVPoNaplati
        {
            get { return _HRObracunPDVPoNaplati; }
            set { SetPropertyValue(nameof(HRObracunPDVPoNaplati), ref _HRObracunPDVPoNaplati, value); }
        }

        private bool _GSIModeIsTest;
        [XafDisplayName("TestMode"), ToolTip("Send data to GSI test service."), DetailViewLayout("GSI"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool GSIModeIsTest
        {
            get { return _GSIModeIsTest; }
            set { SetPropertyValue(nameof(GSIModeIsTest), ref _GSIModeIsTest, value); }
        }

        /// <summary>
        /// GSIPwd is masked in the editor while GSIUser below is not; nothing requires both to be
        /// filled together.
        /// </summary>
        private string _GSIPwd;
        [PasswordPropertyText(true), ToolTip("Password for access GSI service."), DetailViewLayout("GSI"), XafDisplayName("Password"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string GSIPwd
        {
            get { return _GSIPwd; }
            set { SetPropertyValue(nameof(GSIPwd), ref _GSIPwd, value); }
        }

        private string _GSIUser;
        [XafDisplayName("User"), ToolTip("User name for access GSI service."), DetailViewLayout("GSI"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string GSIUser
        {
            get { return _GSIUser; }
            set { SetPropertyValue(nameof(GSIUser), ref _GSIUser, value); }
        }
        /// <summary>
        /// Each Business data field holds up to 512 characters, because Size raises XPO's default
        /// string length of 100. ModelDefault RowCount sets how many lines the editor shows: 4
        /// here, 2 for CourtRegisterData and 1 for ShareCapital.
        /// </summary>
        private string _AdditionalInfo;
        [XafDisplayName("AdditionalInfo"), ToolTip("Additional information"), DetailViewLayout("Business data"), ModelDefault("RowCount", "4"), Size(512), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string AdditionalInfo
        {
            get { return _AdditionalInfo; }
            set { SetPropertyValue(nameof(AdditionalInfo), ref _AdditionalInfo, value); }
        }
        private string _CourtRegisterData;
        [XafDisplayName("CourtRegisterData"), ToolTip("Court Register Data"), DetailViewLayout("Business data"), ModelDefault("RowCount", "2"), Size(512), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CourtRegisterData
        {
            get { return _CourtRegisterData; }
            set { SetPropertyValue(nameof(CourtRegisterData), ref _CourtRegisterData, value); }
        }
        private string _MembersOfTheBoard;
        [XafDisplayName("MembersOfTheBoard"), ToolTip("Members of the board"), DetailViewLayout("Business data"), ModelDefault("RowCount", "4"), Size(512), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string MembersOfTheBoard
        {
            get { return _MembersOfTheBoard; }
            set { SetPropertyValue(nameof(MembersOfTheBoard), ref _MembersOfTheBoard, value); }
        }
        /// <summary>
        /// Stored as text, not a number, so the amount and currency are kept exactly as typed and
        /// the database cannot sum or compare them.
        /// </summary>
        private string _ShareCapital;
        [XafDisplayName("ShareCapital"), ToolTip("Share Capital"), DetailViewLayout("Business data"), ModelDefault("RowCount", "1"), Size(512), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string ShareCapital
        {
            get { return _ShareCapital; }
            set { SetPropertyValue(nameof(ShareCapital), ref _ShareCapital, value); }
        }
        private string _BankAccounts;
        [XafDisplayName("Accounts"), ToolTip("Accounts"), DetailViewLayout("Business data"), ModelDefault("RowCount", "4"), Size(512), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string BankAccounts
        {
            get { return _BankAccounts; }
            set { SetPropertyValue(nameof(BankAccounts), ref _BankAccounts, value); }
        }

        /// <summary>
        /// The property and its type share the name eDeliveryProvider. C# resolves the identifier
        /// by context, so inside this class it means the property unless a type is expected.
        /// </summary>
        private eDeliveryProvider _eDeliveryProvider;
        [XafDisplayName("Provider"), ToolTip("Provider"), DetailViewLayout("eDelivery"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public eDeliveryProvider eDeliveryProvider
        {
            get { return _eDeliveryProvider; }
            set { SetPropertyValue(nameof(eDeliveryProvider), ref _eDeliveryProvider, value); }
        }

        private string _eDeliveryProviderUserName;
        [XafDisplayName("User"), ToolTip("User name "), DetailViewLayout("eDelivery"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string eDeliveryProviderUserName
        {
            get { return _eDeliveryProviderUserName; }
            set { SetPropertyValue(nameof(eDeliveryProviderUserName), ref _eDeliveryProviderUserName, value); }
        }

        /// <summary>
        /// This field and eDeliveryProviderCertificatePassword both carry the caption Password in
        /// the same eDelivery group, so only their tooltips tell them apart in the view.
        /// </summary>
        private string _eDeliveryProviderPassword;
        [PasswordPropertyText(true), ToolTip("eDelivery provider password"), DetailViewLayout("eDelivery"), XafDisplayName("Password"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string eDeliveryProviderPassword
        {
            get { return _eDeliveryProviderPassword; }
            set { SetPropertyValue(nameof(eDeliveryProviderPassword), ref _eDeliveryProviderPassword, value); }
        }

        private string _eDeliveryProviderCertificatePassword;
        [PasswordPropertyText(true), ToolTip("Certificate password"), DetailViewLayout("eDelivery"), XafDisplayName("Password"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string eDeliveryProviderCertificatePassword
        {
            get { return _eDeliveryProviderCertificatePassword; }
            set { SetPropertyValue(nameof(eDeliveryProviderCertificatePassword), ref _eDeliveryProviderCertificatePassword, value); }
        }

        /// <summary>
        /// Has the same aggregation and .p12/.pfx filter as FiscalCertificate but is a separate
        /// file, so fiscalisation and eDelivery can use different certificates. Deleting this
        /// object deletes both files.
        /// </summary>
        private FileData _eDeliveryProviderCertificate;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never), FileTypeFilter("Certificate", 1, "*.p12", "*.pfx"), DetailViewLayout("eDelivery"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public FileData eDeliveryProviderCertificate
        {
            get { return _eDeliveryProviderCertificate; }
            set { SetPropertyValue<FileData>(nameof(eDeliveryProviderCertificate), ref _eDeliveryProviderCertificate, value); }
        }


        /// <summary>
        /// Entered by hand, not computed from eDeliveryProviderCertificate. Replacing the
        /// certificate file leaves the old thumbprint in place until someone edits it.
        /// </summary>
        private string _eDeliveryProviderCertificateThumbprint;
        [XafDisplayName("Thumbprint"), ToolTip("Certificate thumbprint"), DetailViewLayout("eDelivery"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string eDeliveryProviderCertificateThumbprint
        {
            get { return _eDeliveryProviderCertificateThumbprint; }
            set { SetPropertyValue(nameof(eDeliveryProviderCertificateThumbprint), ref _eDeliveryProviderCertificateThumbprint, value); }
        }


        /// <summary>
        /// Allows 512 characters in a one-line editor. The other eDelivery strings have no Size
        /// attribute, so they keep XPO's default length of 100.
        /// </summary>
        private string _eDeliveryProviderApiKey;
        [XafDisplayName("ApiKey"), ToolTip("Api key"), DetailViewLayout("eDelivery"), ModelDefault("RowCount", "1"), Size(512), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string eDeliveryProviderApiKey
        {
            get { return _eDeliveryProviderApiKey; }
            set { SetPropertyValue(nameof(eDeliveryProviderApiKey), ref _eDeliveryProviderApiKey, value); }
        }

        private bool _eDeliveryModeIsTest;
        [XafDisplayName("TestMode"), ToolTip("Send data to eDelivery test service."), DetailViewLayout("eDelivery"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool eDeliveryModeIsTest
        {
            get { return _eDeliveryModeIsTest; }
            set { SetPropertyValue(nameof(eDeliveryModeIsTest), ref _eDeliveryModeIsTest, value); }
        }

        /// <summary>
        /// It sits in the eDelivery layout group although its name refers to fiscalisation, so that
        /// is where it appears in the detail view.
        /// </summary>
        private F2FiscalisationByITProvider _F2FiscalisationByITProvider;
        [XafDisplayName("F2FiscalisationByITProvider"), ToolTip("Define documents fiscalised by IT provider. "), DetailViewLayout("eDelivery"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public F2FiscalisationByITProvider F2FiscalisationByITProvider
        {
            get { return _F2FiscalisationByITProvider; }
            set { SetPropertyValue(nameof(F2FiscalisationByITProvider), ref _F2FiscalisationByITProvider, value); }
        }
    }
}
