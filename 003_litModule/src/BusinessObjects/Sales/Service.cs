/*
 * A sellable service with a code, name, unit of measure, classification, currency, tax tariff and
 * description, plus two linked detail objects. Every service gets a PriceCalculation: one is
 * created with a new service, and OnSaving creates another if the reference was cleared, so a
 * saved service never has a null Calculation. Limitations are created on demand: turning
 * HasLimitations on in the UI creates a ServiceLimitations in the same session and links it back
 * to this service.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.ConditionalAppearance;
using lit.Module.Controllers;

namespace lit.Module.BusinessObjects.Sales {
    [NavigationItem("Commercial")]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("Service")]
    public class Service : BaseObject {
        private string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code of service - usually sellers/suppliers code.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic data")]
        public string Code {
            get { return _Code; }
            set { SetPropertyValue<string>("Code", ref _Code, value); }
        }

        private string _Name;
        [XafDisplayName("Name")]
        [ToolTip("Name of service.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic data")]
        [ModelDefault("RowCount", "2")]
        [Size(512)]
        public string Name {
            get { return _Name; }
            set { SetPropertyValue<string>("Name", ref _Name, value); }
        }

        /// <summary>
        /// Code "S1" and Name "Hosting" give "S1 - Hosting", and lookups show this value through
        /// DefaultProperty.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Name)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }

        private UnitsOfMeasure _Measure;
        [XafDisplayName("Measure")]
        [ToolTip("Quantity measure")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        public UnitsOfMeasure InvoicedMeasure
        {
            get { return _Measure; }
            // The property name passed here matches the public property InvoicedMeasure; change
            // notifications are raised under "InvoicedMeasure".
            set { SetPropertyValue<UnitsOfMeasure>("InvoicedMeasure", ref _Measure, value); }
        }

        private HRClassOfProdByAct _HRClassOfProdByAct;
        [XafDisplayName("HRClassOfProdByAct")]
        [ToolTip("HRClassOfProdByAct")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public HRClassOfProdByAct HRClassOfProdByAct
        {
            get { return _HRClassOfProdByAct; }
            set { SetPropertyValue<HRClassOfProdByAct>("HRClassOfProdByAct", ref _HRClassOfProdByAct, value); }
        }

        /// <summary>
        /// Calculation is not Aggregated, so XPO treats the PriceCalculation as an independent
        /// object that is not deleted with the service. Its members are still edited inline in the
        /// detail view.
        /// </summary>
        private PriceCalculation _Calculation;
        [XafDisplayName("Calculation")]
        [ToolTip("Calculation of price.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        [ExpandObjectMembers(ExpandObjectMembers.InDetailView)]
        public PriceCalculation Calculation
        {
            get { return _Calculation; }
            set { SetPropertyValue<PriceCalculation>("Calculation", ref _Calculation, value); }
        }

        private Currency _Currency;
        [XafDisplayName("Currency")]
        [ToolTip("Currency of service price.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Commercial data")]
        public Currency Currency
        {
            get { return _Currency; }
            set { SetPropertyValue<Currency>("Currency", ref _Currency, value); }
        }

        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [ModelDefault("RowCount", "4")]
        [Size(512)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string Description {
            get { return _Description; }
            set { SetPropertyValue<string>("Description", ref _Description, value); }
        }
        private TaxTariff _TaxTariff;
        [XafDisplayName("TaxTariff")]
        [ToolTip("TaxTariff")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        public TaxTariff TaxTariff {
            get { return _TaxTariff; }
            set { SetPropertyValue<TaxTariff>("TaxTariff", ref _TaxTariff, value); }
        }

        private bool _HasLimitations;
         [XafDisplayName("HasLimitations")]
        [ToolTip("Service has limitations.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic data")]
        public bool HasLimitations {
            get { return _HasLimitations; }
            set
            {
                bool changed = SetPropertyValue<bool>("HasLimitations", ref _HasLimitations, value);
                // Only the false-to-true direction acts. Turning the flag off keeps the existing
                // Limitations object, and turning it on again reuses that object because
                // Limitations is no longer null. Creation uses this.Session, so the new object
                // joins the same unit of work as the service.
                if (!IsLoading && !IsSaving & value && Limitations == null) { Limitations = new ServiceLimitations(this.Session); Limitations.Service = this; }
            }
        }

        /// <summary>
        /// Aggregated makes the limitations part of the service: they are edited inline and deleted
        /// together with it.
        /// </summary>
        private ServiceLimitations _Limitations;
        [Aggregated]
        [XafDisplayName("Limitations")]
        [ToolTip("Limitations")]
        [ExpandObjectMembers(ExpandObjectMembers.InDetailView)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        public ServiceLimitations Limitations
        {
            get { return _Limitations; }
            set { SetPropertyValue<ServiceLimitations>("Limitations", ref _Limitations, value); }
        }

        public Service(Session session) : base(session) {}
        public override void AfterConstruction() {
            base.AfterConstruction();
            // The new calculation lives in the service's session, so it is saved along with the
            // service.
            this.Calculation = new PriceCalculation(this.Session);
        }
        protected override void OnSaving()
        {
            try
            {
                // This runs before base.OnSaving so that the replacement calculation is already in
                // the session when the save proceeds. A service whose Calculation was cleared gets
                // a fresh one with default values.
                if (this.Calculation == null) this.Calculation = new PriceCalculation(this.Session);
                base.OnSaving();
            } 
            catch
            {
                throw;
            }
        }

    }
}
