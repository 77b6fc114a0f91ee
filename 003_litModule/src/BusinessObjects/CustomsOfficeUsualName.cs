/*
 * Persistent object holding a domestic name for a customs office, linked to its CustomsOffice
 * through the "C-C" association and loaded and saved by XPO through the Session given to the
 * constructor.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Domestic (handwritten) Customs Office name
    /// </summary>
    public class CustomsOfficeUsualName : BaseObject
    {
        CustomsOffice _CustomsOffice;
        public CustomsOfficeUsualName(Session session)
          : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Links to one CustomsOffice; XPO pairs the two sides by this association name, so it must
        /// match the name on the other side.
        /// </summary>
        [Association("C-C")]
        public CustomsOffice CustomsOffice
        {
            get { return _CustomsOffice; }
            set
            {
            }
        }
    }
}
