/*
 * Defines a persistent cash register transaction, a payment or withdrawal, for an XAF/XPO
 * application, plus a small non-persistent LinkedRecord helper. A new record gets its defaults in
 * AfterConstruction: the current user's employee, company and organisational unit, the issue place
 * and date, the EUR currency, a cash register and the Payment type. When the record is saved
 * without a reference number, OnSaving calls GenerateReferenceNumber. That method builds a
 * sequence key from the selected cash register's format strings, asks a SequenceIdGenerator for
 * the next number and formats that number into ReferenceNumber.
 */
using System;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using System.Collections.Generic;
using DevExpress.ExpressApp;
using lit.Module.Generators;

namespace lit.Module.BusinessObjects.Sales {
    [NavigationItem("Commercial")]
    [XafDisplayName("Cash register transaction")]
    [DefaultClassOptions]
    [DefaultProperty("ReferenceNumber")]
    public class CashRegisterTransaction : BaseObject {
        // Fields...
        SequenceIdGenerator ReferenceNumberGenerator;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private String _OurReferenceNumber;
        private CashRegister _CashRegister;
        private TransactionType _Transaction;
        private String _ReferenceNumber;
        private DateTime _IssueDate;
        private String _IssuePlace;
        private String _Purpose;
        private String _Party;
        private String _Note;
        private Currency _Currency;
        private Decimal _Amount;

        public CashRegisterTransaction(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The current user's business environment may be null, for example with no logged-in
            // context; then only the date, currency, cash register and type defaults below are
            // applied.
            CurrentUserBusinessEnvironment Cube = litModule.CurrentUserBusinessEnvironmentObject;
            IssueDate = DateTime.Now;
            if (Cube != null) {
                // Each reference is reloaded by Oid in this record's own Session rather than
                // assigned directly, because XPO references must point to objects of the same
                // session.
                if (Cube.Employee != null)
                    Employee = Session.GetObjectByKey<OurEmployee>(Cube.Employee.Oid);
                if (Cube.Company != null)
                    Company = Session.GetObjectByKey<OurCompany>(Cube.Company.Oid);
                if (Cube.OrganisationalUnit != null)
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(Cube.OrganisationalUnit.Oid);
                // Falls back in order: organisational unit city, then company city, then empty; so
                // a user with a unit in one city and a company in another gets the unit's city.
                IssuePlace = Cube?.OrganisationalUnit?.CityName ?? Cube?.Company?.BasicData?.CityName ?? "";
            };

            // FindObject returns null when no currency matches, and then the Save-context required
            // rule on Currency stops saving until one is picked.
            this.Currency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
            // Picks the first cash register whose Code is not equal to the empty string; null if
            // none exists, which makes GenerateReferenceNumber throw on save.
            this.CashRegister = Session.FindObject<CashRegister>(new BinaryOperator("Code", "", BinaryOperatorType.NotEqual));
            this.Transaction = TransactionType.Payment;
        }

