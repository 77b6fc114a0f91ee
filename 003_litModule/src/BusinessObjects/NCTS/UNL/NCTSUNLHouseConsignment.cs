/*
 * Models a house consignment that owns consignment items and several aggregated document
 * collections, and carries a gross mass total and discrepancy data. Its items call UpdateTotals
 * when they are saved, which rewrites GrossMass from the sum of item gross masses. A non-persisted
 * switch can suppress that recalculation. A manual change to GrossMass raises GrossMassDE, but the
 * recalculation does not. Attaching the consignment to a parent numbers it after the parent's
 * other live house consignments, mirroring how items are numbered.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    /// <summary>
    /// A warning only: a house consignment without items can still be saved, with a message.
    /// </summary>
    [DefaultProperty("HouseConsignmentNumber")]
    [XafDisplayName("House Consignment")]
    [RuleCriteria("NCTSUNL-HC-ConsignmentItem-1", DefaultContexts.Save, "ConsignmentItem.Count() > 0", Name = "ConsignmentItem", SkipNullOrEmptyValues = false, CustomMessageTemplate = "Pošiljka mora imati stavke.", UsedProperties = "ConsignmentItem", ResultType = ValidationResultType.Warning)]
    public class NCTSUNLHouseConsignment : BaseObject
    {
        /// <summary>
        /// A public field, not a property, and not stored. Every new or loaded instance starts at
        /// false, so suppression must be set again on each instance that needs it.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public bool SkipUpdateTotals = false;
        public NCTSUNLHouseConsignment(Session session) : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Does no total recalculation itself. GrossMass is refreshed only when an item is saved
        /// and calls UpdateTotals.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// HC 16 06 - gross mass
        /// </summary>
        public void UpdateTotals()
        {
            // While the switch is on, GrossMass keeps its last value, even if items change or are
            // saved.
            if (this.SkipUpdateTotals)
            {
                return;
            }

            double grossMass = 0.0;
            double netMass = 0.0;

            // Every item in the collection contributes, with nothing filtered. For example, items
            // of 1.5 and 2.25 give a total of 3.75, and an empty collection gives 0.
            foreach (NCTSUNLConsignmentItem item in this.ConsignmentItem)
            {
                grossMass += item.GrossMass;
                netMass += item.NetMass;
            }

            // The double sum is converted to decimal and rounded to 6 places, matching the
            // "#.######" display format. For example, 1.1 + 2.2 gives 3.3000000000000003 as a
            // double, which is stored as 3.300000. This call bypasses the setter, so it never
            // sets GrossMassDE.
            SetPropertyValue(nameof(GrossMass), ref _GrossMass, Math.Round((decimal)grossMass, 6));
        }

        /// <summary>
        /// Assigned by the Consignment setter. In the detail view it is read-only while the
        /// discrepancy type's text is 'None', so it can be edited only once another type is chosen.
        /// </summary>
        private int _HouseConsignmentNumber;
        [XafDisplayName("HouseConsignmentNumber")]
        [ToolTip("HouseConsignmentNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [NonCloneable()]
        [Appearance("NCTSUNL-HouseConsignment-HouseConsignmentNumber-Disabled", Criteria = "ToStr(DiscrepancyType) = 'None'", Context = "DetailView", Enabled = false)]
        public int HouseConsignmentNumber
        {
            get { return _HouseConsignmentNumber; }
            set { SetPropertyValue(nameof(HouseConsignmentNumber), ref _HouseConsignmentNumber, value); }
        }

        /// <summary>
        /// Stored as decimal, while item masses are double. The conversion and rounding in
        /// UpdateTotals bridge the two.
        /// </summary>
        private decimal _GrossMass;
        /// <summary>
        /// HC 16 06
        /// </summary>
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross mass")]
        [ModelDefault("DisplayFormat", "#.######")]
        [ModelDefault("EditMask", "n3")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [Appearance("NCTSUNL-HouseConsignment-GrossMass-Disabled", Criteria = "ToStr(DiscrepancyType) = 'None'", Context = "DetailView", Enabled = false)]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set 
            { bool changed = SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);

                // Only a change made outside load and save marks it discrepant. Recalculations
                // in UpdateTotals do not go through this setter, so they never mark it.
                if (changed && !this.IsSaving && !this.IsLoading)
                {
                    GrossMassDE = true;
                }
            }
        }

        /// <summary>
        /// Locked in the detail view under the same 'None' condition as GrossMass. Nothing in this
        /// class clears it once it is set.
        /// </summary>
        private bool _GrossMassDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in gross mass")]
        [Appearance("NCTSUNL-HouseConsignment-GrossMassDE-Disabled", Criteria = "ToStr(DiscrepancyType) = 'None'", Context = "DetailView", Enabled = false)]
        public bool GrossMassDE
        {
            get { return _GrossMassDE; }
            set { SetPropertyValue(nameof(GrossMassDE), ref _GrossMassDE, value); }
        }

        /// <summary>
        /// HC 15 07, HC 15 08
        /// </summary>
        [Association("NCTSUNLHouseConsignment - NCTSUNLDepartureTransportMeans"), Aggregated]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SeparateTabbedGroup)]
        public XPCollection<NCTSUNLDepartureTransportMeans> DepartureTransportMeans
        {
            get { return GetCollection<NCTSUNLDepartureTransportMeans>(nameof(DepartureTransportMeans)); }
        }

        /// <summary>
        /// HC 16 01
        /// </summary>
        [Association("NCTSUNLHouseConsignment - NCTSUNLSupportingDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SeparateTabbedGroup)]
        public XPCollection<NCTSUNLSupportingDocument> SupportingDocument
        {
            get { return GetCollection<NCTSUNLSupportingDocument>(nameof(SupportingDocument)); }
        }

        /// <summary>
        /// HC 16 07, HC 16 08, HC 16 09
        /// </summary>
        [Association("NCTSUNLHouseConsignment - NCTSUNLTransportDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<NCTSUNLTransportDocument> TransportDocument
        {
            get { return GetCollection<NCTSUNLTransportDocument>(nameof(TransportDocument)); }
        }

        /// <summary>
        /// HC 16 10, HC 16 11, HC 16 12
        /// </summary>
        [Association("NCTSUNLHouseConsignment - NCTSUNLAdditionalReference"), Aggregated]
        public XPCollection<NCTSUNLAdditionalReference> AdditionalReference
        {
            get { return GetCollection<NCTSUNLAdditionalReference>(nameof(AdditionalReference)); }
        }

        /// <summary>
        /// Aggregated, so the items are deleted with this house consignment. Items use this
        /// collection for their numbering and for UpdateTotals.
        /// </summary>
        [Association("NCTSUNLHouseConsignment - NCTSUNLConsignmentItem"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SeparateTabbedGroup)]
        public XPCollection<NCTSUNLConsignmentItem> ConsignmentItem
        {
            get { return GetCollection<NCTSUNLConsignmentItem>(nameof(ConsignmentItem)); }
        }

        /// <summary>
        /// Kept in step by the DiscrepancyType setter but persisted on its own.
        /// </summary>
        private bool _DiscrepanciesExist;
        [XafDisplayName("DiscrepanciesExist")]
        [ToolTip("Discrepancies exist")]
        public bool DiscrepanciesExist
        {
            get { return _DiscrepanciesExist; }
            set { SetPropertyValue(nameof(DiscrepanciesExist), ref _DiscrepanciesExist, value); }
        }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public DiscrepancyType DiscrepancyType
        {
            get { return _DiscrepancyType; }
            set 
            { 
                SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value);

                // Same sync as the item class: None clears the flag and any other type sets it,
                // but only for edits, not during load or save.
                if (!this.IsLoading && !this.IsSaving)
                {
                    if (value == DiscrepancyType.None) this.DiscrepanciesExist = false;
                    else this.DiscrepanciesExist = true;
                }
            }
        }

        /// <summary>
        /// Uses the same mapping as the item's flag: 0 blank, 1 '-', 2 '+', 3 '≠', anything else
        /// '?'.
        /// </summary>
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        public string DiscrepancyTypeFlag
        {
            get { return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag))); }
        }

        private NCTSUNLConsignment _Consignment;
        [Association("NCTSUNLConsignment - NCTSUNLHouseConsignment")]
        [Browsable(false)]
        public NCTSUNLConsignment Consignment
        {
            get { return _Consignment; }
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
                
                // Numbering happens only on an edit that attaches to a non-null parent. Loading
                // keeps the stored number.
                if (!this.IsLoading && !this.IsSaving && value != null)
                {
                    // Counts the parent's other house consignments not marked deleted, plus 1. For
                    // example, two existing ones make this one number 3.
                    int hcn = value.HouseConsignment.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    this.HouseConsignmentNumber = hcn;
                }
            }
        }
    }
}
