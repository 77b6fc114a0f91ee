/*
 * Models one goods item of an export declaration shipment as a persistent XPO object, with XAF
 * validation rules and computed values kept in step with the parent shipment. Assigning the parent
 * shipment numbers the item and copies procedures from the shipment header. Editing the invoiced
 * amount, the temporary-import value or the additions and deductions reruns CalculateValues, which
 * converts the invoiced amount with the header's exchange rate into customs and statistical
 * values. Changing the consignee or its AEO flag adds or removes a matching additional reference
 * through AdjustAEOStatus. Saving and deleting ask the header to refresh its totals, and deleting
 * also detaches invoice items and renumbers the remaining siblings.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using lit.Module.BusinessObjects.NCTS.TRA;

namespace lit.Module.BusinessObjects.AES.EXP
{
    // Every rule on this class, and every property-level rule below, reports
    // ValidationResultType.Warning rather than an error. Several rules mirror shipment-level data.
    // When the shipment sets Consignor, Consignee, CountryOfExport, NatureOfTransaction or
    // CountryOfDestination, the item must leave that field empty. For CountryOfExport and
    // NatureOfTransaction the item must fill the field when the shipment does not. Some rules
    // apply only when the header issue date is on or before a fixed cutoff, and others only after
    // it. R0222 example: packages summing to 0 require GrossMass 0, while packages summing to 3
    // require GrossMass above 0.
    [XafDisplayName("GoodsShipmentItem")]
    [DefaultProperty("DisplayName")]
    [VisibleInDashboards(true)]
	[RuleCriteria("AESEXP-R0007-gdi", DefaultContexts.Save, "ToInt(DeclarationGoodsItemNumber) <= GoodsShipment.GoodsShipmentItem.Count()", Name = "NP0001", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.")]
	[RuleCriteria("AESEXP-NP004-gsi", DefaultContexts.Save, "StatisticalValue>0", Name = "NP004", TargetCriteria = "Not (GoodsShipment.Header.AdditionalDeclarationType.Code in ('B','C','E','F'))", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "PE 99 06 Statistička vrijednost za stavke deklaracije mora biti veća od 0, osim za Vrstu dodatne deklaracije B, C, E, F.", UsedProperties = "StatisticalValue", SkipNullOrEmptyValues = false)]
    [RuleCriteria("AESEXP-NP0013-gdi", DefaultContexts.Save, "Iif(AdditionalReference[Code.Code in ('Y123','Y161','Y154')].Count() > 0, AdditionalReference[Code.Code in ('Y121')].Count() = 1, true)", Name = "NP0013", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako su u polju Dodatna referentna oznaka, Vrsta navedene šifre: 'Y123' ili 'Y161' ili 'Y154' obavezno je također navesti na istoj stavci u polju Dodatna referentna oznaka, Vrsta šifru: 'Y121'.", UsedProperties = "AdditionalReference", SkipNullOrEmptyValues = false)]
	[RuleCriteria("AESEXP-R0223-gsi-NetMass", DefaultContexts.Save, "GrossMass >= NetMass", Name = "R0223", TargetCriteria = "GrossMass > 0", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je PE 18 04 Bruto masa veća od 0, onda 18 01 Neto masa mora biti manja ili jednaka bruto masi.", UsedProperties = "NetMass, GrossMass")]
	[RuleCriteria("AESEXP-R0222-gsi-GrossMass", DefaultContexts.Save, "Iif(Packaging.Sum(NumberOfPackages) = 0,GrossMass = 0,GrossMass > 0)", Name = "R0222", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je upisan broj pakiranja veći od 0, onda i PE 18 04 Bruto masa mora biti veća od nule, inače mora biti 0.", UsedProperties = "GrossMass")]
    [RuleCriteria("AESEXP-gsi-StatisticalValue", DefaultContexts.Save,"StatisticalValue > 0 ", Name = "StatisticalValue", TargetCriteria = "Not (GoodsShipment.Header.AdditionalDeclarationType.Code in ('B','C','E','F'))", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Podatak upisan u PE 99 06 Statistička vrijednost mora biti veća od nule.", UsedProperties = "StatisticalValue")]
    [RuleCriteria("AESEXP-E1301-gsi-MethodofPayment", DefaultContexts.Save, "IsNull(MethodOfPayment)", Name = "E1301", TargetCriteria = "GetDate(GoodsShipment.Header.IssueDate) <= #2025-12-14# ", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Način plaćanja prijevoznih troškova se ne popunjava na razini stavke.", UsedProperties = "MethodOfPayment")]
    [RuleCriteria("AESEXP-C0847-gsi-Consignor", DefaultContexts.Save, "Isnull(Consignor)", Name = "C0847", TargetCriteria = "!Isnull(GoodsShipment.Consignor)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je Pošiljatelj upisan na razini pošiljke, onda se ne smije koristiti na razini stavke.", UsedProperties = "Consignor")]
    [RuleCriteria("AESEXP-C0259-gsi-CountryOfExport-N", DefaultContexts.Save, "Isnull(CountryOfExport)", Name = "C0259", TargetCriteria = "!Isnull(GoodsShipment.CountryOfExport)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je podatak Zemlja izvoza upisan na razini pošiljke, onda se ne smije koristiti na razini stavke.", UsedProperties = "CountryOfExport")]
    [RuleCriteria("AESEXP-C0259-gsi-CountryOfExport-Y", DefaultContexts.Save, "Not Isnull(CountryOfExport)", Name = "C0259", TargetCriteria = "Isnull(GoodsShipment.CountryOfExport)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je podatak Zemlja izvoza nije upisan na razini pošiljke, onda mora biti upisan na razini stavke.", UsedProperties = "CountryOfExport")]
    [RuleCriteria("AESEXP-C0259-gsi-NatureOfTransaction-N", DefaultContexts.Save, "Isnull(NatureOfTransaction)", Name = "C0259", TargetCriteria = "!Isnull(GoodsShipment.NatureOfTransaction)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je podatak Vrsta posla upisan na razini pošiljke, onda se ne smije koristiti na razini stavke.", UsedProperties = "NatureOfTransaction")]
    [RuleCriteria("AESEXP-C0259-gsi-NatureOfTransaction-Y", DefaultContexts.Save, "Not Isnull(NatureOfTransaction)", Name = "C0259", TargetCriteria = "Isnull(GoodsShipment.NatureOfTransaction)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako podatak Vrsta posla nije upisan na razini pošiljke, onda mora biti upisan  na razini stavke.", UsedProperties = "NatureOfTransaction")]
    [RuleCriteria("AESEXP-B1837-gsi-CountryOfDestination-N", DefaultContexts.Save, "Isnull(CountryOfDestination)", Name = "B1837", TargetCriteria = "!Isnull(GoodsShipment.CountryOfDestination) && GetDate(GoodsShipment.Header.IssueDate) <= #2025-12-14# ", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je podatak Zemlja odredišta upisan na razini pošiljke, onda se ne smije koristiti na razini stavke.", UsedProperties = "CountryOfDestination")]
    [RuleCriteria("AESEXP-B2400-gs1-TransportDocument", DefaultContexts.Save, "TransportDocument.Count()=0", Name = "B2400", TargetCriteria = "GetDate(GoodsShipment.Header.IssueDate) > #2025-12-14# ", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Prijevozni dokument se ne koristi na razini stavke pošiljke.", UsedProperties = "TransportDocument")]
    [RuleCriteria("AESEXP-C0463-gsi-CountryOfDestination-N", DefaultContexts.Save, "Isnull(CountryOfDestination)", Name = "C0463", TargetCriteria = "!Isnull(GoodsShipment.CountryOfDestination) && GetDate(GoodsShipment.Header.IssueDate) > #2025-12-14# ", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning,CustomMessageTemplate = "Ako je podatak Zemlja odredišta upisan na razini pošiljke, onda se ne smije koristiti na razini stavke.", UsedProperties = "CountryOfDestination")]
    [RuleCriteria("AESEXP-C0351-gsi-Consignee", DefaultContexts.Save, "Isnull(Consignee)", Name = "C0351", TargetCriteria = "!Isnull(GoodsShipment.Consignee)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je Primatelj upisan na razini pošiljke, onda se ne smije koristiti na razini stavke.", UsedProperties = "Consignee")]
    public class AESEXPGoodsShipmentItem : BaseObject
    {
        public AESEXPGoodsShipmentItem(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnDeleted()
        {
            base.OnDeleted();
        }
        // Runs before the object is marked deleted. UpdateTotals is requested first. Then each
        // linked invoice item has its GoodsShipmentItem reference cleared, so nothing keeps
        // pointing at this item. InvoiceItems is copied with ToArray because clearing the
        // reference on the other end of an XPO association can remove the entry from the live
        // collection being enumerated.
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (GoodsShipment?.Header != null)
            {
                GoodsShipment.Header.UpdateTotals();
            }

            foreach (var invItem in InvoiceItems.ToArray())
            {
                invItem.GoodsShipmentItem = null;
            }

            // Renumbers every other item from 1 in the shipment collection's order, closing the
            // gap left by this item. For example, with items 1, 2, 3 and 4 and item 2 deleted, the
            // remaining items become 1, 2 and 3.
            int i = 1;
            foreach (AESEXPGoodsShipmentItem item in GoodsShipment.GoodsShipmentItem.Where(x => x != this))
            {
                item.DeclarationGoodsItemNumber = i;
                ++i;
            }
        }
        // Before the object is written, the header totals are refreshed. Any TARIC additional code
        // entry left without a Code is then removed from the aggregated collection. The query is
        // materialised with ToArray so Remove does not change the sequence being iterated.
        protected override void OnSaving()
        {
            base.OnSaving();
            if (GoodsShipment?.Header != null)
            {
                GoodsShipment.Header.UpdateTotals();
            }

            //svi bez koda se brišu
            foreach (var item in (from x in TARICAdditionalCode select x).Where(x => x.Code == null).ToArray())
            {
                TARICAdditionalCode.Remove(item);
            }
        }
        // Yields null when the item has no parent shipment; otherwise it passes the shipment's own
        // list through unchanged.
        private List<lit.Module.BusinessObjects.NCTS.TRA.AEOStatus> GetAEOStatuses()
        {
            return GoodsShipment?.GetAEOStatuses();
        }
        // Keeps the item's additional references in line with a party's AEO status. The role name
        // is mapped to a reference code, and an unrecognised role leaves the code empty so the
        // method does nothing. With status false, every reference carrying that code is removed.
        // With status true and a non-blank certificate, one reference is added only when none with
        // that code exists yet, so repeated calls do not stack duplicates.
        internal void AdjustAEOStatus(string role, string cert, bool status)
        {
            string code = "";
            // Consignor and Exporter map to the same code, so switching off either role removes
            // references that were created for the other as well.
            switch (role)
            {
                case "Carrier":
                    code = "Y028";
                    break;
                case "Consignee":
                    code = "Y031";
                    break;
                case "Consignor":
                    code = "Y022";
                    break;
                case "HolderOfTheTransitProcedure":
                    code = "Y026";
                    break;
                case "Declarant":
                    code = "Y024";
                    break;
                case "Exporter":
                    code = "Y022";
                    break;
                case "Representative":
                    code = "Y025";
                    break;
            }
            if (!string.IsNullOrEmpty(code))
            {
                if (!status)
                {
                    // Matching goes through Code?.Code, so references with no code object are
                    // never removed here. ToArray lets Remove run safely while looping.
                    foreach (var item in AdditionalReference
                        .Select(x => x)
                        .Where(x => x.Code?.Code == code)
                        .ToArray())
                    {
                        AdditionalReference.Remove(item);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(cert))
                {
                    // An existing reference for this code is left as it is, even when its
                    // ReferenceNumber differs from the certificate passed in.
                    if (AdditionalReference.Select(x => x).Where(x => x.Code?.Code == code).Count() == 0)
                    {
                        // The reference-data row is looked up by its Code in this item's session.
                        // The new AESEXPAdditionalReference is created in the same session, so it
                        // belongs to the same unit of work as this item.
                        RDAdditionalReference rdar = Session.FindObject<RDAdditionalReference>(new BinaryOperator("Code", code));
                        AESEXPAdditionalReference dar = new AESEXPAdditionalReference(Session)
                        {
                            ReferenceNumber = cert,
                            Code = rdar
                        };
                        AdditionalReference.Add(dar);
                    }
                }
            }
        }

        // Computed rather than stored: the alias turns the item number into text, so item 7
        // displays as "7". It is the default property named on the class.
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        int _DeclarationGoodsItemNumber;
        // Set automatically when the item is attached to a shipment, and rewritten for sibling
        // items in OnDeleting. NonCloneable keeps a cloned item from inheriting the number.
        [XafDisplayName("DeclarationGoodsItemNumber"), ToolTip("Declaration Goods Item Number"), NonCloneable]
        [RuleValueComparison(DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public int DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }

        decimal _ItemAmountInvoiced;
        [XafDisplayName("ItemAmountInvoiced"), ToolTip("Item Amount Invoiced")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal ItemAmountInvoiced
        {
            get { return _ItemAmountInvoiced; }
            // Edits made by the user or by code trigger recalculation. Loading from the database
            // and saving do not, so stored customs and statistical values are read back exactly as
            // persisted.
            set
            {
                SetPropertyValue(nameof(ItemAmountInvoiced), ref _ItemAmountInvoiced, value);
                if (!IsLoading && !IsSaving)
                {
                    CalculateValues(nameof(ItemAmountInvoiced));
                }
            }
        }

        decimal _CustomsValue;
        [XafDisplayName("CustomsValue"), ToolTip("Customs Value")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), RuleValueComparison(DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public decimal CustomsValue
        {
            get { return _CustomsValue; }
            // CalculateValues has no case for this source name, so assigning CustomsValue directly
            // does not recompute StatisticalValue.
            set
            {
                SetPropertyValue(nameof(CustomsValue), ref _CustomsValue, value);
                if (!IsLoading && !IsSaving)
                {
                    CalculateValues(nameof(CustomsValue));
                }
            }
        }

        decimal _ValueOfTemporaryImportedGoods;
        // The editor is hidden while the value is 0 and the previous procedure code is outside the
        // listed pair, and it shows again once a non-zero value is entered. A change rebuilds only
        // StatisticalValue, not CustomsValue.
        [XafDisplayName("ValueOfTemporaryImportedGoods"), ToolTip("Value of temporary imported goods")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [Appearance("AESEXP-gsi-ValueOfTemporaryImportedGoods", AppearanceItemType = "ViewItem", Criteria = "ValueOfTemporaryImportedGoods = 0 && not (PreviousProcedure.Code in ('51','53'))", Visibility = ViewItemVisibility.Hide)]
        public decimal ValueOfTemporaryImportedGoods
        {
            get { return _ValueOfTemporaryImportedGoods; }
            set
            {
                SetPropertyValue(nameof(ValueOfTemporaryImportedGoods), ref _ValueOfTemporaryImportedGoods, value);
                if (!IsLoading && !IsSaving)
                {
                    CalculateValues(nameof(ValueOfTemporaryImportedGoods));
                }
            }
        }

        // Added to CustomsValue and ValueOfTemporaryImportedGoods to form StatisticalValue. A
        // change also recomputes CustomsValue from the invoiced amount, because it shares a case
        // with ItemAmountInvoiced.
        decimal _StatisticalValueAddDed;
        [XafDisplayName("StatisticalValueAddDed"), ToolTip("Total additions and deductions for statistical value")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal StatisticalValueAddDed
        {
            get { return _StatisticalValueAddDed; }
            set
            {
                SetPropertyValue(nameof(StatisticalValueAddDed), ref _StatisticalValueAddDed, value);
                if (!IsLoading && !IsSaving)
                {
                    CalculateValues(nameof(StatisticalValueAddDed));
                }
            }
        }

        bool _StatisticalValueAddDedIsFixed;
        [XafDisplayName("StatisticalValueAddDedIsFixed "), ToolTip("Total additions and deductions for statistical value")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public bool StatisticalValueAddDedIsFixed
        {
            get { return _StatisticalValueAddDedIsFixed; }
            set
            {
                SetPropertyValue(nameof(StatisticalValueAddDedIsFixed), ref _StatisticalValueAddDedIsFixed, value);
                if (!IsLoading && !IsSaving)
                {
                    // Reports the change under the StatisticalValueAddDed source name, so toggling
                    // the flag reruns the full customs and statistical recalculation. The flag
                    // itself is never read by CalculateValues.
                    CalculateValues(nameof(StatisticalValueAddDed));
                }
            }
        }

        // Written by CalculateValues and otherwise freely editable. Its setter triggers no
        // recalculation, so a manual value stays until one of the source fields changes.
        decimal _StatisticalValue;
        [XafDisplayName("StatisticalValue"), ToolTip("Statistical Value")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal StatisticalValue
        {
            get { return _StatisticalValue; }
            set
            {
                SetPropertyValue(nameof(StatisticalValue), ref _StatisticalValue, value);
            }
        }

        RDNatureOfTransaction _NatureOfTransaction;
        [XafDisplayName("NatureOfTransaction"), ToolTip("Nature Of Transaction")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDNatureOfTransaction NatureOfTransaction
        {
            get { return _NatureOfTransaction; }
            set { SetPropertyValue(nameof(NatureOfTransaction), ref _NatureOfTransaction, value); }
        }

        Country _CountryOfExport;
        // Required only when the shipment leaves CountryOfExport empty. This complements the
        // class-level pair that carries the same rule name.
        [XafDisplayName("CountryOfExport"), ToolTip("Country of export")]
        [RuleRequiredField("AESEXP-C0259-gsi-CountryOfExport-R", DefaultContexts.Save, Name = "C0259", TargetCriteria = "IsNull(GoodsShipment.CountryOfExport)", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je podatak Zemlja izvoza nije upisan na razini pošiljke, onda je obavezan podatak.")]
        public Country CountryOfExport
        {
            get { return _CountryOfExport; }
            set { SetPropertyValue(nameof(CountryOfExport), ref _CountryOfExport, value); }
        }

        Country _CountryOfDestination;
        // Up to the cutoff, the only item-level rule (B1837) forbids this field when the shipment
        // has a destination. After the cutoff, C0463 forbids it in that case and requires it when
        // the shipment has none.
        [XafDisplayName("CountryOfDestination"), ToolTip("Country Of Destination")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField("AESEXP-C0463-gsi-CountryOfDestination-R", DefaultContexts.Save, Name = "C0463", TargetCriteria = "Isnull(GoodsShipment.CountryOfDestination) && GetDate(GoodsShipment.Header.IssueDate) > #2025-12-14# ", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Ako je podatak Zemlja odredišta nije upisana na razini pošiljke, onda je obavezan podatak na razini stavke.")]
        public Country CountryOfDestination
        {
            get { return _CountryOfDestination; }
            set { SetPropertyValue(nameof(CountryOfDestination), ref _CountryOfDestination, value); }
        }

        string _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR"), ToolTip("Reference Number UCR"), Size(35)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPAuthorisation")]
        public XPCollection<AESEXPAuthorisation> Authorisation
        {
            get { return GetCollection<AESEXPAuthorisation>(nameof(Authorisation)); }
        }

        RDProcedureRequested _RequestedProcedure;
        [XafDisplayName("RequestedProcedure"), ToolTip("Requested Procedure")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public RDProcedureRequested RequestedProcedure
        {
            get { return _RequestedProcedure; }
            set { SetPropertyValue(nameof(RequestedProcedure), ref _RequestedProcedure, value); }
        }

        RDPreviousProcedure _PreviousProcedure;
        [XafDisplayName("PreviousProcedure"), ToolTip("Previous Procedure")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public RDPreviousProcedure PreviousProcedure
        {
            get { return _PreviousProcedure; }
            set { SetPropertyValue(nameof(PreviousProcedure), ref _PreviousProcedure, value); }
        }

        [Association(@"AESEXPGoodsShipmentItem - AESEXPAdditionalProcedure"), Aggregated]
        public XPCollection<AESEXPAdditionalProcedure> AdditionalProcedure
        {
            get { return GetCollection<AESEXPAdditionalProcedure>(nameof(AdditionalProcedure)); }
        }

        Party _Consignor;
        [XafDisplayName("Consignor"), ToolTip("Consignor")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Party Consignor
        {
            get { return _Consignor; }
            set { SetPropertyValue(nameof(Consignor), ref _Consignor, value); }
        }

        Party _Consignee;
        [XafDisplayName("Consignee"), ToolTip("Consignee")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Party Consignee
        {
            get { return _Consignee; }
            set
            {
                // Selecting a consignee copies its AEO flag into ConsigneeAEO, and clearing the
                // consignee sets the flag to false. That setter then calls AdjustAEOStatus, so
                // choosing a consignee adds or removes its certificate reference in one step.
                SetPropertyValue(nameof(Consignee), ref _Consignee, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        ConsigneeAEO = value.AEO;
                    }
                    else
                    {
                        ConsigneeAEO = false;
                    }
                }
            }
        }

        bool _ConsigneeAEO;
        [XafDisplayName("AEO"), ToolTip("Consignee has AEO status"), Index(2)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [ImmediatePostData()]
        public bool ConsigneeAEO
        {
            get { return _ConsigneeAEO; }
            set
            {
                // ImmediatePostData posts the value as soon as the checkbox changes, so the
                // reference collection updates on screen straight away.
                SetPropertyValue(nameof(ConsigneeAEO), ref _ConsigneeAEO, value);
                if (!IsSaving && !IsLoading)
                {
                    // Also runs when the flag is switched on by hand. With no consignee or a blank
                    // certificate, the empty string means nothing is added, but switching the flag
                    // off still removes the consignee references.
                    AdjustAEOStatus("Consignee", Consignee?.AEOCertificate ?? "", value);
                }
            }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPAdditionalSupplyChainActor")]
        public XPCollection<AESEXPAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get { return GetCollection<AESEXPAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); }
        }

        Country _CountryOfOrigin;
        [XafDisplayName("CountryOfOrigin"), ToolTip("Country Of Origin")]
        public Country CountryOfOrigin
        {
            get { return _CountryOfOrigin; }
            set { SetPropertyValue(nameof(CountryOfOrigin), ref _CountryOfOrigin, value); }
        }

        string _RegionOfDispatch;
        [XafDisplayName("RegionOfDispatch"), ToolTip("Region Of Dispatch")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string RegionOfDispatch
        {
            get { return _RegionOfDispatch; }
            set { SetPropertyValue(nameof(RegionOfDispatch), ref _RegionOfDispatch, value); }
        }

        bool _HasPreferentialOrigin;
        [XafDisplayName("HasPreferentialOrigin"), ToolTip("Goods have preferential origin")]
        public bool HasPreferentialOrigin
        {
            get { return _HasPreferentialOrigin; }
            set { SetPropertyValue(nameof(HasPreferentialOrigin), ref _HasPreferentialOrigin, value); }
        }

        string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods"), ToolTip("Description Of Goods"), Size(512)]
        [ModelDefault("RowCount", "2"), VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        string _CUSCode;
        [XafDisplayName("CUSCode"), ToolTip("CUSCode")]
        [Size(9)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CUSCode
        {
            get { return _CUSCode; }
            set { SetPropertyValue(nameof(CUSCode), ref _CUSCode, value); }
        }

        TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode"), ToolTip("Commodity Code")]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set
            {
                // When the chosen nomenclature carries a non-blank suc value, the measurement unit
                // is loaded by that key. A blank suc keeps whatever unit was already set. The
                // lookup is skipped while loading or saving.
                SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        if (!string.IsNullOrWhiteSpace(value.suc))
                        {
                            SupplementaryUnitsMeasurementUnit =
                                (RDMeasurementUnitAndQualifier)this.Session.GetObjectByKey(
                                    typeof(RDMeasurementUnitAndQualifier), value.suc);
                        }
                    }
                }
            }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPTARICAdditionalCode")]
        public XPCollection<AESEXPTARICAdditionalCode> TARICAdditionalCode
        {
            get { return GetCollection<AESEXPTARICAdditionalCode>(nameof(TARICAdditionalCode)); }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPNationalAdditionalCode")]
        public XPCollection<AESEXPNationalAdditionalCode> NationalAdditionalCode
        {
            get { return GetCollection<AESEXPNationalAdditionalCode>(nameof(NationalAdditionalCode)); }
        }

        // Checked only by class-level rules: against NetMass when it is positive (R0223) and
        // against the package total (R0222). The display format shows up to three decimals, so
        // 12.5 appears as 12.5 and 12.3456 as 12.346.
        double _GrossMass;
        [XafDisplayName("GrossMass"), ToolTip("Gross Mass")]
        [ModelDefault("DisplayFormat", "{0:0.###}"), ModelDefault("EditMask", "n3")]
        public double GrossMass
        {
            get { return _GrossMass; }
            set
            {
                SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);
            }
        }

        double _NetMass;
        // Must exceed 0 under NP0113. When GrossMass is positive, R0223 also requires that NetMass
        // not exceed it.
        [XafDisplayName("NetMass"), ToolTip("Netto Mass")]
        [RuleValueComparison("AESEXP-NP0113-gdi-nm", DefaultContexts.Save, DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 0, Name = "NP0113", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa na nivou pošiljka ili stavka i u PE 18 01 Neto masa mora biti veća od nule.")]
        [ModelDefault("DisplayFormat", "{0:0.###}"), ModelDefault("EditMask", "n3")]
        public double NetMass
        {
            get { return _NetMass; }
            set
            {
                SetPropertyValue(nameof(NetMass), ref _NetMass, value);
            }
        }

        RDMeasurementUnitAndQualifier _SupplementaryUnitsMeasurementUnit;
        // Unit and quantity check each other. A positive quantity makes the unit required, and a
        // set unit requires a quantity above 0.
        [XafDisplayName("SupplementaryUnitsMeasurementUnit"), ToolTip("Measurement unit of supplementary unit")]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, TargetCriteria = "SupplementaryUnits > 0")]
        public RDMeasurementUnitAndQualifier SupplementaryUnitsMeasurementUnit
        {
            get { return _SupplementaryUnitsMeasurementUnit; }
            set { SetPropertyValue(nameof(SupplementaryUnitsMeasurementUnit), ref _SupplementaryUnitsMeasurementUnit, value); }
        }

        double _SupplementaryUnits;
        [XafDisplayName("SupplementaryUnits"), ToolTip("Quantity in supplementary unit")]
        [RuleValueComparison(DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, TargetCriteria = "Not IsNull(SupplementaryUnitsMeasurementUnit)")]
        [ModelDefault("DisplayFormat", "{0:0.###}"), ModelDefault("EditMask", "n3")]
        public double SupplementaryUnits
        {
            get { return _SupplementaryUnits; }
            set { SetPropertyValue(nameof(SupplementaryUnits), ref _SupplementaryUnits, value); }
        }

        // The NumberOfPackages values summed over this collection drive rule R0222 on GrossMass.
        [Association(@"AESEXPGoodsShipmentItem - AESEXPPackaging"), Aggregated]
        public XPCollection<AESEXPPackaging> Packaging
        {
            get { return GetCollection<AESEXPPackaging>(nameof(Packaging)); }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPGoodsShipmentItemPreviousDocument")]
        public XPCollection<AESEXPGoodsShipmentItemPreviousDocument> PreviousDocument
        {
            get { return GetCollection<AESEXPGoodsShipmentItemPreviousDocument>(nameof(PreviousDocument)); }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPGoodsShipmentItemSupportingDocument")]
        public XPCollection<AESEXPGoodsShipmentItemSupportingDocument> SupportingDocument
        {
            get { return GetCollection<AESEXPGoodsShipmentItemSupportingDocument>(nameof(SupportingDocument)); }
        }

        // Rule B2400 expects this collection to stay empty once the header issue date is past the
        // cutoff.
        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPTransportDocument")]
        public XPCollection<AESEXPTransportDocument> TransportDocument
        {
            get { return GetCollection<AESEXPTransportDocument>(nameof(TransportDocument)); }
        }

        // Entries here are also added and removed by AdjustAEOStatus, and rule NP0013 checks them.
        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPAdditionalReference")]
        public XPCollection<AESEXPAdditionalReference> AdditionalReference
        {
            get { return GetCollection<AESEXPAdditionalReference>(nameof(AdditionalReference)); }
        }

        [Aggregated]
        [Association(@"AESEXPGoodsShipmentItem - AESEXPAdditionalInformation")]
        public XPCollection<AESEXPAdditionalInformation> AdditionalInformation
        {
            get { return GetCollection<AESEXPAdditionalInformation>(nameof(AdditionalInformation)); }
        }

        // Rule E1301 expects this to be empty for declarations issued on or before the cutoff.
        RDTransportChargesMethodOfPayment _MethodOfPayment;
        [XafDisplayName("MethodOfPayment"), ToolTip("Method Of Payment")]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        private AESEXPGoodsShipment _GoodsShipment;
        [Association(@"AESEXPGoodsShipment - AESEXPGoodsShipmentItem")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [VisibleInDashboards(true)]
        public AESEXPGoodsShipment GoodsShipment
        {
            get { return _GoodsShipment; }
            set
            {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        // Only an unnumbered item gets a number. It is one more than the count of
                        // live siblings, excluding this object in case the association already
                        // contains it. With three non-deleted items present, the new item becomes
                        // 4.
                        if (DeclarationGoodsItemNumber == 0)
                        {
                            DeclarationGoodsItemNumber = value.GoodsShipmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                        }
                        if (value.Header != null)
                        {
                            // Procedures are copied from the header on every assignment,
                            // overwriting any values already set on the item.
                            RequestedProcedure = value.Header.RequestedProcedure;
                            PreviousProcedure = value.Header.PreviousProcedure;
                            if (value.Header.AdditionalProcedure != null)
                            {
                                // A new additional-procedure row is created from the header's
                                // additional procedure each time a shipment with one is assigned.
                                AESEXPAdditionalProcedure ap = new AESEXPAdditionalProcedure(Session);
                                ap.Procedure = value.Header.AdditionalProcedure;
                                AdditionalProcedure.Add(ap);
                            }
                        }
                    }
                }
            }
        }

        // Hidden from every view. Invoice items link here through their GoodsShipmentItem
        // reference, which OnDeleting clears.
        [Association(@"AESEXPGoodsShipmentItem-AESEXPInvoiceItem")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [Browsable(false)]
        public XPCollection<AESEXPInvoiceItem> InvoiceItems
        {
            get { return GetCollection<AESEXPInvoiceItem>(nameof(InvoiceItems)); }
        }

        // Re-entrancy flag. CalculateValues assigns CustomsValue, whose setter calls
        // CalculateValues again; the flag makes that nested call return at once.
        bool _InCalculateValues;
        public void CalculateValues(string src)
        {
            if (_InCalculateValues)
            {
                return;
            }
            _InCalculateValues = true;

            // Rate resolution order: a non-zero explicit rate on the header wins. Otherwise the
            // rate is looked up for the invoice currency at the issue date, or at the current time
            // when there is no issue date. With neither, or with a zero result, nothing is
            // recalculated, which also keeps the division below away from zero.
            bool canCalculate = GoodsShipment?.Header != null;
            decimal rate = 0;
            if (canCalculate)
            {
                if (GoodsShipment.Header.CurrencyExchangeRate != 0)
                {
                    rate = GoodsShipment.Header.CurrencyExchangeRate;
                }
                else if (GoodsShipment.Header.InvoiceCurrency != null)
                {
                    rate = CustomsValueExchangerate.GetExchangeRate(GoodsShipment?.Header?.IssueDate ?? DateTime.Now, GoodsShipment.Header.InvoiceCurrency, Session);
                }
                else
                {
                    rate = 0;
                }
                if (rate == 0)
                {
                    canCalculate = false;
                }
            }

            if (canCalculate)
            {
                // Only the listed source names trigger work. Any other name, such as CustomsValue,
                // leaves every value as it is.
                switch (src)
                {
                    case "GoodsShipment.Header.InvoiceCurrency":
                    case "ItemAmountInvoiced":
                    case "StatisticalValueAddDed":
                        // Worked example: ItemAmountInvoiced 1000 and rate 7.5 give 133.333…,
                        // rounded to 133.33. With ValueOfTemporaryImportedGoods 50 and
                        // StatisticalValueAddDed 10, StatisticalValue becomes 193.33. Math.Round
                        // on decimal rounds midpoints to even, so 0.125 becomes 0.12.
                        CustomsValue = Math.Round(_ItemAmountInvoiced / rate, 2);
                        StatisticalValue = CustomsValue + ValueOfTemporaryImportedGoods + StatisticalValueAddDed;
                        break;
                    case "ValueOfTemporaryImportedGoods":
                        // CustomsValue keeps its current value here, and only the sum is rebuilt.
                        StatisticalValue = CustomsValue + ValueOfTemporaryImportedGoods + StatisticalValueAddDed;
                        break;
                }
            }

            // Cleared at the end so that later edits can recalculate again.
            _InCalculateValues = false;
        }
    }
}
