/*
 * Stores an organisational unit: a name, a postal address split into street, building number,
 * postal zone, city and country, an accounting code, a home customs office, a fiscal office code,
 * contact data and the owning company. Every property is a persistent field set through
 * SetPropertyValue with no logic linking them, and the class appears under the Settings navigation
 * group.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.BusinessObjects
{
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [ImageName("business-affiliate-network")]
    public class OurOrganisationalUnit : BaseObject, IFiscalOU
    {
        public OurOrganisationalUnit(Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Size(100) equals XPO's default string length, so Name and AccntCode have the same
        /// 100-character limit as the strings here that carry no Size attribute.
        /// </summary>
        private string _Name;
        [Size(100)]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue(nameof(Name), ref _Name, value); }
        }

        /// <summary>
        /// The address parts are separate strings with no validation. BuildingNumber and PostalZone
        /// are text, so leading zeros and letters are kept as entered.
        /// </summary>
        private string _StreetName;
        public string StreetName
        {
            get { return _StreetName; }
            set { SetPropertyValue(nameof(StreetName), ref _StreetName, value); }
        }
        private string _BuildingNumber;
        public string BuildingNumber
        {
            get { return _BuildingNumber; }
            set { SetPropertyValue(nameof(BuildingNumber), ref _BuildingNumber, value); }
        }
        private string _PostalZone;
        public string PostalZone
        {
            get { return _PostalZone; }
            set { SetPropertyValue(nameof(PostalZone), ref _PostalZone, value); }
        }
        private string _CityName;

        public string CityName
        {
            get { return _CityName; }
            set { SetPropertyValue(nameof(CityName), ref _CityName, value); }
        }
        private Country _Country;

        public Country Country
        {
            get { return _Country; }
            set { SetPropertyValue(nameof(Country), ref _Country, value); }
        }


        private string _AccntCode;
        [Size(100)]
        public string AccntCode
        {
            get { return _AccntCode; }
            set { SetPropertyValue(nameof(AccntCode), ref _AccntCode, value); }
        }

        /// <summary>
        /// Holds a reference to a CustomsOffice object rather than a code string, so changes to
        /// that object show up in every unit that points to it.
        /// </summary>
        private CustomsOffice _HomeCustomsOffice;
        [Size(100)]
        public CustomsOffice HomeCustomsOffice
        {
            get { return _HomeCustomsOffice; }
            set { SetPropertyValue(nameof(HomeCustomsOffice), ref _HomeCustomsOffice, value); }
        }

        /// <summary>
        /// OurCompanyG2BData, which also implements IFiscalOU, has a field with the same name; the
        /// two values are stored separately and are not shared.
        /// </summary>
        private string _FiscalOfficeCode;
        public string FiscalOfficeCode
        {
            get { return _FiscalOfficeCode; }
            set { SetPropertyValue(nameof(FiscalOfficeCode), ref _FiscalOfficeCode, value); }
        }

        private string _PhoneNumber;
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { SetPropertyValue(nameof(PhoneNumber), ref _PhoneNumber, value); }
        }

        private string _EmailAddress;
        public string EmailAddress
        {
            get { return _EmailAddress; }
            set { SetPropertyValue(nameof(EmailAddress), ref _EmailAddress, value); }
        }
        private OurCompany _Company;
        /// <summary>
        /// The association name pairs this reference with the collection of units on OurCompany.
        /// Renaming it on only one side breaks the link XPO maintains between them.
        /// </summary>
        [Association("OurCompany-OurOrganisationalUnit")]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue(nameof(Company), ref _Company, value); }
        }


    }

}
