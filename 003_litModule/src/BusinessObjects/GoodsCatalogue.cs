/*
 * Models a persistent goods catalogue issued by a seller or supplier party, with a required name,
 * an issue date and a validity period. Its lines are GoodsCatalogueItem objects linked through the
 * "C-C" association. Because the collection is aggregated, the items belong to the catalogue and
 * are edited and deleted along with it.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    [DefaultClassOptions]
    [ImageName("catalogue")]
    [NavigationItem("Other")]
    public class GoodsCatalogue : BaseObject
    {
        public GoodsCatalogue(Session session) : base(session) { }
        /// <summary>
        /// Only calls the base. This is the place to set defaults for new catalogues, because XPO
        /// runs it for newly created objects and not when an object is loaded.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private Party _SellerSupplierParty;
        /// <summary>
        /// Makes the supplier a column in lookup list views when a catalogue is being picked.
        /// </summary>
        [VisibleInLookupListView(true)]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public Party SellerSupplierParty
        {
            get { return _SellerSupplierParty; }
            set { SetPropertyValue("SellerSupplierParty", ref _SellerSupplierParty, value); }
        }
        private string _Name;
        [XafDisplayName("Name")]
        [ToolTip("Name of catalogue")]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }
        private DateTime _IssueDate;
        [XafDisplayName("Issue date")]
        [ToolTip("Date when catalogue is issued.")]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
        }
        private DateTime _ValidityPeriodStartDate;
        [XafDisplayName("Valid from")]
        [ToolTip("Catalogue validity start date")]
        public DateTime ValidityPeriodStartDate
        {
            get { return _ValidityPeriodStartDate; }
            set { SetPropertyValue("ValidityPeriodStartDate", ref _ValidityPeriodStartDate, value); }
        }
        private DateTime _ValidityPeriodEndDate;
        [XafDisplayName("Valid until")]
        [ToolTip("Catalogue validity end date")]
        public DateTime ValidityPeriodEndDate
        {
            get { return _ValidityPeriodEndDate; }
            set { SetPropertyValue("ValidityPeriodEndDate", ref _ValidityPeriodEndDate, value); }
        }
        /// <summary>
        /// The association name must match the one on GoodsCatalogueItem.GoodsCatalogue, which
        /// holds the other end of this one-to-many link. Adding an item here sets that reference on
        /// the item.
        /// </summary>
        [Aggregated]
        [Association("C-C")]
        public XPCollection<GoodsCatalogueItem> CatalogueLine
        {
            get
            {
                return GetCollection<GoodsCatalogueItem>("CatalogueLine");
            }
        }
    }
}
