/*
 * Stores one packaging line of an export: the package kind, a count and the shipping marks. The
 * line belongs to the declaration header or to a goods shipment item. When a line is saved under
 * an item, it asks the header reached through that item's goods shipment to recalculate its
 * totals. Index attributes fix the column order as kind, count, then marks.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.AES.EXP
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptionsAttribute(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Top)]
    [XafDisplayName("Packaging")]
    public class AESEXPPackaging : BaseObject
    {
        RDKindOfPackages _TypeOfPackages;
        int _NumberOfPackages;
        string _ShippingMarks;
        AESEXPHeader _AESEXP;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        public AESEXPPackaging(Session session) : base(session) { }

        /// <summary>
        /// base.OnSaving runs first, and then the header totals are refreshed. The refresh happens
        /// only when the full chain item → goods shipment → header exists. A packaging attached
        /// only through the Header property does not trigger the refresh here.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (GoodsShipmentItem?.GoodsShipment?.Header != null)
            {
                // Any exception thrown by UpdateTotals is discarded, so a failing recalculation
                // never stops the packaging itself from being saved.
                try
                {
                    GoodsShipmentItem.GoodsShipment.Header.UpdateTotals();
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Joins kind, count and marks with ' - '. Unlike the other captions, it is hidden only
        /// from list views, so the detail view can still show it.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDKindOfPackages TypeOfPackages
        {
            get => _TypeOfPackages;
            set => SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value);
        }

        /// <summary>
        /// No validation rule applies, so the default of zero is saved as is.
        /// </summary>
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages
        {
            get => _NumberOfPackages;
            set => SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
        }

        /// <summary>
        /// Shown with the caption "Code" although it stores the shipping marks. It is required,
        /// capped at 512 characters, and edited as a single-row text box.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        [Index(2)]
        [VisibleInListView(true)]
        public string ShippingMarks
        {
            get => _ShippingMarks;
            set => SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value);
        }

        /// <summary>
        /// The property is named Header, but its backing field is _AESEXP. The association name
        /// must match the one on AESEXPHeader.
        /// </summary>
        [Association("AESEXPHeader - AESEXPPackaging")]
        [Browsable(false)]
        public AESEXPHeader Header
        {
            get => _AESEXP;
            set => SetPropertyValue(nameof(Header), ref _AESEXP, value);
        }

        [Association("AESEXPGoodsShipmentItem - AESEXPPackaging")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem GoodsShipmentItem
        {
            get => _GoodsShipmentItem;
            set => SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value);
        }
    }
}
