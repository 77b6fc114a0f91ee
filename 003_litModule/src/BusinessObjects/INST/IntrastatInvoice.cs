/*
 * Persistent XAF/XPO business object for an invoice reported in Intrastat. It holds buyer and
 * seller snapshots, delivery and transport data, invoice-level amounts and an aggregated
 * collection of IntrastatInvoiceItem lines. Choosing a party copies its address, VAT number and
 * country into snapshot fields and sets the destination or dispatch country, which the class-level
 * validation rules check on save. Totals such as the item count and line sums are computed from
 * the lines and written straight into persisted fields, either from getters or, with change
 * events, when the line collection changes. The Divide methods spread invoice-level net weight,
 * allowances, charges and expenses across lines in proportion to each line's LineExtensionAmount,
 * so rounding leftovers land on later lines instead of being lost.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using System.Xml.Serialization;
using DevExpress.Utils;

namespace lit.Module.BusinessObjects.INST
{
    // Lookups show the invoice by ID. The two Appearance rules disable the buyer and seller
    // snapshot editors in the detail view unless the matching FreeEntry flag is set, so those
    // fields normally change only through the party setters below. The RuleCriteria checks run on
    // save. RH002 needs either party's country code to be HR. RH003 applies only when the buyer is
    // from HR, and RH004 only when the seller is; they then demand an HR destination or an HR
    // dispatch country. For an HR seller, RH005 accepts HR in either country.
    [DefaultProperty("ID")]
    [ImageName("BO_Invoice")]
    [NavigationItem("Intrastat")]
    [Appearance("BuyerCustomerPartyNotFreeEntry", TargetItems = "BuyerCustomerPartyName;"
      + "BuyerCustomerPartyStreetName;BuyerCustomerPartyBuildingNumber;BuyerCustomerPartyPostalZone;"
      + "BuyerCustomerPartyCityName;BuyerCustomerPartyCountry,BuyerCustomerPartyVATID",
      Enabled = false, Criteria = "!BuyerCustomerPartyFreeEntry", Context = "DetailView")]
    [Appearance("SellerSupplierPartyNotFreeEntry", TargetItems = "SellerSupplierPartyName;"
      + "SellerSupplierPartyStreetName;SellerSupplierPartyBuildingNumber;SellerSupplierPartyPostalZone;"
      + "SellerSupplierPartyCityName;SellerSupplierPartyCountry,SellerSupplierPartyVATID",
      Enabled = false, Criteria = "!SellerSupplierPartyFreeEntry", Context = "DetailView")]
    [RuleCriteria("RH002", DefaultContexts.Save, "SellerSupplierParty.Country.a2Code='HR' || BuyerCustomerParty.Country.a2Code='HR'", CustomMessageTemplate = "At least one of parties must be from Croatia", UsedProperties = "SellerSupplierParty,BuyerCustomerParty")]
    [RuleCriteria("RH003", DefaultContexts.Save, "DestinationCountry.a2Code='HR'", TargetCriteria = "BuyerCustomerParty.Country.a2Code='HR'", CustomMessageTemplate = "Destination country must be Croatia", UsedProperties = "DestinationCountry")]
    [RuleCriteria("RH004", DefaultContexts.Save, "CountryOfDispatch.a2Code='HR'", TargetCriteria = "SellerSupplierParty.Country.a2Code='HR'", CustomMessageTemplate = "Country of dispatch must be Croatia", UsedProperties = "CountryOfDispatch")]
    [RuleCriteria("RH005", DefaultContexts.Save, "CountryOfDispatch.a2Code='HR' || DestinationCountry.a2Code='HR'", TargetCriteria = "SellerSupplierParty.Country.a2Code='HR'", CustomMessageTemplate = "Country of dispatch or destination country must be Croatia", UsedProperties = "CountryOfDispatch,DestinationCountry")]
    public class IntrastatInvoice : BaseObject
    {
        // XPO passes the session that owns this object, and every persistent property and the line
        // collection are bound to it.
        public IntrastatInvoice(DevExpress.Xpo.Session session)
            : base(session)
        {

            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here or place it only when the IsLoading property is false:
            // if (!IsLoading){
            //    It is now OK to place your initialization code here.
            // }
            // Or as an alternative, move your initialization code into the AfterConstruction method.
        }
        // Runs once for a newly created object, not on load. Nothing extra is initialised, so
        // amounts start at their type defaults: 0, or null for the nullable totals, which makes
        // the LineExtensionAmount getter compute on first read.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }
        
        // Recounts the lines by evaluating the criteria expression InvoiceLine.Count against this
        // object and writes the result into the backing field directly, bypassing
        // SetPropertyValue. Getters pass false so that reading a value raises no change
        // notification. The collection handler passes true so bound editors see the new count,
        // with the previous value reported as the old one.
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            int? oldValue = _TotalNumberOfItems;
            // Evaluate returns an object; Convert.ToInt32 turns the aggregate into an int, which
            // is 0 for an empty collection.
            _TotalNumberOfItems = System.Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
            if (forceChangeEvents)
            {
                OnChanged("TotalNumberOfItems", oldValue, _TotalNumberOfItems);
            }
        }
        // Sums LineExtensionAmount over every line into the backing field; with no lines the total
        // is 0, not null. forceChangeEvents works as in UpdateItemsCount. The getter calls this
        // only while the field is still null, so after the lines change this has to be called
        // again for the stored total to follow them.
        public void UpdateLineExtensionAmount(bool forceChangeEvents)
        {
            decimal? oldValue = _LineExtensionAmount;
            decimal tmp = 0.0M;
            foreach (IntrastatInvoiceItem item in this.InvoiceLine)
            {
                tmp += item.LineExtensionAmount;
            }
            _LineExtensionAmount = tmp;
            if (forceChangeEvents)
            {
                OnChanged("LineExtensionAmount", oldValue, _LineExtensionAmount);
            }
        }

        // Same summing pattern for TaxExclusiveAmount. Unlike LineExtensionAmount, its getter
        // calls this on every read, so the stored value tracks the lines whenever it is read
        // outside loading and saving.
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
        {
            decimal? oldValue = _TaxExclusiveAmount;
            decimal tmp = 0.0M;
            foreach (IntrastatInvoiceItem item in this.InvoiceLine)
            {
                tmp += item.TaxExclusiveAmount;
            }
            _TaxExclusiveAmount = tmp;
            if (forceChangeEvents)
            {
                OnChanged("TaxExclusiveAmount", oldValue, _TaxExclusiveAmount);
            }
        }
        // Spreads the invoice NetWeight over lines whose weight is flagged as calculated or is
        // still 0, in proportion to their LineExtensionAmount. Lines with a fixed non-zero weight
        // keep it, and those weights are subtracted first. Each share is rounded to 3 decimals,
        // and the last eligible line receives whatever remains. Example: NetWeight 10, no fixed
        // lines, three eligible lines of 100 each gives 3.333, 3.333, then 10 − 6.666 = 3.334.
        public void DivideNetWeight()
        {
            double reducedNetWeight = 0;
            decimal calculatedItemsLineExtensionAmount = 0.00M;
            foreach (IntrastatInvoiceItem item in this.InvoiceLine)
            {
                // A line is eligible if its weight came from an earlier distribution or was never
                // entered. Its amount then joins the distribution base; otherwise its weight is
                // reserved.
                if ((item.NetWeightIsCalculated) || (item.NetWeight == 0))
                {
                    calculatedItemsLineExtensionAmount += item.LineExtensionAmount;
                }
                else
                {
                    reducedNetWeight += item.NetWeight;
                }
            }

            // Weight left for eligible lines. If fixed weights exceed NetWeight this is negative,
            // and the shares computed below come out negative too.
            double tmp_unitAmount = this.NetWeight - reducedNetWeight;
            double tmp_amount = (double)calculatedItemsLineExtensionAmount;
            int round = 3;
            double calculatedNetWeightAmount = 0.00;
            // Same predicate as the first loop, so this counts exactly the lines whose amounts
            // make up tmp_amount; it is taken before any weight is changed.
            int countOfAllCalculatedItems = InvoiceLine.Where(x => x.NetWeightIsCalculated == true || x.NetWeight == 0).Count();
            // With a zero base and several eligible lines there is no ratio to split by, so all
            // weights stay as they are. A single eligible line never reaches the division and
            // simply gets the whole remainder below.
            if (tmp_amount == 0 && countOfAllCalculatedItems > 1)
            {
                return;
            }
            int currentCalculatedItems = 1;
            foreach (IntrastatInvoiceItem item in InvoiceLine.Where(x => (x.NetWeightIsCalculated == true) || (x.NetWeight == 0)))
            {
                // The last eligible line takes the remainder instead of a rounded share, absorbing
                // the rounding differences of the lines before it.
                if (currentCalculatedItems == countOfAllCalculatedItems)
                {
                    item.SetCalculatedNetWeight(tmp_unitAmount - calculatedNetWeightAmount);
                }
                else
                {
                    item.SetCalculatedNetWeight(Math.Round(tmp_unitAmount * (double)item.LineExtensionAmount / tmp_amount, round));
                    // The running total is read back from item.NetWeight after the call, so the
                    // last line's remainder matches the computed shares only if
                    // SetCalculatedNetWeight stores the passed value there.
                    calculatedNetWeightAmount += item.NetWeight;
                }

                currentCalculatedItems++;
            }
        }
        // Splits the invoice AllowanceAmount and ChargeAmount across all lines in proportion to
        // LineExtensionAmount using a shrinking remainder. Each share is the line amount times
        // what is left divided by the base left, rounded to 2 decimals away from zero; then both
        // the amount left and the base left are reduced. Example: allowance 10.00 over three lines
        // of 1.00 gives 3.33; then 6.67/2 = 3.335 → 3.34; then 3.33/1 → 3.33, totalling 10.00. The
        // parts are set on the lines but not saved here.
        public void DivideAllowancesCharges()
        {
            decimal calculatedItemsLineExtensionAmount = 0.00M;
            foreach (IntrastatInvoiceItem item in this.InvoiceLine)
            {
                calculatedItemsLineExtensionAmount += item.LineExtensionAmount;
            }
            decimal tmpSummandA = this.AllowanceAmount;
            decimal tmpSummandDenominatorA = calculatedItemsLineExtensionAmount;
            decimal tmpSummandC = this.ChargeAmount;
            decimal tmpSummandDenominatorC = calculatedItemsLineExtensionAmount;
            foreach (IntrastatInvoiceItem item in this.InvoiceLine)
            {
                decimal tmpMultiplicatorA;
                decimal tmpMultiplicatorC;
                // A zero remaining base, meaning all remaining lines are worth 0, yields a share
                // of 0 instead of a division by zero. Whatever amount is left then goes to no
                // line.
                tmpMultiplicatorA = tmpSummandDenominatorA != 0 ? tmpSummandA / tmpSummandDenominatorA : 0;
                item.AllowanceAmountDocumentLevelPart = Decimal.Round(item.LineExtensionAmount * tmpMultiplicatorA, 2, MidpointRounding.AwayFromZero);
                tmpSummandA -= item.AllowanceAmountDocumentLevelPart;
                tmpSummandDenominatorA -= item.LineExtensionAmount;

                // Charges follow the same shrinking-remainder scheme with their own remaining
                // amount and base, independent of the allowance.
                tmpMultiplicatorC = tmpSummandDenominatorC != 0 ? tmpSummandC / tmpSummandDenominatorC : 0;
                item.ChargeAmountDocumentLevelPart = Decimal.Round(item.LineExtensionAmount * tmpMultiplicatorC, 2, MidpointRounding.AwayFromZero);
                tmpSummandC -= item.ChargeAmountDocumentLevelPart;
                tmpSummandDenominatorC -= item.LineExtensionAmount;
            }
        }
        // Distributes the domestic and foreign expense amounts independently. Each goes over lines
        // whose expense is flagged as calculated or is still 0, weighted by LineExtensionAmount;
        // lines with a fixed non-zero expense keep it, and it is subtracted from the invoice
        // amount first. Shares use Math.Round to 2 decimals with its default to-even midpoint
        // rule, unlike the away-from-zero rounding in DivideAllowancesCharges. The last eligible
        // line gets the remainder. Example: 10.00 over three eligible lines of 1.00 gives 3.33,
        // 3.33 and 3.34.
        public void DivideExpenses()
        {
            decimal reducedExpenseForeignAmount = 0.00M;
            decimal reducedExpenseDomesticAmount = 0.00M;
            decimal calculatedItemsLineExtensionAmountE = 0.00M;
            decimal calculatedItemsLineExtensionAmountD = 0.00M;
            foreach (IntrastatInvoiceItem item in this.InvoiceLine)
            {
                // Foreign and domestic eligibility are decided separately, so a line can take part
                // in one distribution while keeping a fixed amount in the other.
                if ((item.ExpenseForeignIsCalculated) || (item.ExpenseForeignAmount == 0))
                {
                    calculatedItemsLineExtensionAmountE += item.LineExtensionAmount;
                }
                else
                {
                    reducedExpenseForeignAmount += item.ExpenseForeignAmount;
                }
                if ((item.ExpenseDomesticIsCalculated) || (item.ExpenseDomesticAmount == 0))
                {
                    calculatedItemsLineExtensionAmountD += item.LineExtensionAmount;
                }
                else
                {
                    reducedExpenseDomesticAmount += item.ExpenseDomesticAmount;
                }
            }

            // Amounts left for eligible lines after fixed expenses. Each is negative if the fixed
            // amounts exceed the invoice expense.
            decimal tmpSummandE = this.ExpenseForeignAmount - reducedExpenseForeignAmount;
            decimal tmpSummandDenominatorE = calculatedItemsLineExtensionAmountE;
            decimal tmpSummandD = this.ExpenseDomesticAmount - reducedExpenseDomesticAmount;
            decimal tmpSummandDenominatorD = calculatedItemsLineExtensionAmountD;
            int round = 2;
            // When the eligible lines' amounts sum to 0, the whole domestic pass is skipped and
            // their expenses stay unchanged, even when there is only one eligible line.
            if (tmpSummandDenominatorD != 0)
            {
                decimal tmp = 0.00M;
                int countOfAllCalculatedItemsD = this.InvoiceLine.Where(x => (x.ExpenseDomesticIsCalculated == true) || (x.ExpenseDomesticAmount == 0)).Count();
                int currentCalculatedItemsD = 1;
                foreach (IntrastatInvoiceItem item in InvoiceLine.Where(x => (x.ExpenseDomesticIsCalculated == true) || (x.ExpenseDomesticAmount == 0)))
                {
                    if (currentCalculatedItemsD == countOfAllCalculatedItemsD)
                    {
                        // The last eligible line takes the remainder, so the domestic shares add
                        // up to tmpSummandD.
                        item.SetCalculatedExpenseDomestic(tmpSummandD - tmp);
                    }
                    else
                    {
                        item.SetCalculatedExpenseDomestic(Math.Round((tmpSummandD * item.LineExtensionAmount / tmpSummandDenominatorD), round));
                        // As in DivideNetWeight, the running total is read back from the line's
                        // ExpenseDomesticAmount after the call rather than taken from the computed
                        // share.
                        tmp += item.ExpenseDomesticAmount;
                    }

                    // Each line is saved right after its expense is set; DivideNetWeight and
                    // DivideAllowancesCharges do not save the lines they change.
                    item.Save();
                    currentCalculatedItemsD++;
                }
            }
            // The foreign pass mirrors the domestic one, with its own remainder, base and
            // eligibility.
            if (tmpSummandDenominatorE != 0)
            {
                decimal tmp = 0.00M;
                int countOfAllCalculatedItemsE = this.InvoiceLine.Where(x => (x.ExpenseForeignIsCalculated == true) || (x.ExpenseForeignAmount == 0)).Count();
                int currentCalculatedItemsE = 1;

                foreach (IntrastatInvoiceItem item in InvoiceLine.Where(x => (x.ExpenseForeignIsCalculated == true) || (x.ExpenseForeignAmount == 0)))
                {
                    if (currentCalculatedItemsE == countOfAllCalculatedItemsE)
                    {
                        item.SetCalculatedExpenseForeign(tmpSummandE - tmp);
                    }
                    else
                    {
                        item.SetCalculatedExpenseForeign(Math.Round((tmpSummandE * item.LineExtensionAmount / tmpSummandDenominatorE), round));
                        tmp += item.ExpenseForeignAmount;
                    }

                    item.Save();
                    currentCalculatedItemsE++;
                }
            }
        }

        // Empties InvoiceLine and deletes the removed items by switching DeleteObjectOnRemove on
        // for the duration, then restoring the caller's setting. Removing index 0 until Count is 0
        // works because each Remove shrinks the collection. Every removal fires the AfterRemove
        // handler, so the remaining lines are renumbered and the count is updated once per item.
        public void RemoveAllItems()
        {
            bool tmp = InvoiceLine.DeleteObjectOnRemove;
            InvoiceLine.DeleteObjectOnRemove = true;
            while (InvoiceLine.Count > 0)
            {
                InvoiceLine.Remove(InvoiceLine[0]);
            }
            InvoiceLine.DeleteObjectOnRemove = tmp;
        }

        public void ImportData()
        {
             
        }
        
        // XPO calls this when it builds a collection property. Only the InvoiceLine collection
        // gets the change handler, which keeps line numbering and the item count current as lines
        // are added or removed. Other collections, such as Intrastats, are returned untouched.
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            XPCollection<T> tmp = base.CreateCollection<T>(property);
            if (property.Name == "InvoiceLine")
            {
                tmp.CollectionChanged += collection_CollectionChanged;
            }
            return tmp;
        }
        private void collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
           
            // This is an exact type comparison, so objects of a subclass of IntrastatInvoiceItem
            // are ignored by the handler.
            if (e.ChangedObject.GetType() == typeof(IntrastatInvoiceItem))
            {
                // An added line is numbered last. After the add, Count already includes it, so a
                // fourth line gets Nr 4.
                if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd)
                {
                    ((IntrastatInvoiceItem)e.ChangedObject).Nr = InvoiceLine.Count;
                    UpdateItemsCount(true);
                }
                // After a removal, the remaining lines are renumbered to close the gap.
                if (e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
                {
                    RenumerateItems();
                }
                if ((e.CollectionChangedType == XPCollectionChangedType.AfterAdd) ||
                    (e.CollectionChangedType == XPCollectionChangedType.AfterRemove))
                {
                    UpdateItemsCount(true);
                }
            }
        }

        internal void RenumerateItems()
        {
            int tmp = 1;
            foreach (IntrastatInvoiceItem item in InvoiceLine.Where(x => x.IsDeleted == false).OrderBy(x => x.Nr))
            {
                if (item.Nr != tmp)
                {
                    item.Nr = tmp;
                    item.Save();
                }
                tmp++;

            }
        }

        // Shown in lookups as the object's display text because of DefaultProperty on the class.
        // Unlike Issuedate, it carries no required-field rule.
        [XafDisplayName("Invoice Nr.")]
        [ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2")]
        [DetailViewLayout("Invoice", 1)]
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                SetPropertyValue<string>("ID", ref _ID, value);
            }
        }
        private string _ID;

        

        // Required on save. AfterConstruction does not initialise it, so a new invoice holds
        // DateTime's default value until a date is entered.
        [XafDisplayName("Issue date")]
        [ToolTip("Date when this invoice was created.")]
        [DetailViewLayout("Invoice", 1)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime Issuedate
        {
            get
            {
                return _IssueDate;
            }
            set
            {
                SetPropertyValue<DateTime>("Issuedate", ref _IssueDate, value);
            }
        }
        private DateTime _IssueDate;
       
        [XafDisplayName("Note")]
        [ToolTip("Place to write additional notes about this invoice.")]
        public string Note {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue<string>("Note", ref _Note, value);
            }
        }
        private string _Note;

        // Required on save. It is only recorded; none of the amount calculations here convert
        // between currencies.
        [XafDisplayName("Currency")]
        [ToolTip("Currency of invoice.")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Currency DocumentCurrency
        {
            get
            {
                return _DocumentCurrency;
            }
            set
            {
                SetPropertyValue<Currency>("DocumentCurrency", ref _DocumentCurrency, value);
            }
        }
        private Currency _DocumentCurrency;

        // ImmediatePostData pushes the checkbox value to the object as soon as it changes. The
        // class-level Appearance rule can then enable or disable the buyer snapshot editors at
        // once.
        [ImmediatePostData()]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public bool BuyerCustomerPartyFreeEntry
        {
            get
            {
                return _BuyerCustomerPartyFreeEntry;
            }
            set
            {
                SetPropertyValue<bool>("BuyerCustomerPartyFreeEntry", ref _BuyerCustomerPartyFreeEntry, value);
            }
        }
        [XafDisplayName("")]
        [ToolTip("If checked, entry can be not in Party lookup.")]
        bool _BuyerCustomerPartyFreeEntry;
        
        // Selecting a buyer copies its name, address, country and VAT number into the snapshot
        // fields and sets DestinationCountry to the buyer's country. Clearing the buyer empties
        // the strings and nulls both countries. Copying is skipped while loading or saving, so
        // stored snapshots, which may have been edited in free-entry mode, are not overwritten
        // from current Party data.
        [XafDisplayName("Buyer")]
        [ToolTip("Entity who buys/receives goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInLookupListView(true)]
        public Party BuyerCustomerParty
        {
            get
            {
                return _BuyerCustomerParty;
            }
            set
            {
                SetPropertyValue<Party>("BuyerCustomerParty", ref _BuyerCustomerParty, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        BuyerCustomerPartyName = value.Name;
                        BuyerCustomerPartyStreetName = value.StreetName;
                        BuyerCustomerPartyBuildingNumber = value.BuildingNumber;
                        BuyerCustomerPartyCityName = value.CityName;
                        BuyerCustomerPartyPostalZone = value.PostalZone;
                        BuyerCustomerPartyCountry = value.Country;
                        BuyerCustomerPartyVATID = value.VATID;

                        // DestinationCountry is the field RH003 and RH005 check on save. It is set
                        // here from the party, but a user can still change it afterwards.
                        DestinationCountry = value.Country;
                    }
                    else
                    {
                        // Strings are reset to empty strings rather than null.
                        BuyerCustomerPartyName = "";
                        BuyerCustomerPartyStreetName = "";
                        BuyerCustomerPartyBuildingNumber = "";
                        BuyerCustomerPartyCityName = "";
                        BuyerCustomerPartyPostalZone = "";
                        BuyerCustomerPartyCountry = null;
                        BuyerCustomerPartyVATID = "";
                        DestinationCountry = null;
                    }                       
                }
            }
        }
        private Party _BuyerCustomerParty;
      

        // This and the following buyer fields are persisted copies, not links to Party. Later
        // edits to the Party record do not reach them unless the buyer is chosen again or the
        // fields are edited in free-entry mode.
        [XafDisplayName("Buyer name")]
        [ToolTip("Name of buyer/customer.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyName
        {
            get
            {
                return _BuyerCustomerPartyName;
            }
            set
            {
                SetPropertyValue<string>("BuyerCustomerPartyName", ref _BuyerCustomerPartyName, value);
            }
        }
        string _BuyerCustomerPartyName;

        [XafDisplayName("Street name")]
        [ToolTip("Street name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyStreetName
        {
            get
            {
                return _BuyerCustomerPartyStreetName;
            }
            set
            {
                SetPropertyValue<string>("BuyerCustomerPartyStreetName", ref _BuyerCustomerPartyStreetName, value);
            }
        }
        string _BuyerCustomerPartyStreetName;

        [XafDisplayName("Building number")]
        [ToolTip("Building number part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyBuildingNumber
        {
            get
            {
                return _BuyerCustomerPartyBuildingNumber;
            }
            set
            {
                SetPropertyValue<string>("BuyerCustomerPartyBuildingNumber", ref _BuyerCustomerPartyBuildingNumber, value);
            }
        }
        string _BuyerCustomerPartyBuildingNumber;

        [XafDisplayName("Postal zone")]
        [ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyPostalZone
        {
            get
            {
                return _BuyerCustomerPartyPostalZone;
            }
            set
            {
                SetPropertyValue<string>("BuyerCustomerPartyPostalZone", ref _BuyerCustomerPartyPostalZone, value);
            }
        }
        string _BuyerCustomerPartyPostalZone;

        [XafDisplayName("City")]
        [ToolTip("City name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyCityName
        {
            get
            {
                return _BuyerCustomerPartyCityName;
            }
            set
            {
                SetPropertyValue<string>("BuyerCustomerPartyCityName", ref _BuyerCustomerPartyCityName, value);
            }
        }
        string _BuyerCustomerPartyCityName;

        [XafDisplayName("Country")]
        [ToolTip("Country (ISO 2-character code + name ) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public Country BuyerCustomerPartyCountry
        {
            get
            {
                return _BuyerCustomerPartyCountry;
            }
            set
            {
                SetPropertyValue("BuyerCustomerPartyCountry", ref _BuyerCustomerPartyCountry, value);
            }
        }
        Country _BuyerCustomerPartyCountry;

        [XafDisplayName("VatId")]
        [ToolTip("VAT number of Buyer/Customer")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyVATID {
            get {
                return _BuyerCustomerPartyVATID;
            }
            set {
                SetPropertyValue<string>("BuyerCustomerPartyVATID", ref _BuyerCustomerPartyVATID, value);
            }
        }
        private string _BuyerCustomerPartyVATID;



        // Plays the same role for the seller snapshot editors as BuyerCustomerPartyFreeEntry does
        // for the buyer's.
        [ImmediatePostData()]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public bool SellerSupplierPartyFreeEntry
        {
            get
            {
                return _SellerSupplierPartyFreeEntry;
            }
            set
            {
                SetPropertyValue<bool>("SellerSupplierPartyFreeEntry", ref _SellerSupplierPartyFreeEntry, value);
            }
        }
        [XafDisplayName("")]
        [ToolTip("If checked, entry can be not in Party lookup.")]
        bool _SellerSupplierPartyFreeEntry;

        // Mirrors the BuyerCustomerParty setter for the seller and sets CountryOfDispatch, which
        // RH004 and RH005 check. Unlike the buyer, this property has ImmediatePostData, so the
        // copied fields appear as soon as a seller is picked.
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [VisibleInLookupListView(true)]
        [XafDisplayName("Seller")]
        [ToolTip("Entity who sells/supplies goods.")]
        [ImmediatePostData()]
        public Party SellerSupplierParty
        {
            get
            {
                return _SellerSupplierParty;
            }
            set
            {
                SetPropertyValue<Party>("SellerSupplierParty", ref _SellerSupplierParty, value);
                if (!IsLoading && !IsSaving)
                {
                    // Reads back through the property, which already holds the new value after
                    // SetPropertyValue.
                    if (SellerSupplierParty != null)
                    {
                        SellerSupplierPartyName = SellerSupplierParty.Name;
                        SellerSupplierPartyStreetName = SellerSupplierParty.StreetName;
                        SellerSupplierPartyBuildingNumber = SellerSupplierParty.BuildingNumber;
                        SellerSupplierPartyCityName = SellerSupplierParty.CityName;
                        SellerSupplierPartyPostalZone = SellerSupplierParty.PostalZone;
                        SellerSupplierPartyCountry = SellerSupplierParty.Country;
                        SellerSupplierPartyVATID = SellerSupplierParty.VATID;

                        CountryOfDispatch = SellerSupplierParty.Country;
                    }
                    else
                    {
                        SellerSupplierPartyName = "";
                        SellerSupplierPartyStreetName = "";
                        SellerSupplierPartyBuildingNumber = "";
                        SellerSupplierPartyCityName = "";
                        SellerSupplierPartyPostalZone = "";
                        SellerSupplierPartyCountry = null;
                        SellerSupplierPartyVATID = "";
                        CountryOfDispatch = null;
                    }
                }
            }
        }
        private Party _SellerSupplierParty;

        


        // This and the following seller fields are stored copies that are filled by the
        // SellerSupplierParty setter and editable only in free-entry mode.
        [XafDisplayName("Seller name")]
        [ToolTip("Name of seller/supplier.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyName
        {
            get
            {
                return _SellerSupplierPartyName;
            }
            set
            {
                SetPropertyValue<string>("SellerSupplierPartyName", ref _SellerSupplierPartyName, value);
            }
        }
        string _SellerSupplierPartyName;


        [XafDisplayName("Street name")]
        [ToolTip("Street name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyStreetName
        {
            get
            {
                return _SellerSupplierPartyStreetName;
            }
            set
            {
                SetPropertyValue<string>("SellerSupplierPartyStreetName", ref _SellerSupplierPartyStreetName, value);
            }
        }
        string _SellerSupplierPartyStreetName;

        [XafDisplayName("Building number")]
        [ToolTip("Building number part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyBuildingNumber
        {
            get
            {
                return _SellerSupplierPartyBuildingNumber;
            }
            set
            {
                SetPropertyValue<string>("SellerSupplierPartyBuildingNumber", ref _SellerSupplierPartyBuildingNumber, value);
            }
        }
        string _SellerSupplierPartyBuildingNumber;

        [XafDisplayName("Postal zone")]
        [ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyPostalZone
        {
            get
            {
                return _SellerSupplierPartyPostalZone;
            }
            set
            {
                SetPropertyValue<string>("SellerSupplierPartyPostalZone", ref _SellerSupplierPartyPostalZone, value);
            }
        }
        string _SellerSupplierPartyPostalZone;

        [XafDisplayName("City")]
        [ToolTip("City name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyCityName
        {
            get
            {
                return _SellerSupplierPartyCityName;
            }
            set
            {
                SetPropertyValue<string>("SellerSupplierPartyCityName", ref _SellerSupplierPartyCityName, value);
            }
        }
        string _SellerSupplierPartyCityName;

        [XafDisplayName("Country")]
        [ToolTip("Country (ISO 2-character code + name )part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public Country SellerSupplierPartyCountry
        {
            get
            {
                return _SellerSupplierPartyCountry;
            }
            set
            {
                SetPropertyValue<Country>("SellerSupplierPartyCountry", ref _SellerSupplierPartyCountry, value);
            }
        }
        Country _SellerSupplierPartyCountry;

        [XafDisplayName("VatId")]
        [ToolTip("VAT number of Seller/Supplier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyVATID{
            get {
                return _SellerSupplierPartyVATID;
            }
            set {
                SetPropertyValue<string>("SellerSupplierPartyVATID", ref _SellerSupplierPartyVATID, value);
            }
        }
        private string _SellerSupplierPartyVATID;

        [XafDisplayName("Goods catalogue")]
        [ToolTip("Sellers/Suppliers catalogue of goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public GoodsCatalogue GoodsCatalogue
        {
            get
            {
                return _GoodsCatalogue;
            }
            set
            {
                SetPropertyValue<GoodsCatalogue>("GoodsCatalogue", ref _GoodsCatalogue, value);
            }
        }
        private GoodsCatalogue _GoodsCatalogue;








        // Required on save under rule id RH008_1. Together with RH008_2 on the place code below,
        // this means both parts of the delivery terms must be filled.
        [XafDisplayName("Delivery terms")]
        [ToolTip("Delivery terms defined according to INCOTERMS 2010 rules.")]
        [VisibleInLookupListView(true)]        
        [RuleRequiredField("RH008_1",DefaultContexts.Save)]
        public RDDeliveryTerm DeliveryTermsCode {
            get {
                return _DeliveryTermsCode;
            }
            set {
                SetPropertyValue<RDDeliveryTerm>("DeliveryTermsCode", ref _DeliveryTermsCode, value);
            }
        }
        private RDDeliveryTerm _DeliveryTermsCode;

        // Required on save under rule id RH008_2.
        [XafDisplayName("Delivery place code")]
        [ToolTip("Code of delivery place defined according to INCOTERMS 2010 rules.")]
        [RuleRequiredField("RH008_2", DefaultContexts.Save)]
        public RDPlaceOfDelivery DeliveryTermsPlaceCode {
            get {
                return _DeliveryTermsPlaceCode;
            }
            set {
                SetPropertyValue<RDPlaceOfDelivery>("DeliveryTermsPlaceCode", ref _DeliveryTermsPlaceCode, value);
            }
        }
        private RDPlaceOfDelivery _DeliveryTermsPlaceCode;

        [XafDisplayName("Delivery place name")]
        [ToolTip("Name of place of delivery according to INCOTERMS 2010 rules.")]
        public string DeliveryTermsPlacename {
            get {
                return _DeliveryTermsPlacename;
            }
            set {
                SetPropertyValue<string>("DeliveryTermsPlacename", ref _DeliveryTermsPlacename, value);
            }
        }
        private string _DeliveryTermsPlacename;


        // Required on save under rule id RH007.
        [XafDisplayName("Nature of transaction")]
        [ToolTip("Nature of transaction")]
        [VisibleInLookupListView(true)]    
        [RuleRequiredField("RH007",DefaultContexts.Save)]
        public RDNatureOfTransaction NatureOfTransaction {
            get {
                return _NatureOfTransaction;
            }
            set {
                SetPropertyValue<RDNatureOfTransaction>("NatureOfTransaction", ref _NatureOfTransaction, value);
            }
        }
        private RDNatureOfTransaction _NatureOfTransaction;

       
        // Required on save under rule id RH006.
        [XafDisplayName("Transport mode")]
        [ToolTip("Code of mode of transport corresponding to the active means of transport by which the goods(presumably) left domestic territory or arrived on domestic territory")]
        [VisibleInLookupListView(true)]        
        [RuleRequiredField("RH006",DefaultContexts.Save)]
        public RDTransportMode TransportMode {
            get {
                return _TransportMode;
            }
            set {
                SetPropertyValue<RDTransportMode>("TransportMode", ref _TransportMode, value);
            }
        }
        private RDTransportMode _TransportMode;

        // This and the next two transport fields are persisted but hidden in list, detail and
        // lookup views, so the default UI neither shows nor edits them.
        [XafDisplayName("Means of transport")]
        [ToolTip("Code of means of transport by which the goods(presumably) left domestic territory or arrived on domestic territory")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public MeansOfTransport MeansOfTransport {
            get {
                return _MeansOfTransport;
            }
            set {
                SetPropertyValue<MeansOfTransport>("MeansOfTransport", ref _MeansOfTransport, value);
            }
        }
        private MeansOfTransport _MeansOfTransport;

        [XafDisplayName("Identity of means of transport")]
        [ToolTip("Identity of means of transport by which the goods(presumably) left domestic territory or arrived on domestic territory")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public string MeansOfTransportIdentity {
            get {
                return _MeansOfTransportIdentity;
            }
            set {
                SetPropertyValue<string>("MeansOfTransportIdentity", ref _MeansOfTransportIdentity, value);
            }
        }
        private string _MeansOfTransportIdentity;

        [XafDisplayName("Nationality of means of transport")]
        [ToolTip("Nationality of means of transport by which the goods(presumably) left domestic territory or arrived on domestic territory")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public Country MeansOfTransportNationality {
            get {
                return _MeansOfTransportNationality;
            }
            set {
                SetPropertyValue<Country>("MeansOfTransportNationality", ref _MeansOfTransportNationality, value);
            }
        }
        private Country _MeansOfTransportNationality;

        // Required on save. It is normally filled by the SellerSupplierParty setter and is checked
        // against HR by RH004 and RH005.
        [XafDisplayName("Dispatch Country")]
        [ToolTip("Country of dispatch or consignment")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Country CountryOfDispatch {
            get {
                return _CountryOfDispatch;
            }
            set {
                SetPropertyValue<Country>("CountryOfDispatch", ref _CountryOfDispatch, value);
            }
        }
        private Country _CountryOfDispatch;

        // Required on save. It is normally filled by the BuyerCustomerParty setter and is checked
        // against HR by RH003 and RH005.
        [XafDisplayName("Destination Country")]
        [ToolTip("Country of destination (for dispatches) or consignment (for arrivals)")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Country DestinationCountry {
            get {
                return _DestinationCountry;
            }
            set {
                SetPropertyValue<Country>("DestinationCountry", ref _DestinationCountry, value);
            }
        }
        private Country _DestinationCountry;

        // Invoice-level domestic expense that DivideExpenses spreads over eligible lines after
        // subtracting fixed line amounts. The "n" display format and edit mask show it as a number
        // with group separators.
        [XafDisplayName("Domestic expense")]
        [ToolTip("Amount of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ExpenseDomesticAmount
        {
            get
            {
                return _ExpenseDomesticAmount;
            }
            set
            {
                SetPropertyValue<decimal>("ExpenseDomesticAmount", ref _ExpenseDomesticAmount, value);
            }
        }
       
        private decimal _ExpenseDomesticAmount;

        // Only recorded; DivideExpenses works on the amounts alone, with no conversion between
        // currencies.
        [XafDisplayName("Domestic expense currency")]
        [ToolTip("Currency of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        public Currency ExpenseDomesticCurrency {
            get {
                return _ExpenseDomesticCurrency;
            }
            set {
                SetPropertyValue<Currency>("ExpenseDomesticCurrency", ref _ExpenseDomesticCurrency, value);
            }
        }
        private Currency _ExpenseDomesticCurrency;
        
        // Invoice-level foreign expense that DivideExpenses distributes in the same way as the
        // domestic one, with its own eligibility.
        [XafDisplayName("Foreign expense")]
        [ToolTip("Amount of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ExpenseForeignAmount
        {
            get
            {
                return _ExpenseForeignAmount;
            }
            set
            {
                SetPropertyValue<decimal>("ExpenseForeignAmount", ref _ExpenseForeignAmount, value);
            }
        }
       
        private decimal _ExpenseForeignAmount;

        [XafDisplayName("Foreign expense currency")]
        [ToolTip("Currency of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        public Currency ExpenseForeignCurrency {
            get {
                return _ExpenseForeignCurrency;
            }
            set {
                SetPropertyValue<Currency>("ExpenseForeignCurrency", ref _ExpenseForeignCurrency, value);
            }
        }
        private Currency _ExpenseForeignCurrency;


        // Read-only total of the lines' LineExtensionAmount, stored through the private field; the
        // alias lets criteria and views use the property name. The getter computes only while the
        // field is null and the object is neither loading nor saving. Once set, the value stays
        // cached and changes only when UpdateLineExtensionAmount is called again.
        [PersistentAlias("_LineExtensionAmount")]
        [XafDisplayName("Line Extension Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal? LineExtensionAmount
        {
            get
            {
                if ((!IsLoading) && 
                    (!IsSaving) &&
                    (!_LineExtensionAmount.HasValue) )
                {
                    UpdateLineExtensionAmount(false);
                }
                return _LineExtensionAmount;
            }
            
        }
        // Nullable so that "not yet computed" can be told apart from a total of 0.
        [Persistent("LineExtensionAmount")]
        private decimal? _LineExtensionAmount;

        // Unlike LineExtensionAmount, this is recomputed from the lines on every read outside
        // loading and saving, without raising change events.
        [PersistentAlias("_TaxExclusiveAmount")]
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal? TaxExclusiveAmount
        {
            get
            {
                if ((!IsLoading) &&
                    (!IsSaving))
                    
                {
                    UpdateTaxExclusiveAmount(false);
                }
                return _TaxExclusiveAmount;
            }            
           
        }
        [Persistent("TaxExclusiveAmount")]
        private decimal? _TaxExclusiveAmount;



        // Invoice-level allowance that DivideAllowancesCharges apportions into each line's
        // AllowanceAmountDocumentLevelPart.
        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal AllowanceAmount
        {
            get
            {
                return _AllowanceAmount;
            }
            set
            {
                SetPropertyValue<decimal>("AllowanceAmount", ref _AllowanceAmount, value);
            }
        }
        private decimal _AllowanceAmount;

        // Invoice-level charge that DivideAllowancesCharges apportions into each line's
        // ChargeAmountDocumentLevelPart.
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ChargeAmount
        {
            get
            {
                return _ChargeAmount;
            }
            set
            {
                SetPropertyValue<decimal>("ChargeAmount", ref _ChargeAmount, value);
            }
        }
        private decimal _ChargeAmount;




        // Invoice total weight that DivideNetWeight distributes to eligible lines. The comparison
        // rule reports a warning rather than an error when the weight is not above 0.
        [XafDisplayName("Netto weight")]
        [ToolTip("Mass of goods (in kg) without any packaging")]
        [RuleValueComparison(DevExpress.Persistent.Validation.ValueComparisonType.GreaterThan, 0, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public double NetWeight {
            get {
                return _NetWeight;
            }
            set {
                SetPropertyValue<double>("NetWeight", ref _NetWeight, value);
            }
        }
        double _NetWeight;

        // Recounted from the lines on every read outside loading and saving, with the result also
        // written to the persisted field.
        [PersistentAlias("_TotalNumberOfItems")]
        [XafDisplayName("Items count")]
        [ToolTip("Total number of items")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
        public int? TotalNumberOfItems
        {
            get
            {
                if ((!IsLoading) &&
                    (!IsSaving))
                {
                    UpdateItemsCount(false);
                }
                return _TotalNumberOfItems;
            }
            
        }
        [Persistent("TotalNumberOfItems")]
        int? _TotalNumberOfItems;

        // Aggregated one-to-many association with IntrastatInvoiceItem: the lines belong to this
        // invoice and are deleted with it. The required-field rule on the collection only warns
        // when there are no lines.
        [RuleRequiredField(DefaultContexts.Save, CustomMessageTemplate = "The invoice doesn't have items.", ResultType = ValidationResultType.Warning)]
        [Association("C-C")]
        [Aggregated]
        public XPCollection<IntrastatInvoiceItem> InvoiceLine
        {
            get
            {
                // GetCollection builds the collection through the CreateCollection override, which
                // is where the change handler gets attached.
                return GetCollection<IntrastatInvoiceItem>("InvoiceLine");
            }
        }

        // XPO pairs this end with the property on Intrastat that carries the same association
        // name.
        [Association("Intrastat-IntrastatInvoice")]
        [XafDisplayName("Intrastat reports")]
        [ToolTip("Intrastat reports in which this invoice participate.")]
        public XPCollection<Intrastat> Intrastats {
            get {
                return GetCollection<Intrastat>("Intrastats");
            }
        }

    }
}
