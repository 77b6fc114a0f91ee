/*
 * Defines a persistent contact person record that holds a person's names, national identifier,
 * phone number and email address, and links it to one Party. Each setter goes through
 * SetPropertyValue, so the session tracks changes. A persistent alias builds the display name that
 * lookups show.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo.Metadata;

using lit.Module.Validation;

namespace lit.Module.BusinessObjects {
    /// <summary>
    /// The record appears under the "Other" navigation group. DisplayName is its default caption,
    /// so references to a contact person show the combined name.
    /// </summary>
    [NavigationItem("Other")]
    [DefaultProperty("DisplayName")]
    [ImageName("employees")]
    public class ContactPerson : BaseObject {
        private string _FirstName;
        private string _MiddleName;
        private string _LastName;
        private string _NatId;
        private string _PhoneNumber;
        private string _EmailAddress;
        private Party _Party;

        public ContactPerson(Session session)
            : base(session) {
        }

        /// <summary>
        /// Only the base initialisation runs. Defaults for newly created contacts would be set
        /// here, after the base call.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// The database evaluates the alias expression, so DisplayName can be used in criteria and
        /// sorting. MiddleName is left out: "Ana", "Marija", "Horvat" gives "Ana Horvat". It is
        /// shown only in lookup lists.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(true)]
        [PersistentAlias("concat(FirstName,' ',LastName)")]
        public string DisplayName {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        public string FirstName {
            get { return _FirstName; }
            set { SetPropertyValue(nameof(FirstName), ref _FirstName, value); }
        }

        public string MiddleName {
            get { return _MiddleName; }
            set { SetPropertyValue(nameof(MiddleName), ref _MiddleName, value); }
        }

        public string LastName {
            get { return _LastName; }
            set { SetPropertyValue(nameof(LastName), ref _LastName, value); }
        }

        /// <summary>
        /// The NatId format rule runs when the object is saved, so a value that fails it stops the
        /// save rather than the edit.
        /// </summary>
        [RuleNatIdFormat(DefaultContexts.Save)]
        public string NatId {
            get { return _NatId; }
            set { SetPropertyValue(nameof(NatId), ref _NatId, value); }
        }

        public string PhoneNumber {
            get { return _PhoneNumber; }
            set { SetPropertyValue(nameof(PhoneNumber), ref _PhoneNumber, value); }
        }

        public string EmailAddress {
            get { return _EmailAddress; }
            set { SetPropertyValue(nameof(EmailAddress), ref _EmailAddress, value); }
        }

        /// <summary>
        /// XPO pairs this reference with the Party-side collection that carries the same
        /// association name, so the two names must stay identical.
        /// </summary>
        [Association("Party - ContactPerson")]
        public Party Party {
            get { return _Party; }
            set { SetPropertyValue(nameof(Party), ref _Party, value); }
        }
    }
}