        /// <summary>
        /// Runs the base logic first, then numbers the record only when ReferenceNumber is null or
        /// whitespace, so a number entered by hand or given by an earlier save is kept.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (string.IsNullOrWhiteSpace(this.ReferenceNumber))
                this.GenerateReferenceNumber();
        }
        /// <summary>
        /// Builds ReferenceNumber in two formatting steps. First, the cash register's per-type
        /// pattern is filled with {0} as IssueDate and {1} as the unit's AccntCode to form the
        /// sequence key. Second, the generated number is formatted with RefNumExpP. Any exception,
        /// including a null CashRegister, goes to the caller.
        /// </summary>
        public void GenerateReferenceNumber() {
            string sequenceIdExpression = "";
            //Generating new reference number
            try {
                switch (this.Transaction) {
                    case TransactionType.Payment:
                        // Example: with SeqIdExpP "P-{1}" and AccntCode "01" the key is "P-01";
                        // without an organisational unit the key is "P-".
                        sequenceIdExpression = string.Format(this.CashRegister.SeqIdExpP, this.IssueDate, this.OrganisationalUnit?.AccntCode ?? "");
                        break;
                    case TransactionType.Withdrawal:
                        sequenceIdExpression = string.Format(this.CashRegister.SeqIdExpW, this.IssueDate, this.OrganisationalUnit?.AccntCode ?? "");
                        break;
                    // Any other transaction type leaves the expression empty, so the block below
                    // is skipped and ReferenceNumber stays unchanged.
                    default: break;
                };

                if (!string.IsNullOrWhiteSpace(sequenceIdExpression)) {
                    if (ReferenceNumberGenerator == null)
                        this.ReferenceNumberGenerator = new SequenceIdGenerator(sequenceIdExpression, this.Session);
                    long NewSequenceIdNumber = this.ReferenceNumberGenerator.GenerateId();
                    // A result of zero leaves ReferenceNumber as it was, so OnSaving may save the
                    // record without a number.
                    if (NewSequenceIdNumber != 0) {
                        // Arguments are {0} the new number, {1} IssueDate and {2} AccntCode; for
                        // example, pattern "{2}/{0}" with number 17 and code "01" gives "01/17".
                        this.ReferenceNumber = string.Format(this.CashRegister.RefNumExpP, NewSequenceIdNumber, this.IssueDate, this.OrganisationalUnit?.AccntCode ?? "");
                    };
                };
            } catch {
                throw;
            }
        }

        /// <summary>
        /// Public fields marked NonPersistent are not stored by XPO and are hidden from every view;
        /// they hold only in-memory values for the object's lifetime.
        /// </summary>
        [NonPersistent] [VisibleInListView(false)] [VisibleInDetailView(false)] [VisibleInLookupListView(false)]
        public bool IsAutogenerated;
        [NonPersistent] [VisibleInListView(false)] [VisibleInDetailView(false)] [VisibleInLookupListView(false)]
        public List<LinkedRecord> LinkedRecord;

        /// <summary>
        /// Company, Employee and OrganisationalUnit are filled by AfterConstruction, hidden from
        /// all views, and NonCloneable so a cloned record does not copy them.
        /// </summary>
        [ToolTip("Company which owns this document.")][XafDisplayName("Company")]
        [VisibleInListView(false)][VisibleInDetailView(false)] [VisibleInLookupListView(false)][NonCloneable]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer", 100)]
        public OurCompany Company {
            get { return _Company; }
            set { SetPropertyValue("Company", ref _Company, value); }
        }
        [ToolTip("Employee in company which owns this document.")][XafDisplayName("Employee")]
        [VisibleInListView(false)][VisibleInDetailView(false)] [VisibleInLookupListView(false)][NonCloneable]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer", 100)]
        public OurEmployee Employee {
            get { return _Employee; }
            set { SetPropertyValue("Employee", ref _Employee, value); }
        }
        [ToolTip("Organisational Unit of company which owns this document.")][XafDisplayName("Organisational Unit")]
        [VisibleInListView(false)][VisibleInDetailView(false)] [VisibleInLookupListView(false)][NonCloneable]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer", 100)]
        public OurOrganisationalUnit OrganisationalUnit {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }

