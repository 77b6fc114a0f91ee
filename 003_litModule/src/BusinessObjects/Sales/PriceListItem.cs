/*
 * Defines a persisted price-list line that refers to a Service and keeps its own PriceCalculation.
 * AfterConstruction creates that calculation. Choosing a Service in Code, outside loading and
 * saving, copies the service's name and its Amount, Base, Rate and Type into the item's object
 * field by field. OnSaving recreates the calculation if it is missing, so a saved item always has
 * one.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.Windows.Forms;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraEditors.Controls;
using DevExpress.ExpressApp.Scheduler;


namespace lit.Module.BusinessObjects.Sales
{
    class PriceListItem : BaseObject
    {

        Service _Code;
        string _Name;
        PriceCalculation _Calculation;

        public PriceListItem(DevExpress.Xpo.Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The calculation is created here so the Code setter has an object to copy into on a
            // new item.
            Calculation = new PriceCalculation(Session);
        }

        [ToolTip("Code of service - usually sellers/suppliers code.")]
        [XafDisplayName("Code")]
        public Service Code
        {
            get { return _Code; }
            set
            {
                SetPropertyValue("Code", ref _Code, value);
                // This is skipped while loading and saving, so stored Name and price values are
                // not replaced by the service's current ones when the item is read back.
                if (!IsLoading && !IsSaving)
                {
                    // Clearing Code sets Name to an empty string rather than null.
                    Name = value?.Name ?? "";
                    // A null service, or one with no calculation, leaves the item's existing price
                    // values unchanged.
                    if (value?.Calculation != null)
                    {
                        // The values are copied into the item's own calculation object instead of
                        // assigning the service's object, so the item keeps a separate set of
                        // price fields.
                        Calculation.Amount = value.Calculation.Amount;
                        Calculation.Base = value.Calculation.Base;
                        Calculation.Rate = value.Calculation.Rate;
                        Calculation.Type = value.Calculation.Type;
                    }
                }
            }
        }

        [ToolTip("Name of service.")]
        [XafDisplayName("Name")]
        public string Name
        {
            get { return _Name; }
            set
            {
                SetPropertyValue("Name", ref _Name, value);
            }
        }

        [ToolTip("Calculation of price.")]
        [XafDisplayName("Calculation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Commercial data")]
        [ExpandObjectMembers(ExpandObjectMembers.Always)]
        public PriceCalculation Calculation
        {
            get { return _Calculation; }
            set
            {
                SetPropertyValue("Calculation", ref _Calculation, value);
            }
        }

        protected override void OnSaving()
        {
            try
            {
                // This covers items whose calculation was cleared or loaded as null, so each saved
                // item ends up with a calculation.
                if(Calculation == null)
                    Calculation = new PriceCalculation(Session);
                base.OnSaving();

            }
            catch(Exception)
            {
                // The exception is rethrown unchanged, so callers see the original failure.
                throw;
            }
        }
    }
}
