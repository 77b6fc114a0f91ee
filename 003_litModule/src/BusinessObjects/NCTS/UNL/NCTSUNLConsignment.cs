/*
 * Stores the consignment part of an unloading remark as a persistent object: the gross mass, a
 * flag marking that the mass differs, several aggregated child collections and a back reference to
 * its header. DiscrepanciesExist drives every appearance rule here, so while it is false the
 * detail view shows the mass, its flag and the child collections read-only. Any assignment to
 * GrossMass outside loading or saving also sets GrossMassDE, so an edited mass is flagged
 * automatically. NCTSUNLHeader creates this object, sets Header to itself and holds it through its
 * own aggregated Consignment property.
 */
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects.NCTS.UNL {
    /// <summary>
    /// The class-level rule disables the listed items together whenever DiscrepanciesExist is
    /// false. The member-level rules below repeat the same criterion for each property, so removing
    /// one rule still leaves the others in force.
    /// </summary>
    [DefaultProperty("DeclarationGoodsShipmentNumber")]
    [XafDisplayName("Consignment")]
    [Appearance("NCTSUNL-ConsignmentDisabled-cs", TargetItems = "AdditionalReference, GrossMass, GrossMassDE, HouseConsignment, TransportDocument, TransportEquipment, DepartureTransportMeans", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
    public class NCTSUNLConsignment : BaseObject {
        /// <summary>
        /// XPO uses this constructor both to create new objects and to load stored ones, so it must
        /// stay and must only pass the session on.
        /// </summary>
        public NCTSUNLConsignment(Session session) : base(session) { }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        decimal _GrossMass;
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [ToolTip("GrossMass")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", 0)]
        [XafDisplayName("GrossMass")]
        [Appearance("NCTSUNL-Consignment-GrossMass-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public decimal GrossMass {
            get {
                return _GrossMass;
            }
            set {
                // SetPropertyValue stores the value and raises change notification before the
                // discrepancy flag is touched.
                SetPropertyValue<decimal>("GrossMass", ref _GrossMass, value);
                // IsLoading is true while XPO fills the object from the database and IsSaving is
                // true during commit, so stored data never sets the flag. Example: loading a
                // stored mass of 1200 keeps GrossMassDE as it was saved, but a user entering 1250
                // sets it true. An assignment of the same value also sets it, because the setter
                // does not check whether the value changed.
                if (!(IsSaving || IsLoading)) {
                    GrossMassDE = true;
                }
            }
        }
        bool _GrossMassDE;
        [ToolTip("Discrepancies exist in gross mass")]
        [XafDisplayName("D.E.")]
        [Appearance("NCTSUNL-Consignment-GrossMassDE-Disabled", Context = "DetailView", Criteria = "Not DiscrepanciesExist", Visibility = ViewItemVisibility.Hide)]
        public bool GrossMassDE {
            get {
                return _GrossMassDE;
            }
            set {
                SetPropertyValue<bool>("GrossMassDE", ref _GrossMassDE, value);
            }
        }
        /// <summary>
        /// Aggregated makes these child records part of the consignment, so XPO deletes them with
        /// it and a detail view edits them in place.
        /// </summary>
        [AssociationAttribute("NCTSUNLConsignment - NCTSUNLTransportEquipment"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Appearance("NCTSUNL-Consignment-TransportEquipment-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public XPCollection<NCTSUNLTransportEquipment> TransportEquipment {
            get {
                // GetCollection loads the association collection lazily, and the name passed must
                // match this property's name for XPO to resolve it.
                return GetCollection<NCTSUNLTransportEquipment>("TransportEquipment");
            }
        }
        [AssociationAttribute("NCTSUNLConsignment - NCTSUNLDepartureTransportMeans"), DevExpress.Xpo.Aggregated]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [Appearance("NCTSUNL-Consignment-DepartureTransportMeans-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public XPCollection<NCTSUNLDepartureTransportMeans> DepartureTransportMeans {
            get {
                return GetCollection<NCTSUNLDepartureTransportMeans>("DepartureTransportMeans");
            }
        }
        [AssociationAttribute("NCTSUNLConsignment - NCTSUNLSupportingDocument"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [Appearance("NCTSUNL-Consignment-SupportingDocument-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public XPCollection<NCTSUNLSupportingDocument> SupportingDocument {
            get {
                return GetCollection<NCTSUNLSupportingDocument>("SupportingDocument");
            }
        }
        [AssociationAttribute("NCTSUNLConsignment - NCTSUNLTransportDocument"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Appearance("NCTSUNL-Consignment-TransportDocument-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public XPCollection<NCTSUNLTransportDocument> TransportDocument {
            get {
                return GetCollection<NCTSUNLTransportDocument>("TransportDocument");
            }
        }
        [AssociationAttribute("NCTSUNLConsignment - NCTSUNLAdditionalReference"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [Appearance("NCTSUNL-Consignment-AdditionalReference-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public XPCollection<NCTSUNLAdditionalReference> AdditionalReference {
            get {
                return GetCollection<NCTSUNLAdditionalReference>("AdditionalReference");
            }
        }
        [AssociationAttribute("NCTSUNLConsignment - NCTSUNLHouseConsignment"), DevExpress.Xpo.Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Appearance("NCTSUNL-Consignment-HouseConsignment-Disabled", Criteria = "Not DiscrepanciesExist", Context = "DetailView", Enabled = false)]
        public XPCollection<NCTSUNLHouseConsignment> HouseConsignment {
            get {
                return GetCollection<NCTSUNLHouseConsignment>("HouseConsignment");
            }
        }
        bool _DiscrepanciesExist;
        [ToolTip("Discrepancies exist")]
        [ImmediatePostData()]
        [XafDisplayName("DiscrepanciesExist")]
        public bool DiscrepanciesExist {
            get {
                return _DiscrepanciesExist;
            }
            set {
                SetPropertyValue<bool>("DiscrepanciesExist", ref _DiscrepanciesExist, value);
            }
        }
        /// <summary>
        /// Plain reference to the owning header, hidden from the UI. NCTSUNLHeader assigns it each
        /// time it creates a consignment.
        /// </summary>
        NCTSUNLHeader _Header;
        [Browsable(false)]
        public NCTSUNLHeader Header {
            get {
                return _Header;
            }
            set {
                SetPropertyValue<NCTSUNLHeader>("Header", ref _Header, value);
                if (!IsLoading) {
                }
            }
        }
    }
}