        /// <summary>
        /// OurReferenceNumber is a free text field shown in every view; unlike ReferenceNumber it
        /// is never generated.
        /// </summary>
        [NonCloneable][Index(0)]
        [ToolTip("Our reference number")][XafDisplayName("OurReferenceNumber")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)]
        [VisibleInListView(true)][VisibleInDetailView(true)] [VisibleInLookupListView(true)]
        public String OurReferenceNumber {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value); }
        }

        [ToolTip("Cash register.")][XafDisplayName("CashRegister")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)]
        [VisibleInListView(true)][VisibleInDetailView(true)] [VisibleInLookupListView(false)]
        public CashRegister CashRegister {
            get { return _CashRegister; }
            set { SetPropertyValue("CashRegister", ref _CashRegister, value); }
        }
        [ToolTip("")][XafDisplayName("Transaction")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)]
        public TransactionType Transaction {
            get { return _Transaction; }
            set { SetPropertyValue("Transaction", ref _Transaction, value); }
        }
        [ToolTip("")][XafDisplayName("Nr.")][NonCloneable]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)]
        public String ReferenceNumber {
            get { return _ReferenceNumber; }
            set { SetPropertyValue("ReferenceNumber", ref _ReferenceNumber, value); }
        }
        /// <summary>
        /// Set to DateTime.Now for new records; it also feeds {0} of the sequence expression and
        /// {1} of the reference pattern, so changing it before the first save changes the generated
        /// number.
        /// </summary>
        [ToolTip("Date when this Invoice was created.")][XafDisplayName("Issue date")][VisibleInLookupListView(true)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)][RuleRequiredField(DevExpress.Persistent.Validation.DefaultContexts.Save)]
        public DateTime IssueDate {
            get { return _IssueDate; }
            set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
        }
        [ToolTip("Place where this document was created.")][XafDisplayName("IssuePlace")][VisibleInListView(false)][VisibleInDetailView(true)][VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)]
        public String IssuePlace {
            get { return _IssuePlace; }
            set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
        }

        [ToolTip("Purpose of payment/withdrawal.")][XafDisplayName("Purpose")][Size(512)][VisibleInListView(false)][VisibleInDetailView(true)][VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        public String Purpose {
            get { return _Purpose; }
            set { SetPropertyValue("Purpose", ref _Purpose, value); }
        }

        [ToolTip("Party who made payment, or to whom is made withdrawal.")][XafDisplayName("Party")][Size(512)][VisibleInListView(false)][VisibleInDetailView(true)][VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        public String Party {
            get { return _Party; }
            set { SetPropertyValue("Party", ref _Party, value); }
        }
        [ToolTip("Place to write additional notes about this invoice.")][XafDisplayName("Note")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        [VisibleInListView(false)][VisibleInDetailView(true)] [VisibleInLookupListView(false)]
        public String Note {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
        [ToolTip("Currency of transaction.")][XafDisplayName("Currency")][DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Basic data", 0)][RuleRequiredField(DevExpress.Persistent.Validation.DefaultContexts.Save)]
        public Currency Currency {
            get { return _Currency; }
            set { SetPropertyValue("Currency", ref _Currency, value); }
        }
        /// <summary>
        /// The "n" format and mask show and edit the amount as a grouped number without a currency
        /// symbol.
        /// </summary>
        [ToolTip("Amount")][XafDisplayName("Amount")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")][ModelDefault("EditMask", "n")]
        [VisibleInListView(false)] [VisibleInDetailView(true)] [VisibleInLookupListView(false)]
        public Decimal Amount {
            get { return _Amount; }
            set { SetPropertyValue("Amount", ref _Amount, value); }
        }
    }

    /// <summary>
    /// An in-memory domain component pairing a record type and Guid with a description; its default
    /// property and the only list column both show Desc.
    /// </summary>
    [DomainComponent][DefaultProperty("Desc")]
    public class LinkedRecord : NonPersistentBaseObject {
        [VisibleInListView(false)][VisibleInDetailView(false)]
        public RecordType Type;
        [VisibleInListView(true)][VisibleInDetailView(false)]
        public string DisplayName { get { return Desc; } }
        [VisibleInListView(false)][VisibleInDetailView(false)]
        public Guid Id;
        [VisibleInListView(false)][VisibleInDetailView(false)]
        public String Desc;

        /// <summary>
        /// Stores the three values as given, with no checks; a null desc gives an empty display
        /// name.
        /// </summary>
        public LinkedRecord(RecordType type, Guid id, string desc) {
            Type = type;
            Id = id;
            Desc = desc;
        }
    }

    class Catalogue {
        public Catalogue() { }
    }
}
