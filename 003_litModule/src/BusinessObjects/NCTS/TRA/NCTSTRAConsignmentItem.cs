/*
 * Holds one goods item of a transit house consignment and keeps its numbering and money totals in
 * step with the levels above it. When an unnumbered item is saved, it gets the next goods item
 * number within its house consignment, and then the house consignment recalculates. UpdateTotals
 * sums the item's tax calculation rows and pushes the change upward, house consignment first, then
 * the declaration header. Changing gross mass outside load and save refreshes the header directly.
 * AdjustAEOStatus keeps at most one additional reference per party role in step with a flag.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    // Goods item of a house consignment (IE015 ConsignmentItem). Its totals come from the tax
    // calculations and are passed up to the house consignment and the header.
    [DefaultProperty(nameof(DescriptionOfGoods))]
    public class NCTSTRAConsignmentItem : BaseObject
    {
        /// <summary>
        /// Both numbers start at zero. A zero GoodsItemNumber means the item is not yet numbered,
        /// and it is filled in on save. DeclarationGoodsItemNumber is written by the header's
        /// renumbering across all house consignments.
        /// </summary>
        int _GoodsItemNumber, _DeclarationGoodsItemNumber;
        string _DescriptionOfGoods, _CUSCode, _ReferenceNumberUCR;
        TARICGoodsNomenclature _CommodityCode;
        double _GrossMass, _NetMass, _SupplementaryUnits;
        Country _CountryOfDispatch, _CountryOfDestination;
        /// <summary>
        /// These are sums of money from the tax calculations. They are never typed in and are set
        /// only by UpdateTotals.
        /// </summary>
        decimal _TotalInvoicedAmount, _TotalDutiesAndTaxesAmount;
        /// <summary>
        /// Back-reference of the house consignment association. It is null for an item not yet
        /// attached, and then numbering and every upward refresh are skipped.
        /// </summary>
        NCTSTRAHouseConsignment _HouseConsignment;

        public NCTSTRAConsignmentItem(Session session) : base(session) { }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Numbering runs only for an unnumbered item that belongs to a house consignment, so
            // an item keeps its number once it has one. Example: siblings numbered 1 and 2 plus
            // this new item at 0 give a count of 2, so this item becomes 3. The item itself is
            // excluded so it is not counted.
            if (GoodsItemNumber == 0 && HouseConsignment != null)
                GoodsItemNumber = HouseConsignment.ConsignmentItem.Count(x => x != this && x.GoodsItemNumber > 0) + 1;
            // This runs on every save, numbered or not, so the house consignment recalculates from
            // this item's current values.
            HouseConsignment?.UpdateTotals();
        }

        public void UpdateTotals()
        {
            // Both sums run over all tax calculation rows. With no rows, both come out as zero.
            TotalInvoicedAmount = CalculationOfTaxes.Sum(x => x.InvoicedAmount);
            TotalDutiesAndTaxesAmount = CalculationOfTaxes.Sum(x => x.TotalDutiesAndTaxesAmount);
            // The house consignment is refreshed before the header because the header sums the
            // house consignments' totals. Each step is skipped when a link in the chain is null.
            HouseConsignment?.UpdateTotals();
            HouseConsignment?.Consignment?.Header?.UpdateTotals();
        }

        // Adds or removes the AEO additional reference of a party role, as the export items do.
        internal void AdjustAEOStatus(string role, string cert, bool status)
        {
            // An empty code means the role has no matching reference.
            string code = "";
            // Each of the four recognised roles maps to its own reference code. Any other role
            // string leaves the code empty, and the method returns without any change.
            switch (role)
            {
                case "Carrier": code = "Y028"; break;
                case "Consignee": code = "Y031"; break;
                case "Consignor": code = "Y022"; break;
                case "HolderOfTheTransitProcedure": code = "Y026"; break;
            }
            if (string.IsNullOrEmpty(code)) return;
            if (!status)
            {
                // The matches are copied to an array first because removing from the XPCollection
                // while enumerating it would break the enumeration. Every reference with this code
                // is removed, so duplicates go too.
                foreach (var item in AdditionalReference.Where(x => x.Code?.Code == code).ToArray())
                    AdditionalReference.Remove(item);
            }
            else if (!string.IsNullOrWhiteSpace(cert) && !AdditionalReference.Any(x => x.Code?.Code == code))
            {
                // A reference is added only when the certificate is non-blank and no reference
                // with this code exists yet, so repeated calls with true never add a second one.
                // The code object is looked up by Code in this session and stays null if no such
                // record exists.
                AdditionalReference.Add(new NCTSTRAAdditionalReference(Session)
                {
                    ReferenceNumber = cert,
                    Code = Session.FindObject<RDAdditionalReference>(new BinaryOperator("Code", code))
                });
            }
        }

        /// <summary>
        /// This number is not copied when the item is cloned. A copy therefore starts at zero and
        /// is renumbered on its first save.
        /// </summary>
        [NonCloneable]
        public int GoodsItemNumber { get { return _GoodsItemNumber; } set { SetPropertyValue(nameof(GoodsItemNumber), ref _GoodsItemNumber, value); } }
        /// <summary>
        /// Read-only in the UI. In this code only the header's UpdateDeclarationItemNumber writes
        /// it.
        /// </summary>
        [NonCloneable, ModelDefault("AllowEdit", "False")]
        public int DeclarationGoodsItemNumber { get { return _DeclarationGoodsItemNumber; } set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); } }
        /// <summary>
        /// A missing description gives a warning on save but does not stop the save.
        /// </summary>
        [Size(512), RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string DescriptionOfGoods { get { return _DescriptionOfGoods; } set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); } }
        public string CUSCode { get { return _CUSCode; } set { SetPropertyValue(nameof(CUSCode), ref _CUSCode, value); } }
        public TARICGoodsNomenclature CommodityCode { get { return _CommodityCode; } set { SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value); } }
        public double GrossMass
        {
            get { return _GrossMass; }
            // SetPropertyValue returns true only on a real change, so assigning the same mass
            // triggers nothing. The refresh is skipped during load and save. The header is
            // refreshed directly, without the house consignment step.
            set { if (SetPropertyValue(nameof(GrossMass), ref _GrossMass, value) && !IsLoading && !IsSaving) HouseConsignment?.Consignment?.Header?.UpdateTotals(); }
        }
        public double NetMass { get { return _NetMass; } set { SetPropertyValue(nameof(NetMass), ref _NetMass, value); } }
        public double SupplementaryUnits { get { return _SupplementaryUnits; } set { SetPropertyValue(nameof(SupplementaryUnits), ref _SupplementaryUnits, value); } }
        public string ReferenceNumberUCR { get { return _ReferenceNumberUCR; } set { SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); } }
        public Country CountryOfDispatch { get { return _CountryOfDispatch; } set { SetPropertyValue(nameof(CountryOfDispatch), ref _CountryOfDispatch, value); } }
        public Country CountryOfDestination { get { return _CountryOfDestination; } set { SetPropertyValue(nameof(CountryOfDestination), ref _CountryOfDestination, value); } }
        /// <summary>
        /// Read-only; written only from UpdateTotals.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public decimal TotalInvoicedAmount { get { return _TotalInvoicedAmount; } set { SetPropertyValue(nameof(TotalInvoicedAmount), ref _TotalInvoicedAmount, value); } }
        [ModelDefault("AllowEdit", "False")]
        public decimal TotalDutiesAndTaxesAmount { get { return _TotalDutiesAndTaxesAmount; } set { SetPropertyValue(nameof(TotalDutiesAndTaxesAmount), ref _TotalDutiesAndTaxesAmount, value); } }
        /// <summary>
        /// These collections are aggregated, so their rows belong to this item and are deleted with
        /// it.
        /// </summary>
        [Association("NCTSTRAConsignmentItem - NCTSTRAPackaging"), Aggregated]
        public XPCollection<NCTSTRAPackaging> Packaging { get { return GetCollection<NCTSTRAPackaging>(nameof(Packaging)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRADangerousGoods"), Aggregated]
        public XPCollection<NCTSTRADangerousGoods> DangerousGoods { get { return GetCollection<NCTSTRADangerousGoods>(nameof(DangerousGoods)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRAAdditionalSupplyChainActor"), Aggregated]
        public XPCollection<NCTSTRAAdditionalSupplyChainActor> AdditionalSupplyChainActor { get { return GetCollection<NCTSTRAAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRAPreviousDocument"), Aggregated]
        public XPCollection<NCTSTRAPreviousDocument> PreviousDocument { get { return GetCollection<NCTSTRAPreviousDocument>(nameof(PreviousDocument)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRASupportingDocument"), Aggregated]
        public XPCollection<NCTSTRASupportingDocument> SupportingDocument { get { return GetCollection<NCTSTRASupportingDocument>(nameof(SupportingDocument)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRATransportDocument"), Aggregated]
        public XPCollection<NCTSTRATransportDocument> TransportDocument { get { return GetCollection<NCTSTRATransportDocument>(nameof(TransportDocument)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRAAdditionalReference"), Aggregated]
        public XPCollection<NCTSTRAAdditionalReference> AdditionalReference { get { return GetCollection<NCTSTRAAdditionalReference>(nameof(AdditionalReference)); } }
        [Association("NCTSTRAConsignmentItem - NCTSTRAAdditionalInformation"), Aggregated]
        public XPCollection<NCTSTRAAdditionalInformation> AdditionalInformation { get { return GetCollection<NCTSTRAAdditionalInformation>(nameof(AdditionalInformation)); } }
        /// <summary>
        /// UpdateTotals reads both money totals from these rows, so it has to run after the rows
        /// change.
        /// </summary>
        [Association("NCTSTRAConsignmentItem - NCTSTRACalculationOfTaxes"), Aggregated]
        public XPCollection<NCTSTRACalculationOfTaxes> CalculationOfTaxes { get { return GetCollection<NCTSTRACalculationOfTaxes>(nameof(CalculationOfTaxes)); } }
        /// <summary>
        /// This link decides which siblings the numbering counts and which totals are refreshed
        /// upward.
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAConsignmentItem")]
        public NCTSTRAHouseConsignment HouseConsignment { get { return _HouseConsignment; } set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); } }
    }
}
