/*
 * Models one house consignment of an NCTS transit consignment as a persistent XPO object, with its
 * validation rules and view appearance declared as class attributes. Items in ConsignmentItem feed
 * UpdateTotals, which rolls their gross mass and amounts up to this object, and OnSaving then asks
 * the parent consignment's header to recompute its own totals and item numbering.
 * HouseConsignmentNumber is assigned when the object is attached to a consignment and renumbered
 * across siblings when one is deleted. Setting Consignor or Consignee copies that party's AEO
 * flag, and each AEO flag change is pushed down to the items. These setter side effects are
 * skipped while XPO loads or saves the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Utils;
using System.Drawing;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.Drawing;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    // All rules run on Save, and a rule with TargetCriteria runs only when that criteria holds. On
    // or before the cutoff issue date, the E1301 rules require the listed collections to be empty
    // and the listed fields to be blank. After that date the C0502 trio splits on UCR. If the
    // consignment or any item has a UCR, this level must be blank. If there is no UCR and no
    // transport document at either level, it is required here. If there is a transport document,
    // filling it only gives a warning.
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-HC-ConsignmentItem-1", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "ConsignmentItem.Count() > 0"
        , CustomMessageTemplate = "Pošiljka mora imati stavke."
        , Name = "ConsignmentItem"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , SkipNullOrEmptyValues = false
        , UsedProperties = "ConsignmentItem"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0186-hcs-1", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "Isnull(MethodOfPayment)"
        , TargetCriteria = "Consignment.Header.Security.Code = '0'"
        , CustomMessageTemplate = "Ako je PE 11 07 Sigurnost = 0, PE 14 02 038 Način plaćanja prijevoznih troškova se ne smije koristiti."
        , Name = "C0186"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , UsedProperties = "MethodOfPayment"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-R0983-csi-GrossMass", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "GrossMass >= ConsignmentItem.Sum(GrossMass)"
        , CustomMessageTemplate = "PE 18 04 Bruto masa mora biti veća ili jednaka zbroju bruto masa po stavkama."
        , Name = "GrossMass"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , UsedProperties = "GrossMass"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-NR0031-hc-Certex", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "SupportingDocument[Type.Code in ('C085','C678','N853','C640','L100')].Count() + AdditionalReference[Code.Code in ('Y123')].Count() < 2 "
        , CustomMessageTemplate = "Interna (kućna) pošiljka smije sadržavati najviše jedan Certex certifikat."
        , Name = "NR0031"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-NR0035-hc", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "AdditionalReference[Code.Code = 'Y797'].Count() = 1 "
        , CustomMessageTemplate = "Ako u internoj pošiljci postoji ODS certifikat koji je neispravno popunjen poruka se odbija."
        , Name = "NR0035"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , UsedProperties = "AdditionalReference"
        , TargetCriteria = "SupportingDocument[Type.Code = 'L100'].Count() = 1"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-B1965-hcs-1", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "Isnull(CountryOfDispatch)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20# && Consignment.Header.DeclarationType.Code != 'TIR'"
        , CustomMessageTemplate = "Ako je PE 11 01 Vrsta deklaracije različita od TIR, PE 16 06 Zemlja otpreme se ne smije koristiti."
        , Name = "B1965"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , UsedProperties = "CountryOfDispatch"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-PreviousDocument-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "PreviousDocument.Count() = 0"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 12 01 Prethodna isprava se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-SupportingDocument-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "SupportingDocument.Count() = 0"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 12 03 Priložena isprava se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-TransportDocument-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "TransportDocument.Count() = 0"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 12 05 Prijevozna isprava se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-AdditionalReference-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "AdditionalReference.Count() = 0"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 12 04 Dodatne oznake se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-AdditionalInformation-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "AdditionalInformation.Count() = 0"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 12 02 Dodatne informacije se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-DepartureTransportMeans-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "DepartureTransportMeans.Count() = 0"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 19 05 Prijevozno sredstvo u odlasku se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-Consignee-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNull(Consignee)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 13 03 Primatelj se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-Consignor-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNull(Consignor)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 13 02 Pošiljatelj se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-CountryOfDispatch-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNull(CountryOfDispatch)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 16 06 Zemlja otpreme se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-ReferenceNumberUCR-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNullOrEmpty(ReferenceNumberUCR)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 12 08 Referentni broj / UCR se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-E1301-hc-MethodOfPayment-0X", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNull(MethodOfPayment)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) <= #2025-01-20#"
        , CustomMessageTemplate = "Za vrijeme prelaznog perioda PE 14 02 Prijevozni troškovi se ne popunjava."
        , Name = "E1301"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0502-hcs-N", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNullOrEmpty(ReferenceNumberUCR)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && (not IsNullOrEmpty(Consignment.ReferenceNumberUCR) || not (ConsignmentItem[Not IsNullOrEmpty(ReferenceNumberUCR)].Count()=0))"
        , CustomMessageTemplate = "Ako je PE 12 08 Referentni broj/UCR popunjen na nivou pošiljke ili stavke, onda se na nivou kućne pošiljke ne smije koristiti."
        , Name = "C0502"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , SkipNullOrEmptyValues = false
        , UsedProperties = "ReferenceNumberUCR"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0502-hcs-R", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "!IsNullOrEmpty(ReferenceNumberUCR)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && IsNullOrEmpty(Consignment.ReferenceNumberUCR) && (ConsignmentItem[Not IsNullOrEmpty(ReferenceNumberUCR)].Count()=0) && (Consignment.TransportDocument.Count() = 0) && (TransportDocument.Count() = 0)"
        , CustomMessageTemplate = "Ako nije popunjen PE 12 05 Prijevozna isprava i PE 12 08 Referentni broj/UCR nije popunjen na nivou pošiljke ili stavke, onda je na nivou kućne pošiljke obavezan podatak."
        , Name = "C0502"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , SkipNullOrEmptyValues = false
        , UsedProperties = "ReferenceNumberUCR"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0502-hcs-O", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "IsNullOrEmpty(ReferenceNumberUCR)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && Not ((Consignment.TransportDocument.Count() = 0) && (TransportDocument.Count() = 0))"
        , CustomMessageTemplate = "Ako je popunjen PE 12 05 Prijevozna isprava onda PE 12 08 Referentni broj/UCR nije obavezan podatak."
        , Name = "C0502"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning
        , SkipNullOrEmptyValues = false
        , UsedProperties = "ReferenceNumberUCR"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0909-hcs-N", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "Isnull(CountryOfDispatch)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && Not IsNull(Consignment.CountryOfDispatch)"
        , CustomMessageTemplate = "Ako PE 16 06 Zemlja otpreme popunjen na nivou pošiljke onda se ne smije koristiti."
        , Name = "C0909"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , SkipNullOrEmptyValues = false
        , UsedProperties = "CountryOfDispatch"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0343-hcs-N", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "Isnull(CountryOfDestination)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && Not IsNull(Consignment.CountryOfDestination)"
        , CustomMessageTemplate = "Ako PE 16 03 Zemlja odredišta popunjen na nivou pošiljke onda se ne smije koristiti."
        , Name = "C0909"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , SkipNullOrEmptyValues = false
        , UsedProperties = "CountryOfDestination"
    )]
    [DevExpress.Persistent.Validation.RuleCriteria("NCTSTRA-C0001-hcs-N", DevExpress.Persistent.Validation.DefaultContexts.Save
        , "Isnull(Consignee)"
        , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && Not IsNull(Consignment.Consignee)"
        , CustomMessageTemplate = "Ako PE 13 03 Primatelj popunjen na nivou pošiljke onda se ne smije koristiti na nivou kućne pošiljke."
        , Name = "C0001"
        , ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error
        , SkipNullOrEmptyValues = false
        , UsedProperties = "Consignee"
    )]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("NCTSTRA-hcs-ConsignorAEO", AppearanceItemType = "ViewItem", TargetItems = "ConsignorAEO", Context = "DetailView", Criteria = "Not ConsignorAEO && Not Consignor.AEO ", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("NCTSTRA-hcs-ConsigneeAEO", AppearanceItemType = "ViewItem", TargetItems = "ConsigneeAEO", Context = "DetailView", Criteria = "Not ConsigneeAEO && Not Consignee.AEO ", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    public class NCTSTRAHouseConsignment : DevExpress.Persistent.BaseImpl.BaseObject
    {
        // While true, UpdateTotals returns at once and leaves GrossMass, TotalInvoicedAmount and
        // TotalDutiesAndTaxesAmount as they are. NonPersistent keeps the flag out of the database,
        // so an object loaded from storage starts with it false. Browsable(false) keeps it out of
        // views.
        [NonPersistent]
        [Browsable(false)]
        public bool SkipUpdateTotals;
        // Position of this house consignment among its consignment's house consignments, counted
        // from 1. It is set by the Consignment setter and rewritten when a sibling is deleted.
        int _HouseConsignmentNumber;
        Country _CountryOfDispatch;
        Country _CountryOfDestination;
        decimal _GrossMass;
        string _ReferenceNumberUCR;
        Party _Consignor;
        ContactPerson _ConsignorContactPerson;
        // Stored per house consignment rather than read live from the party, so it can differ from
        // Consignor.AEO. The appearance rule shows its editor while either of the two is true.
        bool _ConsignorAEO;
        Party _Consignee;
        bool _ConsigneeAEO;
        RDTransportChargesMethodOfPayment _MethodOfPayment;
        decimal _TotalInvoicedAmount;
        decimal _TotalDutiesAndTaxesAmount;
        // Parent consignment at the other end of the consignment-to-house association. It links
        // this object to the header used in OnSaving and in the date-based rule criteria.
        NCTSTRAConsignment _Consignment;
        public NCTSTRAHouseConsignment(Session session) : base(session) { }
        // Sets no defaults of its own. HouseConsignmentNumber gets its value when Consignment is
        // assigned.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        // After the base save step, this pushes the object's changes up: the parent header
        // recomputes its totals and its declaration item numbering. The null-conditional calls let
        // a house consignment with no consignment or header save without that step. Any exception
        // is rethrown unchanged to whoever started the save.
        protected override void OnSaving()
        {

            try
            {
                bool isnew = Session.IsObjectsSaving;

                base.OnSaving();
                this.Consignment?.Header?.UpdateTotals();
                this.Consignment?.Header?.UpdateDeclarationItemNumber();
            }
            catch { throw; }
        }

        // Closes the gap left by the deleted object. Every other house consignment of the parent
        // is renumbered 1, 2, 3 and so on, following the collection's enumeration order, not the
        // old numbers. Example: with numbers 1, 2 and 3, deleting number 2 leaves two objects,
        // which get 1 and 2, so only the former 3 is written. Consignment is dereferenced without
        // a null check, so the object must belong to a consignment when it is deleted.
        protected override void OnDeleting()
        {
            base.OnDeleting();
            var f = 1;
            foreach (var o in this.Consignment.HouseConsignment.Where(x => x != this))
            {
                if (o.HouseConsignmentNumber != f) o.HouseConsignmentNumber = f;
                f = f + 1;
            }
        }
        // Pushes a party's AEO change to every item of this house consignment, and each item
        // applies the change itself. The AEO setters below pass the role "Consignor" or
        // "Consignee" and the party's certificate, or an empty string when there is none.
        internal void AdjustAEOStatus(string role, string cert, bool status)
        {
            foreach (var ci in ConsignmentItem)
            {
                ci.AdjustAEOStatus(role, cert, status);
            }
        }
        // Recomputes GrossMass, TotalInvoicedAmount and TotalDutiesAndTaxesAmount as sums over
        // ConsignmentItem, overwriting the previous values. With no items, all three become 0.
        // Example: items with gross mass 10.5 and 2.25 and invoiced amounts 100 and 50 give
        // GrossMass 12.75 and TotalInvoicedAmount 150. The R0983 rule checks GrossMass against the
        // same item sum on save.
        public void UpdateTotals()
        {
            if (this.SkipUpdateTotals) return;
            // These locals share their names with the properties, so the assignments below need
            // "this." to reach the properties rather than the locals.
            decimal TotalDutiesAndTaxesAmount = 0;
            decimal TotalInvoicedAmount = 0;
            // Masses are accumulated as double, so each item's gross mass is added as a double and
            // converted to decimal only once, after the loop.
            double q = 0, nw = 0;

            foreach (var ci in ConsignmentItem)
            {
                q = q + ci.GrossMass;
                nw = nw + ci.NetMass;
                TotalDutiesAndTaxesAmount += ci.TotalDutiesAndTaxesAmount;
                TotalInvoicedAmount += ci.TotalInvoicedAmount;
            }
            // Rounds to six decimals, the precision of the #.###### display format. This also
            // trims floating-point residue: 0.1 + 0.2 sums to 0.30000000000000004 in double and is
            // stored as 0.3.
            this.GrossMass = Math.Round((decimal)q, 6);
            this.TotalInvoicedAmount = TotalInvoicedAmount;
            this.TotalDutiesAndTaxesAmount = TotalDutiesAndTaxesAmount;

        }

        // Delegates to the parent consignment and returns null when no consignment is attached.
        internal List<AEOStatus> GetAEOStatuses()
        {
            return Consignment?.GetAEOStatuses();
        }

        // Must be greater than zero on save. NonCloneable stops a cloned object from copying the
        // number; it is set instead by the Consignment setter and by a sibling's OnDeleting.
        [DevExpress.ExpressApp.DC.XafDisplayName("HouseConsignmentNumber"), DevExpress.Persistent.Base.ToolTip("HouseConsignmentNumber"
          )]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [NonCloneable]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error)]
        public int HouseConsignmentNumber
        {
            get { return _HouseConsignmentNumber; }
            set { SetPropertyValue("HouseConsignmentNumber", ref _HouseConsignmentNumber, value); }
        }

        // On or before the cutoff issue date, the B1965 and E1301 rules require this to be empty.
        // After that date, the C0909 rule requires it to be empty when the consignment already has
        // a country of dispatch.
        [DevExpress.ExpressApp.DC.XafDisplayName("CountryOfDispatch"), DevExpress.Persistent.Base.ToolTip("Country Of Dispatch")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public Country CountryOfDispatch
        {
            get { return _CountryOfDispatch; }
            set { SetPropertyValue<Country>("CountryOfDispatch", ref _CountryOfDispatch, value); }
        }

        // After the cutoff issue date, the rule with id C0343 requires this to be empty whenever
        // the consignment has a country of destination.
        [DevExpress.ExpressApp.DC.XafDisplayName("CountryOfDestination"), DevExpress.Persistent.Base.ToolTip("Country Of Destination")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public Country CountryOfDestination
        {
            get { return _CountryOfDestination; }
            set { SetPropertyValue<Country>("CountryOfDestination", ref _CountryOfDestination, value); }
        }

        // Normally written by UpdateTotals from the items, but still editable. The R0983 rule
        // rejects a save when it is below the sum of the item gross masses. The display shows up
        // to six decimals, while the edit mask uses three.
        [DevExpress.ExpressApp.DC.XafDisplayName("GrossMass"), DevExpress.Persistent.Base.ToolTip("Gross mass")]
        [ModelDefault("DisplayFormat", "#.######"), ModelDefault("EditMask", "n3")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue("GrossMass", ref _GrossMass, value); }
        }

        // EX http://ec.europa.eu/ecip/files/RDMaterials/gtlXSD/EXT/2021_02_23release20/SUBHOUSECONSIGN_2021A_V20/005a.2021A_GUIDE_IE015_EXT.pdf
        // EX186(!) 0,01  0..1 N O *  MethodOfPayment
        // EX(!) –  –  C0186
        // EX768 0,99  0..1 N O *  ReferenceNumberUCR
        // EX(!) –  –  C0502
        [DevExpress.ExpressApp.DC.XafDisplayName("ReferenceNumberUCR"), DevExpress.Persistent.Base.ToolTip("Reference Number UCR")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public string ReferenceNumberUCR
        {
            // Stored in a column of 35 characters. The E1301 rule requires it blank on or before
            // the cutoff issue date. After that date, the three C0502 rules decide whether it is
            // forbidden, required or only warned about, based on the consignment and item UCRs and
            // the transport documents.
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue("ReferenceNumberUCR", ref _ReferenceNumberUCR, value); }
        }
        /// <summary>
        /// EX217 1,01
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("Consignor")]
        [DevExpress.Persistent.Base.ToolTip("Consignor")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "AdditionalInformation", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public Party Consignor
        {
            get { return _Consignor; }
            set
            {
                // The party is stored before the AEO copy below, so the ConsignorAEO setter sees
                // the new party when it reads Consignor.AEOCertificate.
                SetPropertyValue("Consignor", ref _Consignor, value);
                // The guard leaves the stored ConsignorAEO untouched while XPO loads or saves the
                // object; only changes made outside those phases copy the party's flag. Clearing
                // Consignor clears the flag too. The assignment runs the ConsignorAEO setter,
                // which in turn updates the items.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null) ConsignorAEO = ((Party)value).AEO; else ConsignorAEO = false;
                }
            }
        }
        /// <summary>
        /// EX221 1,01
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("ContactPerson")]
        [DevExpress.Persistent.Base.ToolTip("Consignor contact person")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [Index(2)]
        [DataSourceProperty("Consignor.ContactPerson")]
        public ContactPerson ConsignorProcedureContactPerson
        {
            // The lookup offers only the contact persons of the selected Consignor, through
            // DataSourceProperty, so choosing a different consignor changes the available choices.
            get { return _ConsignorContactPerson; }
            set { SetPropertyValue("ConsignorProcedureContactPerson", ref _ConsignorContactPerson, value); }
        }
        /// <summary>
        /// Not have any simple way to get the info. First time with TIR carnet so should be you fault if is wrong.
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("AEO")]
        [DevExpress.Persistent.Base.ToolTip("Consignor has AEO status")]
        [Index(0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Participants", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public bool ConsignorAEO
        {
            get { return _ConsignorAEO; }
            set
            {
                SetPropertyValue("ConsignorAEO", ref _ConsignorAEO, value);
                // After storing the flag, forwards it to every item together with the consignor's
                // AEO certificate, or an empty string when there is no consignor or certificate.
                // This is skipped during load and save, so item data is not rewritten in those
                // phases.
                if (!IsSaving && !IsLoading) AdjustAEOStatus("Consignor", Consignor?.AEOCertificate ?? "", value);

            }
        }

        /// <summary>
        /// EX223 1,01
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("Consignee")]
        [DevExpress.Persistent.Base.ToolTip("Consignee")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [Index(1)]
        public Party Consignee
        {
            get { return _Consignee; }
            set
            {
                SetPropertyValue("Consignee", ref _Consignee, value);
                // Same pattern as Consignor: outside load and save, the party's AEO flag is copied
                // into ConsigneeAEO, and set to false when the party is cleared. After the cutoff
                // issue date, the C0001 rule forbids a consignee here when the consignment already
                // has one.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null) ConsigneeAEO = ((Party)value).AEO; else ConsigneeAEO = false;
                }
            }
        }
        /// <summary>
        /// Not have any simple way to get the info. First time with TIR carnet so should be you fault if is wrong.
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("AEO")]
        [DevExpress.Persistent.Base.ToolTip("Consignee has AEO status")]
        [Index(0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Participants", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public bool ConsigneeAEO
        {
            get { return _ConsigneeAEO; }
            set
            {
                SetPropertyValue("ConsigneeAEO", ref _ConsigneeAEO, value);
                // Same propagation as ConsignorAEO, but with the role "Consignee" and the
                // consignee's certificate.
                if (!IsSaving && !IsLoading) AdjustAEOStatus("Consignee", Consignee?.AEOCertificate ?? "", value);

            }
        }
        /// <summary>
        /// EX222 0,01
        /// 
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAAdditionalSupplyChainActor"), Aggregated]
        public XPCollection<NCTSTRAAdditionalSupplyChainActor> AdditionalSupplyChainActor { get { return GetCollection<NCTSTRAAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); } }

        /// <summary>
        /// EX216 0,99
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRADepartureTransportMeans"), Aggregated, DevExpress.ExpressApp.Model.DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.DockPanel)]
        public XPCollection<NCTSTRADepartureTransportMeans> DepartureTransportMeans { get { return GetCollection<NCTSTRADepartureTransportMeans>(nameof(DepartureTransportMeans)); } }
        /// <summary>
        /// EX213 0,99
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAPreviousDocument"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.DockPanel)]
        public XPCollection<NCTSTRAPreviousDocument> PreviousDocument { get { return GetCollection<NCTSTRAPreviousDocument>(nameof(PreviousDocument)); } }


        /// <summary>
        /// EX220 0,99
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRASupportingDocument"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.DockPanel)]
        public XPCollection<NCTSTRASupportingDocument> SupportingDocument { get { return GetCollection<NCTSTRASupportingDocument>(nameof(SupportingDocument)); } }

        /// <summary>
        /// EX225 0,99
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRATransportDocument"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<NCTSTRATransportDocument> TransportDocument { get { return GetCollection<NCTSTRATransportDocument>(nameof(TransportDocument)); } }

        /// <summary>
        /// EX224 0,99
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAAdditionalReference"), Aggregated]
        public XPCollection<NCTSTRAAdditionalReference> AdditionalReference { get { return GetCollection<NCTSTRAAdditionalReference>(nameof(AdditionalReference)); } }

        /// <summary>
        /// EX218 0,99
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAAdditionalInformation"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.DockPanel)]
        public XPCollection<NCTSTRAAdditionalInformation> AdditionalInformation { get { return GetCollection<NCTSTRAAdditionalInformation>(nameof(AdditionalInformation)); } }

        /// <summary>
        /// EX186(!)
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("TransportChargesMethodOfPayment"), DevExpress.Persistent.Base.ToolTip("Method Of Payment of transport charges" // EX(!)
      )]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            // The C0186 rule requires this to be empty when the header's security code is '0'.
            // E1301 also requires it to be empty on or before the cutoff issue date.
            get { return _MethodOfPayment; }
            set { SetPropertyValue<RDTransportChargesMethodOfPayment>("MethodOfPayment", ref _MethodOfPayment, value); }
        }

        /// <summary>
        /// EX203 1..999
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAConsignmentItem"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.DockPanel)]
        public XPCollection<NCTSTRAConsignmentItem> ConsignmentItem { get { return GetCollection<NCTSTRAConsignmentItem>(nameof(ConsignmentItem)); } }
        /// <summary>
        /// NCTS-R4.1.9
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("TotalInvoicedAmount"), DevExpress.Persistent.Base.ToolTip("Total invoiced amount")]
        [ModelDefault("DisplayFormat", "n2"), ModelDefault("EditMask", "n2")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public decimal TotalInvoicedAmount
        {
            // Sum of the items' invoiced amounts, written by UpdateTotals and hidden in list,
            // detail and lookup views.
            get { return _TotalInvoicedAmount; }
            set { SetPropertyValue("TotalInvoicedAmount", ref _TotalInvoicedAmount, value); }
        }

        /// <summary>
        /// NCTS-R4.1.12
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("TotalDutiesAndTaxesAmount"), DevExpress.Persistent.Base.ToolTip("Total Duties And Taxes Amount"
  ), DevExpress.ExpressApp.Model.ModelDefault("DisplayFormat", "n2"), DevExpress.ExpressApp.Model.ModelDefault("EditMask", "n2")
  ]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public decimal TotalDutiesAndTaxesAmount
        {
            // Sum of the items' duties and taxes, written by UpdateTotals together with
            // TotalInvoicedAmount and hidden in all three view kinds.
            get { return _TotalDutiesAndTaxesAmount; }
            set { SetPropertyValue("TotalDutiesAndTaxesAmount", ref _TotalDutiesAndTaxesAmount, value); }
        }

        // Validation hook: RuleFromBoolProperty fails the save when R0474 returns false. Its
        // TargetCriteria limits the check to declarations issued after the cutoff date whose
        // consignment inland mode code, trimmed, is '3' and that have at least one departure
        // transport means.
        [Browsable(false)]
        [RuleFromBoolProperty("NCTSTRA-R0474-hcs-DepartureTransportMeans-Type-30", DefaultContexts.Save
            , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && Trim(Consignment.InlandModeOfTransport.Code) = '3' && DepartureTransportMeans.Count() > 0"
            , UsedProperties = "DepartureTransportMeans"
            , Name = "R0474"
            , ResultType = ValidationResultType.Error
            , CustomMessageTemplate = "Ako je PE 19 04 Vrsta prijevoza u unutrašnjosti jednaka 3, PE 19 05 062 Vrsta prijevoznog sredstva u polasku mora za prvo sredstvo biti '30'.")]
        public bool R0474
        {
            get
            {
                try
                {
                    // Only the first departure transport means is checked, and a missing code
                    // becomes "" and fails. With no means the getter returns true. Any exception
                    // is logged and also returns true, so an error inside this check does not fail
                    // the rule.
                    if (DepartureTransportMeans != null && DepartureTransportMeans.Count > 0)
                        return (DepartureTransportMeans[0]?.Code?.Code ?? "") == "30";
                }
                catch (Exception ex) { Tracing.Tracer.LogError($"R0474 {ex}"); }
                return true;
            }
        }
        // Same hook as R0474, but for the second and third means. It is targeted only when there
        // are at least two departure transport means.
        [Browsable(false)]
        [RuleFromBoolProperty("NCTSTRA-R0476-hcs-DepartureTransportMeans-Type-31", DefaultContexts.Save
          , TargetCriteria = "GetDate(Consignment.Header.IssueDate) > #2025-01-20# && Trim(Consignment.InlandModeOfTransport.Code) = '3' && DepartureTransportMeans.Count() > 1"
          , UsedProperties = "DepartureTransportMeans"
          , Name = "R0476"
          , ResultType = ValidationResultType.Error
          , CustomMessageTemplate = "Ako je PE 19 04 Vrsta prijevoza u unutrašnjosti jednaka 3, PE 19 05 062 Vrsta prijevoznog sredstva u polasku mora za 2. i 3. (ako se koristi) sredstvo biti '31'.")]
        public bool R0476
        {
            get
            {
                try
                {

                    // Returns true on a null collection. With three or more means, both the second
                    // and third codes must be "31"; with exactly two, only the second is checked.
                    // Example: codes 30, 31, 31 pass, and 30, 31, 40 fail. A fourth means and any
                    // after it are not checked. Fewer than two means, or an exception, fall
                    // through to true.
                    if (DepartureTransportMeans == null) return true;
                    if (DepartureTransportMeans.Count > 2) return (DepartureTransportMeans[1]?.Code?.Code ?? "") == "31" && (DepartureTransportMeans[2]?.Code?.Code ?? "") == "31";
                    if (DepartureTransportMeans.Count > 1) return (DepartureTransportMeans[1]?.Code?.Code ?? "") == "31";
                }
                catch (Exception ex) { Tracing.Tracer.LogError($"R0476 {ex}"); }
                return true;
            }
        }
        // Hidden in views. XPO keeps this reference and the parent's HouseConsignment collection
        // in step, so adding the object to that collection also sets this property.
        [Association("NCTSTRAConsignment - NCTSTRAHouseConsignment")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment { get { return _Consignment; } set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
                // Outside load and save, assigning a consignment gives this object a number one
                // past the count of its live siblings. The count skips objects marked deleted and
                // skips this object, which the association may already have added. Example: a
                // consignment holding house consignments 1 and 2 plus one deleted sibling gives
                // this object number 3. Setting Consignment to null leaves the number unchanged.
                if (!IsLoading && !IsSaving && value != null)
                {
                    var i = value.HouseConsignment.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    this.HouseConsignmentNumber = i;
                }
            } }
    }
}
