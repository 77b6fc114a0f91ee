/*
 * Holds the status entries of deliveries and a few helper classes used alongside them. Each
 * eDeliveryStatus is one persisted row with a status code, a timestamp, an unlimited description
 * and an optional link to an eReporting record. Each entry belongs to one eDelivery through a
 * two-sided XPO association. The two domain-component classes each wrap a single Invoice reference
 * in a non-persistent object, and EDeliveryData is a plain class whose Id field is marked as its
 * key.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Net.Http;
using System.Xml.Serialization;
using customsg2bclient;
using static customsg2bclient.CustWs;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Exceptions;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using DevExpress.Data.Linq;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Guid-keyed through BaseObject. DefaultProperty makes the status code the text shown when an
    /// entry is referenced elsewhere.
    /// </summary>
    [DefaultProperty("Code")]
    [XafDisplayName("eDeliveryStatus")]
    public class eDeliveryStatus : BaseObject
    {
        public eDeliveryStatus(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        protected override void OnSaving()
        {
            base.OnSaving();
        }

        private eDeliveryStatusCode _Code;

        [XafDisplayName("Code")]
        [ToolTip("Status")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public eDeliveryStatusCode Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        private DateTime _Date;

        /// <summary>
        /// The general "G" pattern is used for both display and editing, so the time of the status
        /// change is kept visible, not just the day.
        /// </summary>
        [XafDisplayName("Date")]
        [ToolTip("Status")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime Date
        {
            get { return _Date; }
            set { SetPropertyValue(nameof(Date), ref _Date, value); }
        }

        private string _Desc;

        /// <summary>
        /// Size(-1) is the unlimited size, so the text goes to a large text column. It is shown
        /// only in the detail view.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(-1)]
        public string Desc
        {
            get { return _Desc; }
            set { SetPropertyValue(nameof(Desc), ref _Desc, value); }
        }

        /// <summary>
        /// A plain reference without an association, so eReporting holds no collection of statuses
        /// pointing back here.
        /// </summary>
        private eReporting _eReporting;
        [XafDisplayName("eReporting")]
        [ToolTip("Status")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public eReporting eReporting
        {
            get { return _eReporting; }
            set { SetPropertyValue(nameof(eReporting), ref _eReporting, value); }

        }

        private eDelivery _eDelivery;

        /// <summary>
        /// Many side of the eDelivery-eDeliveryStatus association. XPO pairs this reference with
        /// the collection of the same association name on eDelivery and keeps the two in step. It
        /// is hidden from the UI.
        /// </summary>
        [Association("eDelivery-eDeliveryStatus")]
        [Browsable(false)]
        public eDelivery eDelivery
        {
            get
            {
                return _eDelivery;
            }
            set
            {
                eDelivery fnewmaster = _eDelivery;
                if (SetPropertyValue(nameof(eDelivery), ref _eDelivery, value))
                {
                    if (!IsLoading && !IsSaving && fnewmaster != _eDelivery && !IsDeleted)
                    {
                        if (fnewmaster == null) { fnewmaster = _eDelivery; }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Non-persistent holder registered as a domain component and hidden from the UI. It carries
    /// one Invoice reference that is also hidden in list and detail views.
    /// </summary>
    [DomainComponent]
    [Browsable(false)]
    public class eInvoice_Data 
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public Invoice Invoice { get; set; }
    }

    [DomainComponent]
    [Browsable(false)]
    public class eCreditNote_Data
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [Browsable(false)]
        public Invoice Invoice { get; set; }
    }

    /// <summary>
    /// Not a domain component. The Id field is flagged as the key so XAF can tell instances of this
    /// plain class apart.
    /// </summary>
    [Browsable(false)]
    public class EDeliveryData
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender
        {
            get;
            set;
        }

    }

    internal class eInvoicingCodeLists
    {
        public eInvoicingCodeLists() { }
    }
}
