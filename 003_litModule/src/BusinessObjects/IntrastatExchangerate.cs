/*
 * Stores one exchange-rate entry as a persistent XPO/XAF object: a validity range, a creation
 * time, a rate, a unit and a currency. It also keeps an in-memory table of monthly rates, coded
 * into the class and shared by all callers. The table is built on first use, either through the
 * ExchangeRates property or through GetExchangeRate, and is then kept for the life of the process.
 * GetExchangeRate reads only that static table, not stored objects, and its session argument plays
 * no part in the result. It returns the rate of the first record whose code equals the currency's
 * a3Code and whose date range covers the given day, or 0m when no record does.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
    {
    /// <summary>
    /// XAF shows the ExchangeRate value as this object's caption, for example in lookup editors and
    /// detail view titles, and uses the named image as the object's icon in its views.
    /// </summary>
    [DefaultProperty(nameof(ExchangeRate))]
    [ImageName("Currency Exchange")]


    public class IntrastatExchangerate : BaseObject
        {
        /// <summary>
        /// Backing field for ValidFrom; every property below stores its value in a field of this
        /// kind through SetPropertyValue, so XPO sees the change.
        /// </summary>
        DateTime validFrom;
        /// <summary>
        /// Backing field for ValidThru. Nothing in this class sets it, so on a new object it stays
        /// at default(DateTime) until a user or other code assigns it.
        /// </summary>
        DateTime validThru;
        /// <summary>
        /// Backing field for CreatedOn. No code here fills it in when the object is created, so it
        /// also stays at default(DateTime) until assigned.
        /// </summary>
        DateTime createdOn;
        /// <summary>
        /// Single-precision backing field for the stored rate. The static table below and
        /// GetExchangeRate work in decimal, so this value and the table's values never meet in this
        /// class.
        /// </summary>
        float _exchangeRate;
        /// <summary>
        /// Backing field for Unit. AfterConstruction sets it to 1 on new objects. Objects loaded
        /// from the database keep whatever value was stored.
        /// </summary>
        int _Unit;
        /// <summary>
        /// Reference to a persistent Currency object. The lookup does not read this field; it takes
        /// a Currency argument instead.
        /// </summary>
        Currency _currency;
        /// <summary>
        /// XPO calls this constructor both for new objects and for objects loaded from the
        /// database, so defaults meant only for new objects are set in AfterConstruction and not
        /// here.
        /// </summary>
        public IntrastatExchangerate(Session session)
            : base(session)
            {
            }
        /// <summary>
        /// XPO calls AfterConstruction only when a new object is created in code or the UI, not
        /// when an existing one is loaded, so the default below never overwrites a stored Unit.
        /// </summary>
        public override void AfterConstruction()
            {
            // Runs the base class initialization first, so the base object is fully set up before
            // this class assigns its own defaults.
            base.AfterConstruction();
            // Set through the property rather than the field, so the change goes through
            // SetPropertyValue like any user edit. A new object starts with Unit = 1, not 0.
            Unit = 1;
            }
        /// <summary>
        /// XAF validation blocks saving an object whose ValidFrom is empty. No other property in
        /// this class carries a rule, so ValidThru, rate, unit and currency may all be saved unset.
        /// </summary>
        [RuleRequiredField]
        public DateTime ValidFrom
            {
            get
                {
                return validFrom;
                }
            set
                {
                // SetPropertyValue compares the new value with the field, writes it, and raises
                // XPO's change notification only when the value differs. Assigning the same date
                // again therefore does not mark the object as modified.
                SetPropertyValue(nameof(ValidFrom), ref validFrom, value);
                }
            }
        
        /// <summary>
        /// Upper end of the entry's validity. It has no required-field rule, and nothing in this
        /// class checks that it comes on or after ValidFrom.
        /// </summary>
        public DateTime ValidThru
            {
            get
                {
                return validThru;
                }
            set
                {
                SetPropertyValue(nameof(ValidThru), ref validThru, value);
                }
            }
        /// <summary>
        /// Plain persisted date with no automatic stamping in this class. It holds whatever the
        /// caller assigns.
        /// </summary>
        public DateTime CreatedOn
            {
           
                get
                    {
                    return createdOn;
                    }
                set
                    {
                   SetPropertyValue(nameof(CreatedOn), ref createdOn, value);
                    }
           }
        /// <summary>
        /// Persisted rate of this entry, stored as float. GetExchangeRate does not read it; its
        /// results come only from the static table.
        /// </summary>
        public float ExchangeRate
            { 
            get
                {
                return _exchangeRate;
                }
            set
                    {
                   SetPropertyValue(nameof(ExchangeRate), ref _exchangeRate, value);
                    }
                }
        /// <summary>
        /// Persisted integer whose default of 1 comes from AfterConstruction. No code in this class
        /// multiplies or divides by it.
        /// </summary>
        public int Unit
            {
            get
                {
                return _Unit;
                }
            set
                {
                SetPropertyValue(nameof(Unit), ref _Unit, value);
                }
            }
        /// <summary>
        /// Persisted reference to a Currency object. Assigning it goes through SetPropertyValue
        /// like the scalar properties, so XPO tracks the change for saving.
        /// </summary>
        public Currency Currency
            {
            get
                {
                return _currency;
                }
            set
                {
                SetPropertyValue(nameof(Currency), ref _currency, value);
                }
            }
        /// <summary>
        /// Shared by all instances and threads of the process. It stays null until BuildExRates
        /// first runs, and after that it keeps the list that BuildExRates created.
        /// </summary>
        static List<ExchgrateRecord> exrates;
        /// <summary>
        /// Lazy accessor for the table: on first access it builds the list, and later accesses
        /// return the same list object. Callers get the list itself, so an Add or Remove made by a
        /// caller also changes what GetExchangeRate sees.
        /// </summary>
        internal static List<ExchgrateRecord> ExchangeRates { get { if (exrates == null) BuildExRates(); return exrates; } }
        /// <summary>
        /// Replaces the shared list with fifteen records that all carry the range 2023-01-01 to
        /// 2023-01-31. The accessor and GetExchangeRate call BuildExRates instead.
        /// </summary>
        private static void Buildexrates()
            {
            exrates = new List<ExchgrateRecord>();
            exrates.Add(new ExchgrateRecord("AUD",0.6305500m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("BAM",0.51191613m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("CAD",0.69084629m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("CHF",1.01667344m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("CZK",0.0412916m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("DKK",0.13444474m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("EUR",1.0m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("GBP",1.1408883m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("HRK",0.13259258m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("HUF",0.00248182m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("JPY",0.00712809m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("NOK",0.09586900m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("PLN",0.21436227m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("SEK",0.09039711m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            exrates.Add(new ExchgrateRecord("USD",0.94020308m,new DateTime(2023,1,1),new DateTime(2023,1,31)));
            }
        /// <summary>
        /// Builds the table that lookups use. It covers one block of records per calendar month
        /// from 2024-11-01 through 2026-03-31, and each record holds a code, a decimal rate, and
        /// first and last days that are both inclusive. Month ranges do not overlap, so for a given
        /// day a code normally has at most one match. A changed or added rate here takes effect
        /// only after a restart, because the list is built once per process.
        /// </summary>
        private static void BuildExRates()
            {
            // Creates a new list instead of clearing an existing one, so every call starts from an
            // empty table and never doubles entries.
            exrates = new List<ExchgrateRecord>();
            // November 2024 block. The EUR record carries exactly 1; the other codes follow with
            // their own values, and lookups use the rate exactly as written here.
            exrates.Add(new ExchgrateRecord("EUR",1.0000000000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("AUD",1.65590000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("CAD",1.51340000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("CZK",25.32700000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("DKK",7.46010000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("HUF",408.28000000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("JPY",166.30000000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("NOK",11.93850000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("SEK",11.63080000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("CHF",0.94120000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("GBP",0.83753000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("USD",1.08820000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m, new DateTime(2024, 11, 1), new DateTime(2024, 11, 30)));
            exrates.Add(new ExchgrateRecord("PLN",4.35080000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            exrates.Add(new ExchgrateRecord("RSD",117.06960000m,new DateTime(2024,11,1),new DateTime(2024,11,30)));
            // December 2024 block. It has the same fifteen codes as November, so a lookup for any
            // of these codes on any day in December 2024 finds exactly one record.
            exrates.Add(new ExchgrateRecord("EUR",1.000000m,new DateTime(2024,12,1),new DateTime(2024,12,31))); 
            exrates.Add(new ExchgrateRecord("AUD",1.624500m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("CAD",1.479600m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("CZK",25.256000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("DKK",7.457900m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("HUF",411.75000000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("JPY",158.64000000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("NOK",11.68050000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("SEK",11.51800000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("CHF",0.93090000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("GBP",0.83205000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            exrates.Add(new ExchgrateRecord("USD",1.05620000m,new DateTime(2024,12,1),new DateTime(2024,12,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM", 1.95583000m, new DateTime(2024, 12, 1), new DateTime(2024, 12, 31)));
            exrates.Add(new ExchgrateRecord("PLN", 4.29600000m, new DateTime(2024, 12, 1), new DateTime(2024, 12, 31)));
            exrates.Add(new ExchgrateRecord("RSD",116.97410000m, new DateTime(2024, 12, 1), new DateTime(2024, 12, 31)));
            // January 2025 block holds only four records: EUR, USD, BAM and RSD. For example, AUD,
            // GBP or PLN on 2025-01-15 find no record and GetExchangeRate returns 0m for them.
            exrates.Add(new ExchgrateRecord("EUR",1.0000m,new DateTime(2025,1,1),new DateTime(2025,1,31)));
            exrates.Add(new ExchgrateRecord("USD",1.0389m,new DateTime(2025,1,1),new DateTime(2025,1,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM", 1.95583m, new DateTime(2025, 1, 1), new DateTime(2025, 1, 31)));
            exrates.Add(new ExchgrateRecord("RSD", 116.9941m, new DateTime(2025, 1, 1), new DateTime(2025, 1, 31)));
            // February 2025 block. Its last day is the 28th, so a lookup on 2025-02-28 at 23:00
            // still matches here, because only the date part is compared.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("AUD",1.67020000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("CAD",1.50350000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("CZK",25.16600000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("DKK",7.46180000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("HUF",407.95000000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("JPY",160.99000000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("NOK",11.73730000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("SEK",11.47400000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("CHF",0.94490000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("GBP",0.83608000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            exrates.Add(new ExchgrateRecord("USD",1.03930000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            // February 2025 ends with RSD and has no PLN record, so PLN on any February 2025 day
            // returns 0m, as in January. PLN appears again from March 2025 on.
            exrates.Add(new ExchgrateRecord("RSD",117.177m,new DateTime(2025,2,1),new DateTime(2025,2,28)));
            // March 2025 begins with two identical EUR records. FirstOrDefault returns the one
            // added first, and since both carry 1.00000000 the result is the same either way.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("AUD",1.67410000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("CAD",1.50190000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("CZK",25.02900000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("DKK",7.45830000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("HUF",399.50000000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("JPY",156.96000000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("NOK",11.72450000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("SEK",11.18800000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("CHF",0.93940000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("GBP",0.82608000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("USD",1.04110000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            exrates.Add(new ExchgrateRecord("PLN", 4.15030000m, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31)));
            exrates.Add(new ExchgrateRecord("RSD",117.206m,new DateTime(2025,3,1),new DateTime(2025,3,31)));
            // April 2025 block. Each code has one record here, and the range ends on the 30th.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("AUD",1.73180000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("CAD",1.55330000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("CZK",24.96200000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("DKK",7.46130000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("HUF",402.35000000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("JPY",161.60000000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("NOK",11.41300000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("SEK",10.84900000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("CHF",0.953100m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("GBP",0.8353600m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("USD",1.08150000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("PLN",4.18400000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("RSD",117.24500000m,new DateTime(2025,4,1),new DateTime(2025,4,30)));
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("AUD",1.77980000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("CAD",1.57280000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("CZK",24.92000000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("DKK",7.46360000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("HUF",404.08000000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("JPY",162.68000000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("NOK",11.80900000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("SEK",10.97150000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("CHF",0.9389000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("GBP",0.8518000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("USD",1.13730000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("PLN",4.27530000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("RSD",117.27690000m,new DateTime(2025,5,1),new DateTime(2025,5,31)));
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("AUD",1.76470000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("CAD",1.56560000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("CZK",24.91800000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("DKK",7.45870000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("HUF",403.60000000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("JPY",162.96000000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("NOK",11.54080000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("SEK",10.87350000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("CHF",0.93410000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("GBP",0.84120000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("USD",1.13390000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("PLN",4.24980000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            exrates.Add(new ExchgrateRecord("RSD",117.23700000m,new DateTime(2025,6,1),new DateTime(2025,6,30)));
            // July 2025 block, with the same sixteen codes as the months around it: EUR through
            // USD, then BAM, PLN and RSD.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("AUD",1.79480000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("CAD",1.60270000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("CZK",24.74600000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("DKK",7.46090000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("HUF",399.80000000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("JPY",169.17000000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("NOK",11.83450000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("SEK",11.14650000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("CHF",0.93470000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("GBP",0.85550000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("USD",1.17200000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("PLN",4.24230000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("RSD",117.22790000m,new DateTime(2025,7,1),new DateTime(2025,7,31)));
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("AUD",1.77620000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("CAD",1.58380000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("CZK",24.57100000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("DKK",7.46260000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("HUF",400.00000000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("JPY",171.52000000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("NOK",11.77400000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("SEK",11.15750000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("CHF",0.92970000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("GBP",0.86490000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("USD",1.14460000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("PLN",4.27280000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("RSD",117.22790000m,new DateTime(2025,8,1),new DateTime(2025,8,31)));
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("AUD",1.78650000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("CAD",1.60310000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("CZK",24.45800000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("DKK",7.46420000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("HUF",396.90000000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("JPY",171.72000000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("NOK",11.74650000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("SEK",11.05500000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("CHF",0.93640000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("GBP",0.86680000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("USD",1.16580000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("PLN",4.26650000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("RSD",117.17400000m,new DateTime(2025,9,1),new DateTime(2025,9,30)));
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("AUD",1.77600000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("CAD",1.63460000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("CZK",24.33500000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("DKK",7.46490000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("HUF",390.26000000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("JPY",173.76000000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("NOK",11.72650000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("SEK",11.05650000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("CHF",0.93640000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("GBP",0.87340000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("USD",1.17410000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            //Nije u RZGD
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("PLN",4.26980000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            exrates.Add(new ExchgrateRecord("RSD",117.17500000m,new DateTime(2025,10,1),new DateTime(2025,10,31)));
            // November 2025 block. From here on BAM follows USD with no note between them; order
            // within a month matters only when a code has more than one record for the same range.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("AUD",1.76720000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("CAD",1.62070000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("CZK",24.32700000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("DKK",7.46770000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("HUF",388.10000000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("JPY",178.14000000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("NOK",11.64850000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("SEK",10.92500000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("CHF",0.92870000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("GBP",0.88160000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("USD",1.15540000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("PLN",4.25600000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            exrates.Add(new ExchgrateRecord("RSD",117.23650000m,new DateTime(2025,11,1),new DateTime(2025,11,30)));
            // December 2025 block. The spacing inside the constructor calls differs from earlier
            // blocks, but the arguments keep the same order: code, rate, first day, last day.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("AUD",1.77210000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("CAD",1.62100000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("CZK",24.17700000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("DKK",7.46880000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("HUF",381.43000000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("JPY",180.57000000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("NOK",11.76450000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("SEK",10.96950000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("CHF",0.93180000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("GBP",0.8752000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("USD",1.15660000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("PLN",4.23900000m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            exrates.Add(new ExchgrateRecord("RSD",117.2530m, new DateTime(2025, 12, 1), new DateTime(2025, 12, 31)));
            // January 2026 block. Unlike January 2025, it has all sixteen codes.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("AUD",1.75810000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("CAD",1.60880000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("CZK",24.23700000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("DKK",7.46890000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("HUF",385.15000000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("JPY",184.09000000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("NOK",11.84300000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("SEK",10.82150000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("CHF",0.93140000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("GBP",0.87260000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("USD",1.17500000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("PLN",4.22100000m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            exrates.Add(new ExchgrateRecord("RSD",117.3492m, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            // February 2026 block. It ends on the 28th because 2026 is not a leap year, so
            // 2026-03-01 already falls in the next block.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("AUD",1.70010000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("CAD",1.61200000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("CZK",24.32500000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("DKK",7.46740000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("HUF",380.70000000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("JPY",183.59000000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("NOK",11.38850000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("SEK",10.52050000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("CHF",0.9157000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("GBP",0.8662000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("USD",1.19190000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("PLN",4.20730000m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            exrates.Add(new ExchgrateRecord("RSD",117.3286m, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28)));
            // March 2026 is the last block, so any day after 2026-03-31, and any day before
            // 2024-11-01, finds no record and the lookup returns 0m.
            exrates.Add(new ExchgrateRecord("EUR",1.00000000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("AUD",1.66120000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("CAD",1.61390000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("CZK",24.24400000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("DKK",7.47180000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("HUF",376.63000000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("JPY",184.13000000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("NOK",11.20850000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("SEK",10.66430000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("CHF",0.91040000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("GBP",0.87630000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("USD",1.18050000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("BAM",1.95583000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("PLN",4.22430000m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            exrates.Add(new ExchgrateRecord("RSD",117.3650m, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
            }
        /// <summary>
        /// Returns the table rate for the currency on the given day, or 0m when none is found, so
        /// callers cannot tell a missing rate from a zero rate by the value alone. Example: day
        /// 2025-03-14 10:00 with a3Code "USD" matches the record valid from 2025-03-01 to
        /// 2025-03-31 and returns 1.04110000m. The same code on 2024-10-31 returns 0m.
        /// </summary>
        public static decimal GetExchangeRate(DateTime day, Currency currency, Session session)
            {
            // Builds the table on first use, just as the ExchangeRates accessor does. Once the
            // list exists this check is skipped on every later call.
            if (exrates == null)
            {
                BuildExRates();
            }

            // Keeps records whose code equals currency.a3Code, using a case-sensitive ordinal
            // string comparison, and whose first and last days enclose day.Date, both ends
            // inclusive. Only date parts are compared, so the time of day never moves a day into
            // another month. FirstOrDefault stops at the first match in insertion order. A null
            // currency throws NullReferenceException when the filter runs.
            var ec = exrates.Select(x => x).Where(x => (x.a3code == currency.a3Code && x.vsd.Date <= day.Date && x.ved.Date >= day.Date)).FirstOrDefault();
            // When no record matched, FirstOrDefault returns null and the method falls back to 0m.
            if (ec != null) { return ec.rate; }
            else { return 0m; }
            }


        }
    }
