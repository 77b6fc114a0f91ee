/*
 * Closes a day's cash traffic through a popup action on root CashRegister views that needs one
 * selected object. The popup first shows a parameters form with start, end and organisational
 * unit. On accept, the code collects that unit's invoices in the range that have no cash-register
 * transaction yet. It then opens a new, unsaved CashRegisterTransaction prefilled with their total
 * and links. The parameters, the invoice query and the new transaction each use their own object
 * space.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;

namespace lit.Module.Controllers.Sales
{
    /// <summary>
    /// Non-persistent parameters object; DomainComponent lets XAF build the popup's detail view for
    /// it. The G format shows and edits both date and time, so a range can end at an exact moment.
    /// </summary>
    [DomainComponent]
    public class ConclusionOfDailyTrafficParameters
    {

        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime startDate { get; set; }

        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// The unit is preset to the current user's unit and can't be edited in the popup.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public OurOrganisationalUnit ou { get; set; }

    }
    public partial class CashRegisterConclusionOfDailyTrafficController : ViewController
    {
        public CashRegisterConclusionOfDailyTrafficController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();



        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        private void ConclusionOfDailyTraffic_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {


            // Without a parameters object there is no range to query, so the action does nothing.
            if (e.PopupWindowViewCurrentObject == null)
            {
                return;
            }



            IObjectSpace objSpace = Application.CreateObjectSpace(typeof(Invoice));
            ConclusionOfDailyTrafficParameters parameters = e.PopupWindowViewCurrentObject as ConclusionOfDailyTrafficParameters;
            DateTime startt = parameters.startDate;
            DateTime endd = parameters.EndDate;
            // The unit belongs to the popup's object space, so GetObject loads it into objSpace
            // before it serves as a criteria value.
            OurOrganisationalUnit oou = objSpace.GetObject(parameters.ou);

            // Both bounds are inclusive. With the defaults, start is today 00:00 and end is the
            // moment the popup opened, so invoices issued after opening are left out.
            var f1 = new BinaryOperator("IssueDate", startt, BinaryOperatorType.GreaterOrEqual);
            var f2 = new BinaryOperator("IssueDate", endd, BinaryOperatorType.LessOrEqual);
            var f3 = new BinaryOperator("OrganisationalUnit", oou, BinaryOperatorType.Equal);
            // Only invoices not yet tied to a transaction qualify, so invoices linked by
            // SetBillingStatus are not counted in a second conclusion.
            var f4 = new NullOperator("CashRegisterTransaction");

            var f5 = GroupOperator.Combine(GroupOperatorType.And, new CriteriaOperatorCollection() { f1, f2, f1, f3, f4 });

            // Sorting by issue date makes First and Last the earliest and latest invoices, whose
            // reference numbers go into the purpose text.
            var invs = objSpace.GetObjects<Invoice>(f5).OrderBy(x => x.IssueDate);

            if (invs.Count() == decimal.Zero)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "NoTrafficInPeriod"));

                return;
            }



            // The register comes from the earliest invoice's type alone; the other invoices' types
            // are not checked.
            lit.Module.BusinessObjects.Sales.CashRegister cr = invs?.First()?.Type?.DebitCashRegister;

            if (cr == null)
            {
                XtraMessageBox.Show(UserLookAndFeel.Default, CaptionHelper.GetLocalizedText("Messages", "CashRegisterNotDefined"));
                return;
            }

            // Example: invoices of 100.00 and 50.50 give an Amount of 150.50.
            decimal suma = invs.Sum(x => x.TaxInclusiveAmount);
            var First = invs.First().ReferenceNumber;
            var Last = invs.Last().ReferenceNumber;
            // The new transaction lives in its own object space, so it is stored only when that
            // space is committed from its view. cr is loaded into this space by GetObject.
            IObjectSpace objSpace1 = Application.CreateObjectSpace(typeof(CashRegisterTransaction));
            CashRegisterTransaction newTask = objSpace1.CreateObject<CashRegisterTransaction>();
            newTask.CashRegister = objSpace1.GetObject(cr);
            newTask.LinkedRecord=new List<LinkedRecord>();
            // Each invoice becomes a LinkedRecord holding its Oid and reference number;
            // SetBillingStatus later finds the invoices by these Oids.
            newTask.LinkedRecord.AddRange(invs.Select(x => new LinkedRecord(RecordType.Invoice, x.Oid, x.ReferenceNumber)).ToList());
            newTask.IsAutogenerated = true;
            newTask.Amount = suma;
            newTask.Purpose = $"Računi od {First} do {Last}.";

            // The true argument makes objSpace1 the root space of the view, so saving or closing
            // that view decides the transaction's fate.
            DetailView createdView = Application.CreateDetailView(objSpace1, newTask, true);
            e.ShowViewParameters.CreatedView = createdView;
        }

        private void ConclusionOfDailyTraffic_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {


            // Popup defaults come from the current user's business environment.
            var ous = litModule.CurrentUserBusinessEnvironmentObject.OrganisationalUnit;
            IObjectSpace os = e.Application.CreateObjectSpace(typeof(ConclusionOfDailyTrafficParameters));


            // Create your parameters object and initialize its properties.
            ConclusionOfDailyTrafficParameters parameters = os.CreateObject<ConclusionOfDailyTrafficParameters>();
            // Default range: from midnight today up to the current time.
            parameters.startDate = DateTime.Today;
            parameters.EndDate = DateTime.Now;

            // Loads the unit into the parameters' object space so the popup view can display it.
            parameters.ou = os.GetObject(ous);

            DetailView dv = e.Application.CreateDetailView(os, parameters);
            // Opens in edit mode so the dates can be changed at once.
            dv.ViewEditMode = ViewEditMode.Edit;

            e.View = dv;
            e.Maximized = false;


        }
    }
}
