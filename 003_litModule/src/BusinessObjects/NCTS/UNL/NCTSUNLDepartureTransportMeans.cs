/*
 * Persists one departure transport means record in the UNL discrepancy data and shows it in XAF
 * views. Code, IdentificationNumber and Nationality each have a paired D.E. boolean. Their setters
 * raise that flag whenever a value is assigned outside XPO loading and saving, so edits mark the
 * field while rows read from the database keep their stored flags. New objects start with
 * DiscrepancyType set to Unexpected, which list views show as a one-character flag computed by a
 * criteria alias. The record is linked to a consignment or a house consignment through two
 * separate associations.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    /// <summary>
    /// DefaultProperty points at DisplayName, so lookups and captions show the alias text built
    /// from type, identification number and nationality rather than the object key.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("DepartureTransportMeans")]
    public class NCTSUNLDepartureTransportMeans : BaseObject, IDiscrepancyType
    {
        public NCTSUNLDepartureTransportMeans(Session session) : base(session) { }

        /// <summary>
        /// XPO calls AfterConstruction only for objects newly created in code, not for rows loaded
        /// from the database, so only new records start as Unexpected; this assignment touches no
        /// D.E. flag.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = DiscrepancyType.Unexpected;
        }

        /// <summary>
        /// The value is computed from the PersistentAlias expression on each read rather than
        /// stored; the cast gives null if the alias evaluates to null.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',IdentificationNumber, ' - ',  Nationality)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        private int _SequenceNumber;
        [XafDisplayName("SequenceNumber")]
        [ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        private RDTypeOfIdentificationOfMeansOfTransport _Code;
        [XafDisplayName("typeOfIdentification")]
        [ToolTip("Type of identification")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(0)]
        public RDTypeOfIdentificationOfMeansOfTransport Code
        {
            get { return _Code; }
            // The D.E. flag is raised after the value is stored, and only when XPO is neither
            // loading nor saving. It is set to true even when the new value equals the old one,
            // and no setter here writes false.
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
                if (!IsSaving && !IsLoading)
                {
                    this.CodeDE = true;
                }
            }
        }

        /// <summary>
        /// Index 1 places this flag right after Code (Index 0) in the left column; every field and
        /// flag pair in this class follows the same even/odd pattern.
        /// </summary>
        private bool _CodeDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in type of identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool CodeDE
        {
            get { return _CodeDE; }
            set { SetPropertyValue(nameof(CodeDE), ref _CodeDE, value); }
        }

        /// <summary>
        /// The Size attribute limits the database column to 35 characters; the setter follows the
        /// same rule as Code and raises IdentificationNumberDE.
        /// </summary>
        private string _IdentificationNumber;
        [XafDisplayName("IdentificationNumber")]
        [ToolTip("Identification Number")]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(2)]
        public string IdentificationNumber
        {
            get { return _IdentificationNumber; }
            set
            {
                SetPropertyValue(nameof(IdentificationNumber), ref _IdentificationNumber, value);
                if (!IsSaving && !IsLoading)
                {
                    this.IdentificationNumberDE = true;
                }
            }
        }

        private bool _IdentificationNumberDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in identification number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public bool IdentificationNumberDE
        {
            get { return _IdentificationNumberDE; }
            set { SetPropertyValue(nameof(IdentificationNumberDE), ref _IdentificationNumberDE, value); }
        }

        /// <summary>
        /// This is a reference to a Country object; assigning it, including assigning null, raises
        /// NationalityDE outside loading and saving.
        /// </summary>
        private Country _Nationality;
        [XafDisplayName("Nationality")]
        [ToolTip("Nationality of transport means")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(4)]
        public Country Nationality
        {
            get { return _Nationality; }
            set
            {
                SetPropertyValue(nameof(Nationality), ref _Nationality, value);
                if (!IsSaving && !IsLoading)
                {
                    this.NationalityDE = true;
                }
            }
        }

        private bool _NationalityDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in nationality")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(5)]
        public bool NationalityDE
        {
            get { return _NationalityDE; }
            set { SetPropertyValue(nameof(NationalityDE), ref _NationalityDE, value); }
        }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType
        {
            get { return _DiscrepancyType; }
            set { SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }
        }

        /// <summary>
        /// The flag is computed per row from the numeric enum value: 0 gives a blank, 1 '-', 2 '+',
        /// 3 '≠' and anything else '?'. For example, a stored value of 3 shows '≠'.
        /// Convert.ToString turns a null result into an empty string.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag
        {
            get { return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag))); }
        }

        /// <summary>
        /// Consignment and HouseConsignment are independent associations hidden from the UI. This
        /// class sets neither, and nothing here stops both or neither from being filled.
        /// </summary>
        [Association(@"NCTSUNLConsignment - NCTSUNLDepartureTransportMeans"), Browsable(false)]
        public NCTSUNLConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
        }
        private NCTSUNLConsignment _Consignment;

        [Association(@"NCTSUNLHouseConsignment - NCTSUNLDepartureTransportMeans"), Browsable(false)]
        public NCTSUNLHouseConsignment HouseConsignment
        {
            get { return _HouseConsignment; }
            set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }
        }
        private NCTSUNLHouseConsignment _HouseConsignment;
    }
}
