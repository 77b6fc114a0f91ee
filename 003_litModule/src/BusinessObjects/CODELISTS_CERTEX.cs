/*
 * Persists an application user that extends the permission-policy user with a courtesy title, name
 * parts and links to an employee, company and organisational unit, and keeps two fixed static code
 * arrays in a separate class. Every user property writes through SetPropertyValue, so the owning
 * XPO session records each change before the object is saved.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;
using ExpressApp = DevExpress.ExpressApp;
using XafList = DevExpress.Xpo.XPCollection<lit.Module.BusinessObjects.TAXUDCodeList>;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Listed under the Settings navigation group; it is constructed only with a Session, which XPO
    /// needs to load and save it.
    /// </summary>
    [DefaultClassOptions]
    [NavigationItem("Settings")]
    public class AppUser : PermissionPolicyUser
    {
        public AppUser(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); // place your initialization code here
        }

        private TitleOfCourtesy _TitleOfCourtesy;
        private string _FirstName;
        private string _MiddleName;
        private string _LastName;
        private OurEmployee _Employee;
        private OurCompany _Company;
        private OurOrganisationalUnit _OrganisationalUnit;

        /// <summary>
        /// Setting through SetPropertyValue raises the change notification and marks the object
        /// modified; writing the backing field directly would leave the change unsaved and the UI
        /// stale.
        /// </summary>
        public TitleOfCourtesy TitleOfCourtesy { get { return _TitleOfCourtesy; } set { SetPropertyValue<TitleOfCourtesy>(nameof(TitleOfCourtesy), ref _TitleOfCourtesy, value); } }
        public string FirstName { get { return _FirstName; } set { SetPropertyValue<string>(nameof(FirstName), ref _FirstName, value); } }
        public string MiddleName { get { return _MiddleName; } set { SetPropertyValue<string>(nameof(MiddleName), ref _MiddleName, value); } }
        public string LastName { get { return _LastName; } set { SetPropertyValue<string>(nameof(LastName), ref _LastName, value); } }
        public OurEmployee Employee { get { return _Employee; } set { SetPropertyValue<OurEmployee>(nameof(Employee), ref _Employee, value); } }
        public OurCompany Company { get { return _Company; } set { SetPropertyValue<OurCompany>(nameof(Company), ref _Company, value); } }
        public OurOrganisationalUnit OrganisationalUnit { get { return _OrganisationalUnit; } set { SetPropertyValue<OurOrganisationalUnit>(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); } }

    }

    class CERTEX
    {
        public CERTEX() { }

        /// <summary>
        /// Twelve codes held in a static array that is shared across the application; addref below
        /// holds fourteen.
        /// </summary>
        public static string[] suppdoc = new string[] { "C057", "C079", "C082", "C085", "C640", "C644", "C678", "L049", "L050", "L065", "L100", "N853" };
        public static string[] addref = new string[] { "Y120", "Y121", "Y123", "Y125", "Y138", "Y152", "Y154", "Y163", "Y797", "Y798", "Y799", "Y951", "Y972", "Y986" };

    }
}
