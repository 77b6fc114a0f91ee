/*
 * Stores an employee: name parts, a national ID checked on save, contact data, a fiscal operator
 * code and the company the person works for. DisplayName is computed from the first and last name
 * and is the default caption, shown only in lookup lists. Every other property is a persistent
 * field written through SetPropertyValue.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using lit.Module.Validation;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.BusinessObjects
{
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    [DefaultProperty(nameof(DisplayName))]
    [ImageName("employees")]
    public class OurEmployee : BaseObject, IFiscalOperater
    {
        public OurEmployee(Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// PersistentAlias gives DisplayName no column of its own; EvaluateAlias evaluates the
        /// concat expression for this object, and the same expression can be used in database
        /// criteria. MiddleName is left out, so FirstName A, MiddleName B and LastName C show as "A
        /// C".
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(true)]
        [PersistentAlias("concat(FirstName,' ',LastName)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }

        private string _FirstName;
        public string FirstName
        {
            get { return _FirstName; }
            set { SetPropertyValue(nameof(FirstName), ref _FirstName, value); }
        }

        private string _MiddleName;
        public string MiddleName
        {
            get { return _MiddleName; }
            set { SetPropertyValue(nameof(MiddleName), ref _MiddleName, value); }
        }

        private string _LastName;
        public string LastName
        {
            get { return _LastName; }
            set { SetPropertyValue(nameof(LastName), ref _LastName, value); }
        }

        private string _NatId;
        /// <summary>
        /// The rule runs in the Save context, so a value that fails RuleNatIdFormat can be typed
        /// and held in memory but is rejected when the object is saved.
        /// </summary>
        [RuleNatIdFormat(DefaultContexts.Save)]
        public string NatId
        {
            get { return _NatId; }
            set { SetPropertyValue(nameof(NatId), ref _NatId, value); }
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

        /// <summary>
        /// Kept for each employee, separately from the office and device codes on the company's G2B
        /// data and on organisational units.
        /// </summary>
        private string _FiscalOperatorCode;
        public string FiscalOperatorCode
        {
            get { return _FiscalOperatorCode; }
            set { SetPropertyValue(nameof(FiscalOperatorCode), ref _FiscalOperatorCode, value); }
        }

        private OurCompany _Company;
        /// <summary>
        /// The association name must match the collection end on OurCompany. Setting Company
        /// through SetPropertyValue lets XPO update that company's collection of employees as well.
        /// </summary>
        [Association("OurCompany-OurEmployee"), XafDisplayName("Company"), ToolTip("Company in which is employed")]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue(nameof(Company), ref _Company, value); }
        }
    }
}
