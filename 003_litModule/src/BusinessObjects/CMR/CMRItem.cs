/*
 * Persistent XPO record for one goods line of a CMR consignment note, linked to its CMRHeader
 * through a named association. Each property keeps its value in a backing field and writes through
 * SetPropertyValue, so the Session sees every change and saves it on commit. Attributes drive the
 * XAF UI: every string property is hidden from list views and edited as a three-row box capped at
 * 512 characters, and Index sets editor order. Gross mass and volume are each held twice, as a
 * number and as free text.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Security;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.CMR
{
    public class CMRItem : BaseObject
    {
        /// <summary>
        /// XPO needs this Session constructor to build new objects and to load stored ones, so it
        /// must stay even though it adds nothing.
        /// </summary>
        public CMRItem(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls this only when a new object is created, not when one is loaded. It is the
        /// place to set default values, but for now it only calls the base method.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        string _MarksAndNumbers;
        [XafDisplayName("MarksAndNumbers")]
        [ToolTip("Marks and numbers of packaging")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        [Index(0)]
        public string MarksAndNumbers
        {
            get { return _MarksAndNumbers; }
            // SetPropertyValue compares the new value with the field, stores it and raises the
            // change notice. The name passed in must match the property name, or UI bindings and
            // change tracking will not see the edit.
            set { SetPropertyValue("MarksAndNumbers", ref _MarksAndNumbers, value); }
        }

        int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [Index(1)]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            // An int with no default, so a new item has 0 packages. It has no visibility
            // attributes, so XAF shows it in list views as well as detail views.
            set { SetPropertyValue("NumberOfPackages", ref _NumberOfPackages, value); }
        }

        string _MethodOfPacking;
        [XafDisplayName("MethodOfPacking")]
        [ToolTip("Method of packing")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        [Index(2)]
        public string MethodOfPacking
        {
            get { return _MethodOfPacking; }
            set { SetPropertyValue("MethodOfPacking", ref _MethodOfPacking, value); }
        }

        string _NatureOfTheGoods;
        [XafDisplayName("NatureOfTheGoods")]
        [ToolTip("Nature of the goods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        [Index(3)]
        public string NatureOfTheGoods
        {
            get { return _NatureOfTheGoods; }
            set { SetPropertyValue("NatureOfTheGoods", ref _NatureOfTheGoods, value); }
        }

        string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Additional description of the goods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        [Index(3)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        
        string _StatisticalNumber;
        [XafDisplayName("StatisticalNumber")]
        [ToolTip("Statistical Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        [Index(4)]
        public string StatisticalNumber
        {
            get { return _StatisticalNumber; }
            set { SetPropertyValue("StatisticalNumber", ref _StatisticalNumber, value); }
        }

        /// <summary>
        /// Numeric gross mass, in kilograms per the tooltip. Nothing in this class links it to
        /// GrossMassTxt, so each is set on its own and they can differ.
        /// </summary>
        double _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross weight in kg")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(5)]
        public double GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue("GrossMass", ref _GrossMass, value); }
        }

        /// <summary>
        /// Text form of the gross mass, shown under the same display name as the number.
        /// </summary>
        string _GrossMassTxt;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross weight in kg")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(6)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        public string GrossMassTxt
        {
            get { return _GrossMassTxt; }
            set { SetPropertyValue("GrossMassTxt", ref _GrossMassTxt, value); }
        }

        /// <summary>
        /// Numeric volume, in cubic metres per the tooltip. VolumeTxt is a separate field and is
        /// not derived from it.
        /// </summary>
        double _Volume;
        [XafDisplayName("Volume")]
        [ToolTip("Volume in m3")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(7)]
        public double Volume
        {
            get { return _Volume; }
            set { SetPropertyValue("Volume", ref _Volume, value); }
        }

        string _VolumeTxt;
        [XafDisplayName("Volume")]
        [ToolTip("Volume in m3")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(8)]
        [ModelDefault("RowCount", "3")]
        [Size(512)]
        public string VolumeTxt
        {
            get { return _VolumeTxt; }
            set { SetPropertyValue("VolumeTxt", ref _VolumeTxt, value); }
        }

        /// <summary>
        /// The association name must match the one on the CMRHeader collection side. Setting Header
        /// also adds this item to that header's collection. The link is hidden in every view.
        /// </summary>
        [Association("CMRHeader - CMRItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public CMRHeader Header
        {
            get { return _Header; }
            set { SetPropertyValue("Header", ref _Header, value); }
        }

        /// <summary>
        /// This field sits below the property that uses it, which C# allows, so the getter and
        /// setter still work.
        /// </summary>
        CMRHeader _Header;
    }
}
