/*
 * Persists one packaging line: kind of packages, package count and shipping marks, each set
 * through SetPropertyValue so XPO tracks changes. Type and shipping marks are required on save.
 * The count carries no rule, so 0 or a negative number is stored exactly as entered.
 */
using System;
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("Packaging")]
    public class NCTSARRPackaging : BaseObject
    {
        public NCTSARRPackaging(Session session)
            : base(session) { }


        /// <summary>
        /// Unlike the sibling classes, this caption is hidden only in list views and still appears
        /// in detail views. For NumberOfPackages 5 and ShippingMarks "ABC" the alias ends in " - 5
        /// - ABC", after the value taken from TypeOfPackages.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        private RDKindOfPackages _TypeOfPackages;
        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDKindOfPackages TypeOfPackages
        {
            get
            {
                return _TypeOfPackages;
            }
            set
            {
                SetPropertyValue<RDKindOfPackages>(nameof(TypeOfPackages), ref _TypeOfPackages, value);
            }
        }

        private int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages
        {
            get
            {
                return _NumberOfPackages;
            }
            set
            {
                SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
            }
        }

        /// <summary>
        /// Users see this as "Code" although it holds the shipping marks. The column allows up to
        /// 512 characters, and the editor is limited to one visible row.
        /// </summary>
        private string _ShippingMarks;
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        [Index(2), VisibleInListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public string ShippingMarks
        {
            get
            {
                return _ShippingMarks;
            }
            set
            {
                SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value);
            }
        }
    }
}
