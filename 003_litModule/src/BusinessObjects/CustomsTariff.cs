/*
 * Persists one tariff nomenclature row under the CodeList navigation group. It holds codes,
 * validity dates, an idents count, a description and a supply-unit reference. Properties store
 * through SetPropertyValue, so views and the session see each change. DisplayName is built by the
 * data layer from CommodityCode, NumberOfIdents and Description, with one dash per ident.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [DefaultProperty("DisplayName")]
    [ImageName("Aiga_customs")]
    public class CustomsTariff : DevExpress.Persistent.BaseImpl.BaseObject
    {
        /// <summary>
        /// XPO needs this session constructor to create or load rows.
        /// </summary>
        public CustomsTariff(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Hidden in both views but used as the caption through DefaultProperty. PadRight('', n,
        /// '-') yields n dashes. CommodityCode 0101210000, NumberOfIdents 3 and Description Horses
        /// give "0101210000 --- Horses". With 0 idents the pad is empty, which leaves two spaces
        /// between the code and the description.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(CommodityCode,' ',PadRight('', NumberOfIdents, '-'),' ',Description)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        /// <summary>
        /// Six-character column.
        /// </summary>
        string _SID;
        [Size(6)]
        [XafDisplayName("SID")]
        [ToolTip("SID")]
        public string SID
        {
            get { return _SID; }
            set { SetPropertyValue("SID", ref _SID, value); }
        }

        string _goodsNomenclatureCode;
        [Size(10)]
        [XafDisplayName("Goods Nomenclature Code")]
        [ToolTip("10 character Goods Nomenclature Code")]
        public string goodsNomenclatureCode
        {
            get
            {
                return _goodsNomenclatureCode;
            }
            set
            {
                SetPropertyValue("goodsNomenclatureCode", ref _goodsNomenclatureCode, value);
            }
        }

        string _ProductLineSuffix;
        [Size(2)]
        [XafDisplayName("Product Line Suffix")]
        [ToolTip("3 character product line suffix code")]
        public string ProductLineSuffix
        {
            get
            {
                return _ProductLineSuffix;
            }
            set
            {
                SetPropertyValue("ProductLineSuffix", ref _ProductLineSuffix, value);
            }
        }

        DateTime _ValidityStartDate;
        [Size(2)]
        [XafDisplayName("Validity Start Date")]
        [ToolTip("3 character product line suffix code")]
        public DateTime ValidityStartDate
        {
            get
            {
                return _ValidityStartDate;
            }
            set
            {
                SetPropertyValue("ValidityStartDate", ref _ValidityStartDate, value);
            }
        }

        DateTime _ValidityEndDate;
        [Size(2)]
        [XafDisplayName("Validity End Date")]
        [ToolTip("3 character product line suffix code")]
        public DateTime ValidityEndDate
        {
            get
            {
                return _ValidityEndDate;
            }
            set
            {
                SetPropertyValue("ValidityEndDate", ref _ValidityEndDate, value);
            }
        }

        /// <summary>
        /// Sets the number of dashes in DisplayName.
        /// </summary>
        int _NumberOfIdents;
        [XafDisplayName("Idents")]
        [ToolTip("Number of idents")]
        public int NumberOfIdents
        {
            get
            {
                return _NumberOfIdents;
            }
            set
            {
                SetPropertyValue("NumberOfIdents", ref _NumberOfIdents, value);
            }
        }

        string _Description;
        /// <summary>
        /// Size(-1) is the unlimited size, so long descriptions are not cut to a fixed column
        /// width.
        /// </summary>
        [Size(-1)]
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue("Description", ref _Description, value);
            }
        }

        /// <summary>
        /// Reference to a UnitsOfMeasure record, stored as a foreign key; it may be null.
        /// </summary>
        UnitsOfMeasure _SUMeasureCode;
        [XafDisplayName("SU measure")]
        [ToolTip("Supply Unit measure")]
        public UnitsOfMeasure SUMeasureCode
        {
            get
            {
                return _SUMeasureCode;
            }
            set
            {
                SetPropertyValue<UnitsOfMeasure>("SUMeasureCode", ref _SUMeasureCode, value);
            }
        }

        /// <summary>
        /// Ten characters, the same width as goodsNomenclatureCode.
        /// </summary>
        string _CommodityCode;
        [Size(10)]
        [XafDisplayName("Commodity Code")]
        [ToolTip("Goods Commodity Code")]
        public string CommodityCode
        {
            get
            {
                return _CommodityCode;
            }
            set
            {
                SetPropertyValue("CommodityCode", ref _CommodityCode, value);
            }
        }

    }
}
