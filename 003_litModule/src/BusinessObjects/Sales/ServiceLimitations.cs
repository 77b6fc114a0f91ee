/*
 * Holds the residence and VAT identifier conditions under which a service applies. It serves as an
 * aggregated child of Service and is created when HasLimitations is switched on.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;


namespace lit.Module.BusinessObjects.Sales
{
    [XafDisplayName("Limitations")]
    public class ServiceLimitations : BaseObject
    {
        private ServiceLimitationsResidence _Residence;
        [XafDisplayName("Residence")]
        [ToolTip("Validity according customer residence.")]
        public ServiceLimitationsResidence Residence
        {
            get { return _Residence; }
            set { SetPropertyValue<ServiceLimitationsResidence>("Residence", ref _Residence, value); }
        }

        private ServiceLimitationsVATId _VATId;
        [XafDisplayName("VATId")]
        [ToolTip("Validity according VATId.")]
        public ServiceLimitationsVATId VATId
        {
            get { return _VATId; }
            set { SetPropertyValue<ServiceLimitationsVATId>("VATId", ref _VATId, value); }
        }

        /// <summary>
        /// Back reference to the owning service, set by Service when it creates this object. It is
        /// hidden from the UI and is a plain reference rather than an XPO association, so the
        /// service and this object each keep their own link.
        /// </summary>
        private Service _Service;
        [Browsable(false)]
        public Service Service
        {
            get { return _Service; }
            set
            {
                bool changed = SetPropertyValue<Service>("Service", ref _Service, value);
            }
        }

        public ServiceLimitations(Session session): base(session) {}
        public override void AfterConstruction() { base.AfterConstruction(); }
    }
}
